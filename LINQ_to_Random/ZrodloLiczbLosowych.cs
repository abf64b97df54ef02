using System;
using System.Collections;
using System.Collections.Generic;

namespace LINQ_to_Random
{
    class ŹródłoLiczbLosowych<T> : IEnumerable<T>, IEnumerable
    {
        int size = 0;
        public ŹródłoLiczbLosowych(int size)
        {
            if (size < 1) throw new Exception("Rozmiar musi być liczbą większą od zera");
            this.size = size;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Each enumeration runs Execute again, so two passes over the same source yield two
            // different random sequences of the same length.
            return Execute().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Execute().GetEnumerator();
        }

        /// <summary>
        /// Metoda egzekucji wyrażenia LINQ.
        /// W zależności od typu zwracanego obiektu,
        /// wołane są różne metody implementujące
        /// zapytania tworzonego języka LINQ
        /// Obsługiwane typy: int, double
        /// </summary>
        public IEnumerable<T> Execute()
        {
            
            // T is checked at run time, not by a constraint, so any other T constructs fine and
            // only fails here, when enumeration starts. The cast holds because List<double> is
            // IEnumerable<T> exactly when T is double.
            if (typeof(T) == typeof(double)) return (IEnumerable<T>)ExecuteDouble();
            else if (typeof(T) == typeof(int)) return (IEnumerable<T>)ExecuteInt();
            else throw new Exception("Parametry typu innego niż double lub int nie są obsługiwane");
        }

        /// <summary>
        /// Zwraca listę losowych liczb typu double
        /// </summary>
        private List<double> ExecuteDouble()
        {
            // A new Random per call; instances created in quick succession on .NET Framework share
            // a time-based seed and may repeat values.
            Random rd = new Random();
            List<double> wynik = new List<double>(size);
            for (int i = 0; i < size; i++)
            {
                double liczba = rd.NextDouble();
                wynik.Add(liczba);
            }
            return wynik;
        }

        /// <summary>
        /// Zwraca listę losowych liczb typu int
        /// </summary>
        private List<int> ExecuteInt()
        {
            Random rd = new Random();
            List<int> wynik = new List<int>(size);
            for (int i = 0; i < size; i++)
            {
                // Next() gives values from 0 up to int.MaxValue - 1, so never negative.
                int liczba = rd.Next();
                wynik.Add(liczba);
            }
            return wynik;
        }


    }
}
