/*
 * Wraps a provider and an expression as an IOrderedQueryable<T>. Queryable operators build a tree
 * around it, and each enumeration passes the finished tree to the provider's Execute. Implementing
 * IOrderedQueryable lets the result of OrderBy be cast to that interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LINQ_to_Random
{
    class Query<T> : IOrderedQueryable<T>
    {
        private IQueryProvider źródło = null; // referencja do obiektu generatora liczb
        private Expression wyrażenie = null;  // wyrażenie LINQ do realizacji przez generator

        public Query(IQueryProvider źródło)
        {
            if(źródło == null)
                throw new ArgumentNullException("źródło");
            this.źródło = źródło;
            // The root query refers to itself, so the analyser meets this object as an IQueryable
            // constant and reads its element type.
            wyrażenie = Expression.Constant(this);
        }

        public Query(IQueryProvider źródło, Expression wyrażenie)
        {
            if(źródło == null)
                throw new ArgumentNullException("źródło");
            this.źródło = źródło;
            if(wyrażenie == null)
                throw new ArgumentNullException("wyrażenie");
            if(!typeof(IQueryable<T>).IsAssignableFrom(wyrażenie.Type))
                throw new ArgumentOutOfRangeException("wyrażenie");
            this.wyrażenie = wyrażenie;
        }

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // Nothing is cached: every enumeration runs Execute again, which with the generator
            // analyses the tree and produces new numbers.
            return (źródło.Execute(wyrażenie) as IEnumerable<T>).GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (źródło.Execute(wyrażenie) as System.Collections.IEnumerable).GetEnumerator();
        }

        #endregion

        #region IQueryable Members

        Expression IQueryable.Expression
        {
            get { return wyrażenie; }
        }

        Type IQueryable.ElementType
        {
            get { return typeof(T); }
        }

        IQueryProvider IQueryable.Provider
        {
            get { return źródło; }
        }

        #endregion
    }
}
