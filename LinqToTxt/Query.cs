using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;
namespace LinqToTxt
{
    /// <summary>
    /// Root queryable handed to LINQ. Operators such as Where and OrderBy build new expressions
    /// that wrap this one, and the provider evaluates the whole tree when the query is enumerated.
    /// </summary>
    public class Query<T> : IOrderedQueryable<T>
    {
        public Query(IQueryProvider źródło)
        {
            if (źródło == null)
                throw new ArgumentNullException("źródło");
            this.źródło = źródło;
            // A root query stands for itself as a constant node. The analyzer spots that node by
            // its type name and reads the row type from it.
            this.wyrażenie = Expression.Constant(this);
        }
        public Query(IQueryProvider źródło, Expression wyrażenie)
        {
            if (źródło == null)
                throw new ArgumentNullException("źródło");
            this.źródło = źródło;
            if (wyrażenie == null)
                throw new ArgumentNullException("wyrażenie");
            // The expression must yield IQueryable<T>; otherwise casting Execute's result to
            // IEnumerable<T> during enumeration would fail.
            if (!typeof(IQueryable<T>).IsAssignableFrom(wyrażenie.Type))
                throw new ArgumentOutOfRangeException("wyrażenie");
            this.wyrażenie = wyrażenie;
        }
        protected IQueryProvider źródło = null;
        protected Expression wyrażenie = null;

        public IEnumerator<T> GetEnumerator()
        {
            // Nothing runs until enumeration. Each call executes the expression again through the
            // provider.
            return ((IEnumerable<T>)this.źródło.Execute(this.wyrażenie)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)this.źródło.Execute(this.wyrażenie)).GetEnumerator();
        }

        Expression IQueryable.Expression
        {
            get { return this.wyrażenie; }
        }

        Type IQueryable.ElementType
        {
            get { return typeof(T); }
        }

