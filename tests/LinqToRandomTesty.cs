/*
 * Exercises the LINQ_to_Random sample, both through its form's button and through Query over
 * GeneratorLiczbLosowych directly, while Komunikaty is in scope and its Teksty are read back. The
 * "Okna" collection keeps these window tests from running in parallel with the other tests that
 * share it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LINQ_to_Random;
using Xunit;

namespace Testy
{
    [Collection("Okna")]
    public class LinqToRandomTesty
    {
        [Fact]
        public void Przycisk_PokazujeAnalizeZakresIDziesiecPosortowanychLiczb()
        {
            using (var komunikaty = new Komunikaty())
            using (var okno = new Form1())
            {
                okno.Show();
                // button1 is private, so it is reached by reflection; renaming that field in the
                // form breaks the test with a null reference.
                var przycisk = (Button)typeof(Form1).GetField("button1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
                przycisk.PerformClick();

                Assert.Equal(3, komunikaty.Teksty.Count);
                // The numbers are concatenated with the current culture, so the expected text
                // follows the machine's decimal separator.
                Assert.Equal("Wynik analizy funkcji Where: >" + 0.5 + " <" + 2, komunikaty.Teksty[0]);
                Assert.Equal("Pobierane będą liczby z zakresu od " + 0.5 + " do " + 2, komunikaty.Teksty[1]);
                // Skip(1) drops the heading line and empty lines are removed before parsing in the
                // current culture.
                double[] liczby = komunikaty.Teksty[2].Split('\n').Skip(1).Where(w => w != "").Select(double.Parse).ToArray();
                Assert.Equal(10, liczby.Length);
                // The upper bound is just under 2 because the condition "<2" is strict.
                Assert.All(liczby, x => Assert.InRange(x, 0.5, 1.9999999999));
                Assert.Equal(liczby.OrderBy(x => x), liczby);
            }
        }

        [Fact]
        public void ZrodloInt_BezOgraniczenGornychDajeLiczbyOdDolnejGranicy()
        {
            using (new Komunikaty())
            {
                // Only a lower bound is given, and exactly five values come back, the count passed
                // to the generator.
                var liczby = (from x in new Query<int>(new GeneratorLiczbLosowych<int>(5)) where x > 100 select x).ToList();
                Assert.Equal(5, liczby.Count);
                Assert.All(liczby, x => Assert.InRange(x, 100, int.MaxValue));
            }
        }

        [Fact]
        public void SortowaniePrzedFiltrem_ITrzeciWarunekZaSpacja()
        {
            using (new Komunikaty())
            {
                var zrodlo = new Query<int>(new GeneratorLiczbLosowych<int>(5));
                // The non-short-circuit & is used, and ordering comes before the filter; both must
                // still give sorted values within 100 to 199.
                var posortowane = (from x in zrodlo orderby x where x > 100 & x < 200 select x).ToList();
                Assert.All(posortowane, x => Assert.InRange(x, 100, 199));
                Assert.Equal(posortowane.OrderBy(x => x), posortowane);
                // The extra, looser x < 300 must not widen the range set by x < 200.
                var liczby = (from x in zrodlo where x > 100 & x < 200 & x < 300 select x).ToList();
                Assert.All(liczby, x => Assert.InRange(x, 100, 199));
            }
        }

        [Fact]
        public void NieobslugiwaneOperatoryIMetodyOrazZlyRozmiar()
        {
            using (new Komunikaty())
            {
                var zrodlo = new Query<double>(new GeneratorLiczbLosowych<double>(3));
                Assert.Throws<NotSupportedException>(() => (from x in zrodlo where x >= 0.5 select x).ToList());
                Assert.Throws<NotSupportedException>(() => zrodlo.Take(2).ToList());
                // Assert.Throws requires the exact type, so the generator must throw Exception
                // itself, not a subclass, for a size of 0.
                Assert.Throws<Exception>(() => new GeneratorLiczbLosowych<double>(0));
            }
        }
    }
}
