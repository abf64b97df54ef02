/*
 * Runs the parallel-computing console programs, each given "x\n" as its second argument, and reads
 * numbers out of their output with regular expressions, checking them against Math.PI.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Testy
{
    public class ProgramyKonsolowe
    {
        /// <summary>
        /// Only group 1 of each match is parsed, with the invariant culture, so the printed numbers
        /// must use a dot.
        /// </summary>
        static double[] Liczby(string tekst, string wzorzec)
        {
            return Regex.Matches(tekst, wzorzec).Cast<Match>()
                .Select(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void Concurrent_CzteryRazySumujeSzeregLeibniza()
        {
            string wynik = Pomocnik.Uruchom(Pomocnik.Exe("Concurrent"), "x\n");
            // Four results are expected: sequential and parallel, each with Sum and Aggregate.
            double[] sumy = Liczby(wynik, @"Wynik (?:sekw|równ)\. (?:Sum|Aggregate)\s*: ([0-9.E-]+)");
            Assert.Equal(4, sumy.Length);
            Assert.All(sumy, s => Assert.InRange(s, Math.PI - 1e-5, Math.PI + 1e-5));
        }

        [Fact]
        public void ParallelPetle_TrzyRazyLiczyPiMonteCarlo()
        {
            string wynik = Pomocnik.Uruchom(Pomocnik.Exe("Parallel_Petle"), "x\n");
            double[] pi = Liczby(wynik, @"Pi = ([0-9.]+)");
            Assert.Equal(3, pi.Length);
            Assert.All(pi, p => Assert.InRange(p, Math.PI - 0.01, Math.PI + 0.01));
        }

        [Fact]
        public void Watki_UsrednionePiZBledem()
        {
            string wynik = Pomocnik.Uruchom(Pomocnik.Exe("Watki"), "x\n", 600);
            Match m = Regex.Match(wynik, @"Uśrednione Pi=([0-9.]+), błąd=([0-9.E-]+)");
            Assert.True(m.Success, wynik);
            double pi = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            double blad = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            Assert.InRange(pi, Math.PI - 0.01, Math.PI + 0.01);
            // The printed error must equal |π − printed Pi| when both are rounded to nine decimal
            // places.
            Assert.Equal(Math.Abs(Math.PI - pi), blad, 9);
        }

        [Fact]
        public void Zadania_PlanistaWykonujeDziesiecZadan()
        {
            string wynik = Pomocnik.Uruchom(Pomocnik.Exe("Zadania"), "x\n");
            // All ten tasks must report completion, in any order.
            for (int n = 1; n <= 10; n++)
                Assert.Contains("Zadanie " + n + " zakończone", wynik);
        }
    }
}
