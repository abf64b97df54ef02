/*
 * Runs the Entity Framework sample programs against a private copy of their folder, so every test
 * starts from the database file shipped with the program, and compares what they print. The
 * console programs are started through Pomocnik.Uruchom. The model-first sample is driven instead
 * through ObiegModelu inside Uruchomienie.WDomenie, which builds its own context. EfFact turns
 * every test into a skipped one on any machine that is not x64.
 */
using System;
using System.IO;
using System.Linq;
using NajpierwModel = Projekt_NajpierwModel;
using System.Runtime.InteropServices;
using Xunit;

namespace Testy
{
    /// <summary>Dostawca SQLite ma bibliotekę natywną tylko dla linux-x64: gdzie indziej test jest pomijany.</summary>
    public sealed class EfFactAttribute : FactAttribute
    {
        public EfFactAttribute()
        {
            // This checks the operating system's architecture, not the process's, and only X64
            // passes, so Arm64 and x86 machines skip every EF test.
            if (RuntimeInformation.OSArchitecture != Architecture.X64)
                Skip = "Programy EF potrzebują x64 (SQLite.Interop.dll jest tylko dla linux-x64)";
        }
    }

    public class EfTesty : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder, and
        /// Dispose removes it afterwards.
        /// </summary>
        readonly string katalog = Path.Combine(Path.GetTempPath(), "ef-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(katalog))
                Directory.Delete(katalog, true);
        }

        /// <summary>Kopia programu z jego świeżą bazą danych.</summary>
        string Kopia(string nazwa)
        {
            // Only files directly in the program's folder are copied, not subfolders. File.Copy
            // does not overwrite, so calling Kopia twice in one test throws.
            string zrodlo = Path.GetDirectoryName(Pomocnik.Exe(nazwa));
            Directory.CreateDirectory(katalog);
            foreach (string plik in Directory.GetFiles(zrodlo))
                File.Copy(plik, Path.Combine(katalog, Path.GetFileName(plik)));
            return Path.Combine(katalog, nazwa + ".exe");
        }

        [EfFact]
        public void TabelaNaHierarchie_TylkoProduktySpozywcze()
        {
            string wynik = Pomocnik.Uruchom(Kopia("Projekt_DziedziczenieTabelaNaHierarchie"), "\n");
            Assert.Equal("Nazwa=Chleb, Waga=500\nNazwa=Ser, Waga=250\n", wynik);
        }

        [EfFact]
        public void TabelaNaTyp_WszystkieProduktyZWagaLubRozmiarem()
        {
            string wynik = Pomocnik.Uruchom(Kopia("Projekt_DziedziczenieTabelaNaTyp"), "\n");
            Assert.Equal("Nazwa=Długopis\nNazwa=Chleb, Waga=500\nNazwa=Koszula, Rozmiar=40\n", wynik);
        }

        [EfFact]
        public void FunkcjaPobierzNProduktow_DziesiecZDwunastuWierszy()
        {
            string wynik = Pomocnik.Uruchom(Kopia("Projekt_ModelEncji_Zapytania"), "\n");
            // The output ends with a newline, which would otherwise give an empty last entry;
            // RemoveEmptyEntries drops it so exactly ten rows are counted.
            string[] wiersze = wynik.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(10, wiersze.Length);
            Assert.Equal("1: Nazwa Produktu = Classic Vest, S", wiersze[0]);
            Assert.Equal("10: Nazwa Produktu = LL Crankarm", wiersze[9]);
        }

        [EfFact]
        public void Poco_DopisujeTestDoNazwPrzyKazdymUruchomieniu()
        {
            // Both runs use the same copy, so the second run sees the first run's change and the
            // suffix is appended twice; a fresh copy would print "-Test" once again.
            string exe = Kopia("Projekt_POCO");
            Assert.Equal("ID Produktu:1, Nazwa Produktu: Chleb-Test\nID Produktu:2, Nazwa Produktu: Mleko-Test\n", Pomocnik.Uruchom(exe, "\n"));
            Assert.Equal("ID Produktu:1, Nazwa Produktu: Chleb-Test-Test\nID Produktu:2, Nazwa Produktu: Mleko-Test-Test\n", Pomocnik.Uruchom(exe, "\n"));
        }
    
        [EfFact]
        public void NajpierwModel_ZapisujeIOdczytujeProduktZZamowieniami()
        {
            string exe = Kopia("Projekt_NajpierwModel");
            // Only Mleko and its orders are added by ZapiszIOdczytaj, so "Chleb: Zamówienie 1"
            // must already be in the copied database.
            Assert.Equal("Chleb: Zamówienie 1; Mleko: Zamówienie 2, Zamówienie 3", Uruchomienie.WDomenie<ObiegModelu, string>(exe, obieg => obieg.ZapiszIOdczytaj(exe)));
        }
    }

    /// <summary>Kontekst Model1Container programu Projekt_NajpierwModel w domenie z jego katalogiem i konfiguracją.</summary>
    public class ObiegModelu : MarshalByRefObject
    {
        /// <summary>
        /// Saves in one context and reads in a second one, so the result reflects what reached the
        /// database rather than objects still tracked in memory. Products and orders are sorted by
        /// Id so the joined string is deterministic. ToList ends the store query before string.Join
        /// is used, since LINQ to Entities cannot translate that call.
        /// </summary>
        public string ZapiszIOdczytaj(string exe)
        {
            // Start programu jak z README (Main nic nie robi); bez zestawu wejściowego Mono gubi konfigurację domeny.
            AppDomain.CurrentDomain.ExecuteAssembly(exe);
            EF4Schematy.Schematy.Zainstaluj();
            using (var kontekst = new NajpierwModel.Model1Container())
            {
                NajpierwModel.Produkt mleko = NajpierwModel.Produkt.CreateProdukt(2, "Mleko");
                mleko.Zamówienia.Add(NajpierwModel.Zamówienie.CreateZamówienie(2, "Zamówienie 2"));
                mleko.Zamówienia.Add(NajpierwModel.Zamówienie.CreateZamówienie(3, "Zamówienie 3"));
                kontekst.AddToProduktSet(mleko);
                kontekst.SaveChanges();
            }
            using (var kontekst = new NajpierwModel.Model1Container())
                return string.Join("; ", kontekst.ProduktSet.Include("Zamówienia").OrderBy(p => p.Id).ToList()
                    .Select(p => p.Nazwa + ": " + string.Join(", ", p.Zamówienia.OrderBy(z => z.Id).Select(z => z.Nazwa))));
        }
    }
}
