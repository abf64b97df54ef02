/*
 * Tests PlikTekstowy on a temporary file whose columns are split by ';' or a tab, with comment,
 * name and type rows. Reading must turn empty fields into NULL and drop rows of the wrong width.
 * Filtering, sorting and updates go through the loaded table. Adding a row and updating it are
 * read back from a new instance, and ZapiszZmianyWTabeli writes deletions out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Velmelio;
using Xunit;

namespace Testy
{
    public class VelmelioTesty : IDisposable
    {
        readonly string plik = Path.GetTempFileName();

        public VelmelioTesty()
        {
            // Oba separatory, komentarz, puste pola (NULL na końcu wiersza) i wiersz innej szerokości.
            File.WriteAllText(plik, "# komentarz\n#nazwa;Id;Nazwa;Ilosc;Cena\n#typ;int;string;int;double\n"
                + "1;a;10;2.5\n2\tb;;;\n3\tc\t7\t0.5\n9;x\n");
        }

        public void Dispose()
        {
            File.Delete(plik);
        }

        static string Tekst(List<List<string>> tabela)
        {
            return string.Join("|", tabela.ConvertAll(w => string.Join(",", w)));
        }

        [Fact]
        public void Wczytywanie_NazwyTypyNullIPominieteWiersze()
        {
            var t = new PlikTekstowy(plik);
            Assert.Equal(new[] { "Id", "Nazwa", "Ilosc", "Cena" }, t.NazwyKolumn);
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(int), typeof(double) }, t.TypyKolumn);
            // Row "9;x" has two fields instead of four and is dropped; row 2's empty fields become
            // NULL.
            Assert.Equal("1,a,10,2.5|2,b,NULL,NULL|3,c,7,0.5", Tekst(t.Tabela));
            Assert.Equal(3, t.IloscRekordow);
            Assert.Throws<FileNotFoundException>(() => new PlikTekstowy(plik + ".brak"));
        }

        [Fact]
        public void Filtrowanie_PoNumerzeINazwie_LiczbowePomijajaNull()
        {
            var t = new PlikTekstowy(plik);
            Assert.Equal("2,b,NULL,NULL", Tekst(t.Filtruj(s => s == "b", 1)));
            // NumeryWierszy holds the table indices of the last filter's matches: row "b" is index
            // 1.
            Assert.Equal(new[] { 1 }, t.NumeryWierszy);
            Assert.Equal("3,c,7,0.5", Tekst(t.Filtruj(s => s == "c", "Nazwa")));
            // Only row 1 has Ilosc above 8 (10); row 2's NULL Ilosc is skipped, not parsed.
            Assert.Equal("1,a,10,2.5", Tekst(t.Filtruj((s, x) => int.Parse(s) > x, "Ilosc", 8)));
            Assert.Equal("3,c,7,0.5", Tekst(t.Filtruj((s, x) => double.Parse(s, CultureInfo.InvariantCulture) < x, 3, 1.0)));
            Assert.Equal(new[] { 2 }, t.NumeryWierszy);
        }

        [Fact]
        public void Sortowanie_KluczemIPorownaniem()
        {
            var t = new PlikTekstowy(plik);
            // The negated Id key sorts in descending order.
            Assert.Equal("3,c,7,0.5|2,b,NULL,NULL|1,a,10,2.5", Tekst(t.Sortuj(s => -int.Parse(s), 0)));
            Assert.Equal("3,c,7,0.5|2,b,NULL,NULL|1,a,10,2.5", Tekst(t.Sortuj((a, b) => string.CompareOrdinal(b, a), "Nazwa", t.Tabela)));
            // The table keeps its loaded order, so sorting returns a new list.
            Assert.Equal("1,a,10,2.5|2,b,NULL,NULL|3,c,7,0.5", Tekst(t.Tabela));
        }

        [Fact]
        public void DodanieZmianaUsuniecieIZapis_OdczytaneZPowrotem()
        {
            var t = new PlikTekstowy(plik);
            t.DodajWiersz(new List<string> { "4", "d", "1", "9.5" });
            // The new row is already in the file, since a fresh instance counts four records.
            Assert.Equal(4, new PlikTekstowy(plik).IloscRekordow);

            // Empty entries keep the old values, so for Id 2 only Nazwa becomes "B".
            Assert.Equal(1, t.AktualizujWiersz(new List<string> { "", "B" }, s => s == "2", 0));
            Assert.Equal("2,B,NULL,NULL", Tekst(new PlikTekstowy(plik).Filtruj(s => s == "2", 0)));

            t.Filtruj(s => s == "a" || s == "c", "Nazwa");
            // The filter left NumeryWierszy at {0, 2}, rows a and c, and both get Ilosc 0.
            Assert.Equal(2, t.AktualizujWiersz(new List<string> { "", "", "0" }, t.NumeryWierszy));
            // Rows 2 and 0 are removed, so after saving only the B and d rows remain.
            Assert.Equal(2, t.UsunZTabeli(new List<int> { 2, 0 }));
            t.ZapiszZmianyWTabeli();

            var odczytana = new PlikTekstowy(plik);
            Assert.Equal("2,B,NULL,NULL|4,d,1,9.5", Tekst(odczytana.Tabela));
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(int), typeof(double) }, odczytana.TypyKolumn);
            // The hash key is the row's fields joined with no separator, and its value lists the
            // matching row indices.
            Assert.Equal(new[] { 0 }, odczytana.PobierzHashDanych()["2BNULLNULL"]);
        }

        [Fact]
        public void PustyWierszBezNazwINiepelneTypy_ZapisZachowujeDane()
        {
            // There is no name row, the type row names one column only, and an empty line precedes
            // the data; saving must keep the data and the single type.
            File.WriteAllText(plik, "#typ;int\n\n1;a\n2;b\n");
            var t = new PlikTekstowy(plik);
            Assert.Equal("1,a|2,b", Tekst(t.Tabela));
            Assert.Equal("2,b", Tekst(t.Filtruj(s => s == "b", 1)));
            t.ZapiszZmianyWTabeli();

            var odczytana = new PlikTekstowy(plik);
            Assert.Equal("1,a|2,b", Tekst(odczytana.Tabela));
            Assert.Equal(new[] { typeof(int) }, odczytana.TypyKolumn);
        }
    }
}
