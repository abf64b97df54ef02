/*
 * Acts as the query provider behind Query<T>, generating data instead of reading stored data. Each
 * execution analyses the expression tree and generates size fresh random numbers within bounds
 * taken from the Where predicate, sorted if OrderBy appeared. Enumerating a Query<T> reaches
 * Execute through the IQueryProvider members, which hand back a List of double or int matching T;
 * any other T ends in an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace LINQ_to_Random
{
    class GeneratorLiczbLosowych<T> : IQueryProvider
    {
        private int size = 0;

        public GeneratorLiczbLosowych(int size)
        {
            if(size < 1)
                throw new Exception("Rozmiar musi być liczbą większą od zera");
            this.size = size;
        }

        public IEnumerable<T> Execute(Expression expression)
        {
            AnalizatorZapytania analizator = new AnalizatorZapytania(expression);
            bool czySortowanie = analizator.czySortowanie;
            double minimum = 0.0;
            double maksimum = 0.0;
            // The default range is [0, 1) for double and [0, int.MaxValue) for int, and a bound
            // from the predicate replaces the matching default.
            if(typeof(T) == typeof(double))
                maksimum = 1.0;
            if(typeof(T) == typeof(int))
                maksimum = int.MaxValue;
            if(analizator.czyLimitDolny)
                minimum = analizator.limitDolny;
            if(analizator.czyLimitGórny)
                maksimum = analizator.limitGórny;
            MessageBox.Show("Pobierane będą liczby z zakresu od " + minimum + " do " + maksimum);
            // For bounds 0.5 and 2 the width is 1.5, so ExecuteDouble yields 0.5 + 1.5 *
            // NextDouble(), which lies in [0.5, 2.0).
            double zakres = maksimum - minimum;
            IEnumerable<T> ciąg = null;
            if(typeof(T) == typeof(double))
                ciąg = ExecuteDouble(czySortowanie, minimum, zakres) as IEnumerable<T>;
            if(typeof(T) == typeof(int))
                ciąg = ExecuteInt(czySortowanie, (int)minimum, (int)zakres) as IEnumerable<T>;
            if(ciąg == null)
                throw new Exception("Parametry innego typu niż double lub int nie są obsługiwane");
            return ciąg;
        }

        private List<double> ExecuteDouble(bool czySortowanie, double min, double zakres)
        {
            Random r = new Random();
            List<double> wynik = new List<double>(size);
            for(int i = 0; i < size; i++)
            {
                double x = min + zakres * r.NextDouble();
                wynik.Add(x);
            }
            if(czySortowanie)
                wynik.Sort();
            return wynik;
        }

        private List<int> ExecuteInt(bool czySortowanie, int min, int zakres)
        {
            Random r = new Random();
            List<int> wynik = new List<int>(size);
            for(int i = 0; i < size; i++)
            {
                // Next(zakres) returns 0 up to zakres - 1, so values run from min up to, but not
                // including, the upper bound.
                int x = min + r.Next(zakres);
                wynik.Add(x);
            }
            if(czySortowanie)
                wynik.Sort();
            return wynik;
        }

        #region IQueryProvider Members

        IQueryable IQueryProvider.CreateQuery(Expression expression)
        {
            return new Query<T>(this, expression);
        }

        IQueryable<S> IQueryProvider.CreateQuery<S>(Expression expression)
        {
            return new Query<T>(this, expression) as IQueryable<S>;
        }

        S IQueryProvider.Execute<S>(Expression expression)
        {
            return (S)this.Execute(expression);
        }

        object IQueryProvider.Execute(Expression expression)
        {
            return this.Execute(expression);
        }

        #endregion


    }
}
