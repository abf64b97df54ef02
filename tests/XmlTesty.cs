/*
 * Tests for Xml.Form1: the window saves its title and bounds to Ustawienia.xml on close, restores
 * them on the next start, and a button shows a node-by-node analysis of that file. Each test runs
 * in its own fresh temporary directory made the current directory, and the texts recorded by
 * Komunikaty are checked in order.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Testy
{
    /// <summary>
    /// The current directory belongs to the whole process, so the tests in this collection must not
    /// run in parallel.
    /// </summary>
    [Collection("Okna")]
    public class XmlTesty : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes directory, so Dispose can go back.
        /// </summary>
        readonly string katalogTestow = Directory.GetCurrentDirectory();
        readonly string katalog = Path.Combine(Path.GetTempPath(), "xml-" + Guid.NewGuid().ToString("N"));

        public XmlTesty()
        {
            // Form1 czyta i zapisuje Ustawienia.xml w bieżącym katalogu.
            Directory.CreateDirectory(katalog);
            // xUnit creates a new instance for every test, so each test starts in an empty
            // directory without Ustawienia.xml.
            Directory.SetCurrentDirectory(katalog);
        }

        public void Dispose()
        {
            // Leave the directory first, so it is not in use while it is deleted.
            Directory.SetCurrentDirectory(katalogTestow);
            Directory.Delete(katalog, true);
        }

        [Fact]
        public void PierwszyStartBezPliku_ZamkniecieZapisuje_KolejnyStartOdtwarza_PrzyciskAnalizuje()
        {
            using (var komunikaty = new Komunikaty())
            {
                using (var okno = new Xml.Form1())
                {
                    okno.Show();
                    // On a first start without the file, exactly one read-error text is expected.
                    Assert.StartsWith("Błąd w odczytywaniu ustawień z pliku (", Assert.Single(komunikaty.Teksty));
                    okno.Text = "Tytuł okna";
                    okno.SetBounds(40, 50, 300, 200);
                    // Closing the window writes Ustawienia.xml, which the second window reads.
                    okno.Close();
                }
                Assert.True(File.Exists("Ustawienia.xml"));

                using (var okno = new Xml.Form1())
                {
                    okno.Show();
                    // Still one text, so the second start read the file without error.
                    Assert.Single(komunikaty.Teksty);
                    Assert.Equal("Tytuł okna", okno.Text);
                    Assert.Equal(new System.Drawing.Rectangle(40, 50, 300, 200), okno.Bounds);

                    // button1 is a private field, so it is reached through reflection.
                    var przycisk = (Button)typeof(Xml.Form1).GetField("button1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
                    przycisk.PerformClick();
                    string analiza = komunikaty.Teksty[1];
                    // Each line is the depth in parentheses, a tab, then the node kind and its
                    // content; the title is saved as the nazwa attribute and X as a text node at
                    // depth 4.
                    Assert.StartsWith("(0)\tDeklaracja: version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"\n(0)\tKomentarz: Parametry aplikacji\n(0)\tElement: opcje\n(1)\tElement: okno, atrybuty: nazwa=\"Tytuł okna\" \n(2)\tElement: pozycja\n(3)\tElement: X\n(4)\tTekst: 40\n(3)\tZakończenie elementu: X\n", analiza);
                    Assert.EndsWith("(1)\tZakończenie elementu: okno\n(0)\tZakończenie elementu: opcje\n", analiza);
                }
            }
        }

        [Fact]
        public void AnalizaBrakujacegoPliku_RzucaWyjatek_PrzyciskPokazujeGoWKomunikacie()
        {
            var analiza = typeof(Xml.Form1).GetMethod("analizaPlikuXML", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var komunikaty = new Komunikaty())
            using (var okno = new Xml.Form1())
            {
                // Reflection wraps any exception from the invoked method in
                // TargetInvocationException, so the message is checked on InnerException.
                var wyjatek = Assert.Throws<TargetInvocationException>(() => analiza.Invoke(okno, new object[] { "brak.xml" }));
                Assert.Equal("Pliku brak.xml nie istnieje", wyjatek.InnerException.Message);

                okno.Show();
                var przycisk = (Button)typeof(Xml.Form1).GetField("button1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
                przycisk.PerformClick();
                // Index 1, because Show already recorded the read error for the missing file, and
                // the window was never closed, so Ustawienia.xml still does not exist.
                Assert.Equal("Pliku Ustawienia.xml nie istnieje", komunikaty.Teksty[1]);
            }
        }
    }
}
