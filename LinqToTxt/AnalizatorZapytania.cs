/*
 * Translates a LINQ expression tree over text-file rows into plain data that the query can be run
 * from: comparison filters, a flat tree of and/or nodes linking them, and a sort column given by
 * index or by name. AnalizatorZapytania walks the tree once, inside its constructor, and the
 * caller then reads its public lists and fields. Each leaf condition appends one DaneFiltrowania
 * to filtracja and one leaf ElementAndOr to warunkiAndOr. Constants and captured variables seen
 * next fill in the most recent filter. The comparison operator is then written as a bracketed
 * prefix on that filter's expression. Each logical node is appended after both of its children, so
 * children always sit at lower indexes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
namespace LinqToTxt
{
    /// <summary>
    /// One entry of warunkiAndOr. It is either a leaf condition or an and/or node that points to
    /// two earlier entries; rodzic holds the level number of the logical node that owns it.
    /// </summary>
    internal struct ElementAndOr
    {
        public int pierwszaKolumna;
        public string nazwaPierwszejKolumny;
        public int drugaKolumna;
        public string nazwaDrugiejKolumny;
        public bool czyAnd;
        public int rodzic;
        /// <summary>
        /// For a logical node, p and d are the indexes of its two children in warunkiAndOr. For an
        /// indexer leaf, p is the column number and d is -1.
        /// </summary>
        public ElementAndOr(int p, int d, bool and, int rodzic)
        {
            this.pierwszaKolumna = p;
            this.nazwaPierwszejKolumny = p.ToString();
            this.drugaKolumna = d;
            this.nazwaDrugiejKolumny = string.Empty;
            this.czyAnd = and;
            this.rodzic = rodzic;
        }
        /// <summary>
        /// Leaf for a row member. The -2 in pierwszaKolumna sets it apart from indexer leaves, and
        /// the column is known only by name.
        /// </summary>
        public ElementAndOr(string p, bool and, int rodzic)
        {
            this.pierwszaKolumna = -2;
            this.nazwaPierwszejKolumny = p;
            this.czyAnd = and;
            this.rodzic = rodzic;
            this.drugaKolumna = -1;
            this.nazwaDrugiejKolumny = string.Empty;
        }
    }
    /// <summary>
    /// One leaf filter: the column (NazwaWłasności), the operator and string value
    /// (WyrażenieRegularne), and the numeric value (Liczba).
    /// </summary>
    internal class DaneFiltrowania
    {
        private string kolumna;
        private string wyrażenieRegularne;
        private double liczba;
        private string nazwaWłasności;
        public string NazwaKolumny { get { return this.kolumna; } set { this.kolumna = value; } }
        public string NazwaWłasności { get { return this.nazwaWłasności; } }
        public double Liczba { get { return this.liczba; } set { this.liczba = value; } }
        public string WyrażenieRegularne { get { return this.wyrażenieRegularne; } set { this.wyrażenieRegularne = value; } }
        public DaneFiltrowania(string właściwość, string wyrażenie, double liczba)
        {
            this.kolumna = string.Empty;
            this.wyrażenieRegularne = wyrażenie;
            this.liczba = liczba;
            this.nazwaWłasności = właściwość;
        }
        /// <summary>
        /// Wraps the current text. For example, "[&gt;]" with an empty string turns "" into
        /// "[&gt;]", and "[=]" turns "" into "[=]".
        /// </summary>
        public void ZmieńWyrażenie(string przed, string po)
        {
            this.wyrażenieRegularne = przed + this.wyrażenieRegularne + po;
        }
    }

    internal class AnalizatorZapytania : ExpressionVisitor
    {
        #region Zmienne prywatne
        /// <summary>
        /// Row type, taken from the constant that holds the root query. VisitMember uses it to tell
        /// row members from captured variables.
        /// </summary>
        private Type typWZapytaniu;
        private bool czyWhere = false;
        private bool czyOrder = false;
        /// <summary>
        /// Next level number to hand out. It only grows, so every logical node gets a distinct
        /// number.
        /// </summary>
        private int poziom = 0;
        /// <summary>
        /// Number of logical nodes open on the current path; it rises on entry and falls on exit.
        /// </summary>
        private int krok = 0;
        /// <summary>
        /// Set after a left subtree, to the number of levels opened there beyond the current depth.
        /// A right-hand logical node subtracts it to find its parent level.
        /// </summary>
        private int l = 0;
        /// <summary>
        /// Level that new leaves attach to.
        /// </summary>
        private int numerRodzica = 0;
        #endregion
        #region Pola
        /// <summary>
        /// Leaf filters in the order the tree is visited.
        /// </summary>
        public List<DaneFiltrowania> filtracja = new List<DaneFiltrowania>();
        /// <summary>
        /// Column index from an OrderBy indexer; -1 when none was seen.
        /// </summary>
        public int sortowanie = -1;
        public string sortowanieNazwa = string.Empty;
        /// <summary>
        /// Leaves and logical nodes together. The last logical node added is the root of the
        /// condition.
        /// </summary>
        public List<ElementAndOr> warunkiAndOr = new List<ElementAndOr>();
        #endregion
        #region Konstruktor
        /// <summary>
        /// Tworzy instancja analizatora zapytania.
        /// </summary>
        /// <param name="expression">Dodaje wyrażenie, które ma zostać wykryte i analizowane.</param>
        public AnalizatorZapytania(Expression expression)
        {
            // All analysis happens here, so the public fields are complete once construction
            // returns.
            this.Visit(expression);
        }
        #endregion
        #region Metody Prywatne
        private static Expression StripQuotes(Expression e)
        {
            // Queryable wraps each lambda argument in Quote nodes, which must be peeled off before
            // the cast to LambdaExpression.
            while (e.NodeType == ExpressionType.Quote)
            {
                e = ((UnaryExpression)e).Operand;
            }
            return e;
        }
        protected override Expression VisitMethodCall(MethodCallExpression m)
        {
            switch (m.Method.Name)
            {
                case "Where":
                    this.czyWhere = true;
                    break;
                case "Select":
                    break;
                case "OrderBy":
                    this.czyOrder = true;
                    break;
                // An indexer call on a row inside a lambda. The active clause flag decides whether
                // it is a filter column or a sort column.
                case "get_Item":
                    if (czyWhere)
                        return ParametrWhere(m);
                    if (czyOrder)
                        return ParametrOrder(m);
                    break;
                default:
                    // Any other method name stops the analysis with NotSupportedException.
                    throw new NotSupportedException("Metoda " + m.Method.Name + " nie jest obsługiwana.");
            }
            if (m.Method.DeclaringType == typeof(System.Linq.Queryable))
            {
                // The source is visited before the lambda, so the inner query and the constant
                // holding the row type are processed first; this call's flags are cleared for it
                // and restored, so an inner clause's lambda is read as that clause alone.
                bool czyWhereWywołania = this.czyWhere, czyOrderWywołania = this.czyOrder;
                this.czyWhere = this.czyOrder = false;
                this.Visit(m.Arguments[0]);
                this.czyWhere = czyWhereWywołania;
                this.czyOrder = czyOrderWywołania;
                // Argument 1 is the predicate or key selector. Only its body is visited, so its
                // parameter is never seen.
                var lambda = (LambdaExpression)StripQuotes(m.Arguments[1]);
                this.Visit(lambda.Body);
                // Clearing the flag after the body keeps an outer clause from treating its own
                // lambda as part of this one.
                switch (m.Method.Name)
                {
                    case "Where":
                        this.czyWhere = false;
                        break;
                    case "OrderBy":
                        this.czyOrder = false;
                        break;
                }
                return m;
            }
            // Reached by get_Item when neither flag is set, and by Where, Select or OrderBy
            // declared outside Queryable.
            throw new NotSupportedException("Metoda " + m.Method.Name + " nie jest obsługiwana.");
        }
        protected override Expression VisitBinary(BinaryExpression b)
        {
            // Parent level is taken before the increment. Trace for (A && B) || (C && D): the Or
            // gets level 1 with parent 0, and the left And gets level 2 with parent 1. After the
            // left side l is 1, so the right And gets level 3 with parent 3 - 1 = 2.
            int rodzic = 0;
            ElementAndOr x = new ElementAndOr();
            x.pierwszaKolumna = -2;
            bool and = b.NodeType == ExpressionType.And || b.NodeType == ExpressionType.AndAlso || b.NodeType == ExpressionType.Or || b.NodeType == ExpressionType.OrElse;
            if (and)
            {
                rodzic = this.poziom - this.l;
                this.l = 0;
                this.krok++;
                this.poziom++;
                x.pierwszaKolumna = this.poziom;
                numerRodzica = x.pierwszaKolumna;
            }
            this.Visit(b.Left);
            if (and)
            {
                // For the left And above, poziom 2 equals krok 2, so l is 0. Back in the Or,
                // poziom 2 and krok 1 give l = 1.
                if (this.poziom != this.krok)
                    this.l = this.poziom - this.krok;
                else
                    this.l = 0;
                // The left subtree may have moved numerRodzica to a deeper level; resetting it
                // attaches right-hand leaves to this node.
                numerRodzica = x.pierwszaKolumna;
            }
            this.Visit(b.Right);
            switch (b.NodeType)
            {
                case ExpressionType.And:
                case ExpressionType.AndAlso:
                    // The two children are the first two entries whose rodzic is this node's
                    // level. For A && B at level 1, leaves 0 and 1 match, and the node (0, 1, and,
                    // parent 0) is stored at index 2.
                    int lewy = this.warunkiAndOr.FindIndex((c) => { return c.rodzic == x.pierwszaKolumna; });
                    this.warunkiAndOr.Add(new ElementAndOr(lewy, this.warunkiAndOr.FindIndex(lewy + 1, (c) => { return c.rodzic == x.pierwszaKolumna; }), true, rodzic));
                    break;
                case ExpressionType.Or:
                case ExpressionType.OrElse:
                    int prawy = this.warunkiAndOr.FindIndex((c) => { return c.rodzic == x.pierwszaKolumna; });
                    this.warunkiAndOr.Add(new ElementAndOr(prawy, this.warunkiAndOr.FindIndex(prawy + 1, (c) => { return c.rodzic == x.pierwszaKolumna; }), false, rodzic));
                    break;
                case ExpressionType.LessThan:
                    // Comparisons prefix the filter just created by the leaf on their left side.
                    // For x.B > 3 this gives expression "[>]" and Liczba 3.
                    this.filtracja[this.filtracja.Count - 1].ZmieńWyrażenie("[<]", string.Empty);
                    break;
                case ExpressionType.LessThanOrEqual:
                    this.filtracja[this.filtracja.Count - 1].ZmieńWyrażenie("[<=]", string.Empty);
                    break;
                case ExpressionType.GreaterThan:
                    this.filtracja[this.filtracja.Count - 1].ZmieńWyrażenie("[>]", string.Empty);
                    break;
                case ExpressionType.GreaterThanOrEqual:
                    this.filtracja[this.filtracja.Count - 1].ZmieńWyrażenie("[>=]", string.Empty);
                    break;
                case ExpressionType.Equal:
                    // A string constant has already set "[==]value", which stays as it is. Numbers
                    // get "[=]".
                    if (!this.filtracja[this.filtracja.Count - 1].WyrażenieRegularne.StartsWith("[==]"))
                        this.filtracja[this.filtracja.Count - 1].ZmieńWyrażenie("[=]", string.Empty);
                    break;
                case ExpressionType.NotEqual:
                    if (!this.filtracja[this.filtracja.Count - 1].WyrażenieRegularne.StartsWith("[==]"))
                        this.filtracja[this.filtracja.Count - 1].ZmieńWyrażenie("[!=]", string.Empty);
                    else
                        this.filtracja[this.filtracja.Count - 1].WyrażenieRegularne = this.filtracja[this.filtracja.Count - 1].WyrażenieRegularne.Replace("[==]", "[!==]");
                    break;
                default:
                    throw new NotSupportedException(string.Format("Operant Binarny {0}nie jest obsługiwany", b.NodeType));
            }
            if (and)
                this.krok--;
            return b;
        }
        private Expression ParametrOrder(MethodCallExpression m)
        {
            // The indexer argument must be a constant int.
            this.sortowanie = (int)((ConstantExpression)m.Arguments[0]).Value;
            return m;
        }
        private Expression ParametrWhere(MethodCallExpression m)
        {
            // The indexer's constant argument becomes the column name as text. The leaf casts the
            // same argument to int as the column number.
            this.filtracja.Add(new DaneFiltrowania(((ConstantExpression)m.Arguments[0]).Value.ToString(), string.Empty, 0));
            // Leaves are attached to numerRodzica, the level of the logical node being built, as
            // for a member leaf.
            this.warunkiAndOr.Add(new ElementAndOr((int)((ConstantExpression)m.Arguments[0]).Value, -1, false, this.numerRodzica));
            return m;
        }
        protected override Expression VisitConstant(ConstantExpression c)
        {
            this.PrzypiszStala(c.Type.Name, c.Value);
            return c;
        }
        protected override Expression VisitMember(MemberExpression m)
        {
            // Row members only count inside a Where or OrderBy lambda; anywhere else they are
            // passed over.
            if (m.Member.DeclaringType == typWZapytaniu)
            {
                if (this.czyWhere)
                {
                    this.filtracja.Add(new DaneFiltrowania(m.Member.Name, string.Empty, 0));
                    this.warunkiAndOr.Add(new ElementAndOr(m.Member.Name, false, this.numerRodzica));
                    return m;
                }
                else if (this.czyOrder)
                {
                    this.sortowanieNazwa = m.Member.Name;
                    return m;
                }
            }
            else
            {
                switch (m.Member.MemberType)
                {
                    case MemberTypes.Property:
                        PropertyInfo własność = (PropertyInfo)m.Member;
                        // A property read from a captured object. The closure field is read first,
                        // then the property on the object it holds.
                        MemberExpression poleDomknięcia = (MemberExpression)m.Expression;
                        object obiekt = ((FieldInfo)poleDomknięcia.Member).GetValue(((ConstantExpression)poleDomknięcia.Expression).Value);
                        this.PrzypiszStala(własność.PropertyType.Name, własność.GetValue(obiekt, null));
                        break;
                    case MemberTypes.Field:
                        FieldInfo pole = (FieldInfo)m.Member;
                        // A captured variable read directly from the closure constant.
                        this.PrzypiszStala(pole.FieldType.Name, pole.GetValue(((ConstantExpression)m.Expression).Value));
                        break;
                }
            }
            return m;
        }
        private void PrzypiszStala(string typeName, object value)
        {
            switch (typeName)
            {
                case "String":
                    // Strings mark equality in the expression text; numbers go to Liczba instead.
                    this.filtracja[this.filtracja.Count - 1].WyrażenieRegularne = "[==]" + value.ToString();
                    break;
                case "Int32":
                    // Int32 is widened, so Liczba always holds a double.
                    this.filtracja[this.filtracja.Count - 1].Liczba = Convert.ToDouble(value);
                    break;
                case "Double":
                    this.filtracja[this.filtracja.Count - 1].Liczba = (double)value;
                    break;
                case "Query`1":
                    // Root query constant: its element type becomes the row type.
                    typWZapytaniu = ((System.Linq.IQueryable)value).ElementType;
                    break;
            }
        }
        #endregion
    }
}
