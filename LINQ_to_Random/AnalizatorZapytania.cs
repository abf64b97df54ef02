/*
 * Walks a LINQ expression tree and pulls out what the random-number provider needs: the root
 * query's element type, whether OrderBy appears, and lower and upper bounds from the Where
 * predicate. The constructor visits the tree at once. VisitMethodCall accepts only Where, OrderBy
 * and Select from Queryable. VisitBinary writes the predicate as text, using '>', '<' and a space
 * for And, and VisitConstant appends the literals. The constructor then parses that text, so the
 * public fields are filled in as soon as the object exists.
 */
using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;

namespace LINQ_to_Random
{
    class AnalizatorZapytania : ExpressionVisitor
    {
        /// <summary>
        /// Target of the appends in VisitBinary and VisitConstant; it points at buforFiltrowania
        /// only while a Where lambda is visited, and is null otherwise.
        /// </summary>
        private StringBuilder bufor = null;
        private StringBuilder buforFiltrowania = new StringBuilder();
        public Type typ = null;
        public bool czyLimitDolny = false;
        public bool czyLimitGórny = false;
        public double limitDolny = 0.0;
        public double limitGórny = 1.0;
        public bool czySortowanie = false;

        public AnalizatorZapytania(Expression expression)
        {
            this.Visit(expression);
            System.Windows.Forms.MessageBox.Show("Wynik analizy funkcji Where: " + buforFiltrowania.ToString());
            string wyrażenie = buforFiltrowania.ToString();
            int indeks = wyrażenie.IndexOf('>');
            czyLimitDolny = indeks >= 0;
            if(czyLimitDolny)
            {
                // spacja is an offset within the text after the operator, so it serves directly as
                // the Substring length. With no following space, as for the last condition, the
                // rest of the string is the number. For ">0.5 <2" this yields 0.5 here and 2
                // below; only the first '>' and the first '<' are ever read.
                int spacja = wyrażenie.Substring(indeks + 1).IndexOf(' ');
                if(spacja < 0)
                    spacja = wyrażenie.Substring(indeks + 1).Length;
                string tekstLiczby = wyrażenie.Substring(indeks + 1, spacja);
                limitDolny = double.Parse(tekstLiczby);
            }
            indeks = wyrażenie.IndexOf('<');
            czyLimitGórny = indeks >= 0;
            if(czyLimitGórny)
            {
                int spacja = wyrażenie.Substring(indeks + 1).IndexOf(' ');
                if(spacja < 0)
                    spacja = wyrażenie.Substring(indeks + 1).Length;
                string tekstLiczby = wyrażenie.Substring(indeks + 1, spacja);
                limitGórny = double.Parse(tekstLiczby);
            }
        }

        private static Expression StripQuotes(Expression e)
        {
            while(e.NodeType == ExpressionType.Quote)
            {
                e = ((UnaryExpression)e).Operand;
            }
            return e;
        }

        protected override Expression VisitMethodCall(MethodCallExpression m)
        {
            // The reset leaves a call other than Where with no buffer, and OrderBy only raises the
            // sorting flag.
            bufor = null;
            switch(m.Method.Name)
            {
                case "Where":
                    bufor = buforFiltrowania;
                    break;
                case "OrderBy":
                    czySortowanie = true;
                    break;
                case "Select":
                    break;
                default:
                    throw new NotSupportedException("Metoda " + m.Method.Name + " nie jest obsługiwana");
            }
            if(m.Method.DeclaringType == typeof(Queryable))
            {
                // The source is visited first, so inner calls are analysed before this lambda; each
                // of them reassigns bufor, so this call's buffer is restored before its lambda.
                StringBuilder buforWywołania = bufor;
                this.Visit(m.Arguments[0]);
                bufor = buforWywołania;
                LambdaExpression lambda = (LambdaExpression)StripQuotes(m.Arguments[1]);
                this.Visit(lambda.Body);
                return m;
            }
            throw new NotSupportedException("Metoda " + m.Method.Name + " nie jest obsługiwana");
        }

        protected override Expression VisitBinary(BinaryExpression b)
        {
            this.Visit(b.Left);
            switch(b.NodeType)
            {
                case ExpressionType.And:
                // A space separates the two conditions, so the constructor can find where each
                // number ends.
                case ExpressionType.AndAlso: bufor.Append(" "); break;
                case ExpressionType.LessThan: bufor.Append("<"); break;
                case ExpressionType.GreaterThan: bufor.Append(">"); break;

                default:
                    throw new NotSupportedException("Operator binarny " + b.NodeType + " nie jest obsługiwany");
            }
            this.Visit(b.Right);
            return b;
        }

        protected override Expression VisitConstant(ConstantExpression c)
        {
            // The root constant wrapping the Query object supplies the element type instead of
            // being written to the buffer.
            IQueryable q = c.Value as IQueryable;
            if(q != null)
            {
                typ = q.ElementType;
            }
            else if(c.Value == null)
            {
                throw new Exception("Obiekt wyrażenia nie może być null");
            }
            else
            {
                bufor.Append(c.Value);
            }
            return c;
        }
    }
}