        IQueryProvider IQueryable.Provider
        {
            get { return this.źródło; }
        }

    }

    /// <summary>
    /// Adds write operations on top of the query. Every call casts the provider to
    /// ZrodloLinqToTxt&lt;T&gt;, so a query built on any other provider throws
    /// InvalidCastException.
    /// </summary>
    internal class LinqToTxtQuery<T> : Query<T>
    {
        public LinqToTxtQuery(IQueryProvider źródłoWejściowe)
            : base(źródłoWejściowe)
        { }
        public LinqToTxtQuery(IQueryProvider źródłoWejściowe, Expression wyrażenie)
            : base(źródłoWejściowe, wyrażenie)
        { }

        /// <summary>
        /// Dodanie danych do pliku tekstowego.
        /// </summary>
        /// <param name="dane">Dodaje dane do pliku tekstowego.</param>
        public void Insert(T dane)
        {
            ((ZrodloLinqToTxt<T>)this.źródło).Insert(dane);
        }
        /// <summary>
        /// Usuwanie danych z pliku tekstowego.
        /// </summary>
        /// <param name="dane">Zapytanie wybierające dane do usunięcia.</param>
        /// <param name="odrazu">True - dane w pliku są zapisywane od razu po usunięciu. False - zapis danych do pliku nastąpi w momencie zniszczenia obiektu dyskowego.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        public int Delete(IOrderedQueryable<T> dane, bool odrazu)
        {
            // The row numbers for a query are keyed by its expression and only recorded once that
            // query has been executed. GetEnumerator forces that execution, and its result is
            // discarded.
            if (!((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy.ContainsKey(dane.Expression))
                dane.GetEnumerator();
            // The lookup goes by the same expression instance. A query that is built again
            // produces a new expression, which is executed and recorded separately.
            List<int> wierszeDousunięcia = ((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy[dane.Expression];
            return ((ZrodloLinqToTxt<T>)this.źródło).Delete(wierszeDousunięcia, odrazu);
        }
        /// <summary>
        /// Usuwanie danych z pliku tekstowego.
        /// </summary>
        /// <param name="dane">Zapytanie wybierające dane do usunięcia.</param>
        /// <param name="odrazu">True - dane w pliku są zapisywane od razu po usunięciu. False - zapis danych do pliku nastąpi w momencie zniszczenia obiektu dyskowego.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        public int Delete(IQueryable<T> dane, bool odrazu)
        {
            if (!((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy.ContainsKey(dane.Expression))
                dane.GetEnumerator();
            List<int> wierszeDousunięcia = ((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy[dane.Expression];
            return ((ZrodloLinqToTxt<T>)this.źródło).Delete(wierszeDousunięcia, odrazu);
        }
        /// <summary>
        /// Usuwanie danych z pliku tekstowego.
        /// </summary>
        /// <param name="dane">Instancja w pliku, którą należy usunąć.</param>
        /// <param name="odrazu">True - dane w pliku są zapisywane od razu po usunięciu. False - zapis danych do pliku nastąpi w momencie zniszczenia obiektu dyskowego.</param>
        /// <returns>Ilość usuniętych wierszy.</returns>
        public int Delete(T dane, bool odrazu)
        {
            // A single item is wrapped in a one-element list so that it follows the same path as
            // the list overload.
            List<T> lista = new List<T>(1);
            lista.Add(dane);
            return this.Delete(lista, odrazu);
        }
        /// <summary>
        /// Removes rows by item value instead of by query. A null list throws before the provider
        /// is reached.
        /// </summary>
        public int Delete(List<T> dane, bool odrazu)
        {
            if (dane == null)
                throw new NullReferenceException("Dane do usunięcia nie mogą być NULL.");
            return ((ZrodloLinqToTxt<T>)this.źródło).Delete(dane, odrazu);
        }
        /// <summary>
        /// Aktualizacja pliku tekstowego. Nowe wartości muszą być słownikiem, gdzie klucz 
        /// jest nazwą kolumny a wartość nową wartością w zapisie stringa.
        /// </summary>
        /// <param name="dane">Zapytanie wybierające wiersze do update na pliku tekstowym.</param>
        /// <param name="noweWartości">Słownik z nazwami kolumn i ich nową wartością.</param>
        /// <param name="odrazu">True - dane w pliku są zapisywane od razu po update. False - zapis danych do pliku nastąpi w momencie zniszczenia obiektu dyskowego.</param>
        public int Update(IOrderedQueryable<T> dane, Dictionary<string, string> noweWartości, bool odrazu)
        {
            // Same pattern as Delete: run the query once if its row numbers are missing, then
            // apply the new column values to those rows.
            if (!((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy.ContainsKey(dane.Expression))
                dane.GetEnumerator();
            List<int> wierszeDoupdate = ((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy[dane.Expression];
            return ((ZrodloLinqToTxt<T>)this.źródło).Update(wierszeDoupdate, noweWartości, odrazu);
        }
        /// <summary>
        /// Aktualizacja pliku tekstowego. Nowe wartości muszą być słownikiem, gdzie klucz 
        /// jest nazwą kolumny a wartość nową wartością w zapisie stringa.
        /// </summary>
        /// <param name="dane">Zapytanie wybierające wiersze do update na pliku tekstowym.</param>
        /// <param name="noweWartości">Słownik z nazwami kolumn i ich nową wartością.</param>
        /// <param name="odrazu">True - dane w pliku są zapisywane od razu po update. False - zapis danych do pliku nastąpi w momencie zniszczenia obiektu dyskowego.</param>
        public int Update(IQueryable<T> dane, Dictionary<string, string> noweWartości, bool odrazu)
        {
            if (!((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy.ContainsKey(dane.Expression))
                dane.GetEnumerator();
            List<int> wierszeDoupdate = ((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy[dane.Expression];
            return ((ZrodloLinqToTxt<T>)this.źródło).Update(wierszeDoupdate, noweWartości, odrazu);
        }
        /// <summary>
        /// Aktualizacja pliku tekstowego. Nowe wartości muszą być listą stringów, 
        /// kolejność stringów w liście nowe wartości jest ważna bo będzie dotyczyła konkretnego indeksu w wierszu pliku.
        /// Wielkość listy musi odpowiadać ilości kolumn na wierszu.
        /// </summary>
        /// <param name="dane">Zapytanie wybierające wiersze do update na pliku tekstowym.</param>
        /// <param name="noweWartości">Lista nowych danych na kolejne indeksy w wierszu.</param>
        /// <param name="odrazu">True - dane w pliku są zapisywane od razu po update. False - zapis danych do pliku nastąpi w momencie zniszczenia obiektu dyskowego.</param>
        public int Update(IOrderedQueryable<T> dane, List<string> noweWartości, bool odrazu)
        {
            if (!((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy.ContainsKey(dane.Expression))
                dane.GetEnumerator();
            List<int> wierszeDoupdate = ((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy[dane.Expression];
            return ((ZrodloLinqToTxt<T>)this.źródło).Update(wierszeDoupdate, noweWartości, odrazu);
        }
        /// <summary>
        /// Positional variant: the list supplies one value for each column, in column order.
        /// </summary>
        public int Update(IQueryable<T> dane, List<string> noweWartości, bool odrazu)
        {
            if (!((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy.ContainsKey(dane.Expression))
                dane.GetEnumerator();
            List<int> wierszeDoupdate = ((ZrodloLinqToTxt<T>)this.źródło).NumeryWybranychWierszy[dane.Expression];
            return ((ZrodloLinqToTxt<T>)this.źródło).Update(wierszeDoupdate, noweWartości, odrazu);
        }
        /// <summary>
        /// Zapisanie danych do pliku. PAMIĘTAJ o wykonaniu tego polecenia aby zapisać dane do pliku.
        /// </summary>
        public void Update()
        {
            ((ZrodloLinqToTxt<T>)this.źródło).Update();
        }
    }
}
