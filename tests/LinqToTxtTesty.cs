/*
 * Runs LINQ queries through Query over ZrodloLinqToTxt against a fresh temporary text file with a
 * name row, a type row and four products. Three element types are used: Towar maps its properties
 * to columns with Column attributes, List<string> takes rows by column position, and Produkt maps
 * them itself through ILinqToTxt. The tests cover each comparison, && and || together, ordering,
 * insert, update and delete written back to the file, and the rejection of a class with no
 * mapping.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using LinqToTxt;
using Velmelio;
using Xunit;

namespace Testy
{
    public class Towar
    {
        /// <summary>
        /// The property names differ from the file's columns, so only the attribute links Numer to
        /// Id and Opis to Nazwa.
        /// </summary>
        [Column(Name = "Id")]
        public int Numer { get; set; }
        [Column(Name = "Nazwa")]
        public string Opis { get; set; }
        [Column(Name = "Cena")]
        public int Cena { get; set; }
    }

    public class Produkt : ILinqToTxt
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }

        /// <summary>
        /// Every name is returned unchanged except NazwaTabeli, which gives an empty string.
        /// </summary>
        public string MapowanieKolumn(string nazwaWlasnosci)
        {
            return nazwaWlasnosci == "NazwaTabeli" ? string.Empty : nazwaWlasnosci;
        }

        /// <summary>
        /// Values arrive as strings; a non-numeric Id makes int.Parse throw, and columns other than
        /// Id and Nazwa, such as Cena, are ignored.
        /// </summary>
        public void UstawWartoscPola(string nazwaKolumny, object dane)
        {
            if (nazwaKolumny == "Id") Id = int.Parse((string)dane);
            if (nazwaKolumny == "Nazwa") Nazwa = (string)dane;
        }

        public string NazwaTabeli { get { return "Produkty"; } }
    }

    public class BezKolumn
    {
        public int Id { get; set; }
    }

    public class LinqToTxtTesty : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary file, which the constructor overwrites and
        /// Dispose deletes.
        /// </summary>
        readonly string plik = Path.GetTempFileName();

        public LinqToTxtTesty()
        {
            File.WriteAllText(plik, "#nazwa;Id;Nazwa;Cena\n#typ;int;string;int\n1;Chleb;4\n2;Mleko;3\n3;Ser;13\n4;Masło;8\n");
        }

        public void Dispose()
        {
            File.Delete(plik);
        }

        static string Nazwy(IEnumerable<Towar> towary)
        {
            return string.Join(",", towary.Select(t => t.Opis));
        }

        [Fact]
        public void Where_KazdePorownanieOrazAndZOr()
        {
            var towary = new Query<Towar>(new ZrodloLinqToTxt<Towar>(plik));
            Assert.Equal("Ser", Nazwy(from t in towary where t.Cena > 8 select t));
            Assert.Equal("Ser,Masło", Nazwy(from t in towary where t.Cena >= 8 select t));
            Assert.Equal("Mleko", Nazwy(from t in towary where t.Cena < 4 select t));
            Assert.Equal("Chleb,Mleko", Nazwy(from t in towary where t.Cena <= 4 select t));
            Assert.Equal("Chleb", Nazwy(from t in towary where t.Cena == 4 select t));
            Assert.Equal("Mleko,Ser,Masło", Nazwy(from t in towary where t.Cena != 4 select t));
            Assert.Equal("Mleko", Nazwy(from t in towary where t.Opis == "Mleko" select t));
            Assert.Equal("Chleb,Ser,Masło", Nazwy(from t in towary where t.Opis != "Mleko" select t));
            // && binds tighter than ||: Cena > 3 && Cena <= 8 gives Chleb (4) and Masło (8), Opis
            // == "Ser" adds Ser (13), and sorting by name gives Chleb, Masło, Ser.
            Assert.Equal("Chleb,Masło,Ser", Nazwy(from t in towary where t.Cena > 3 && t.Cena <= 8 || t.Opis == "Ser" orderby t.Opis select t));
            // Cena between 1 and 13 excludes Ser (13), and != 4 removes Chleb, leaving Mleko (3)
            // and Masło (8).
            Assert.Equal("Mleko,Masło", Nazwy(from t in towary where t.Cena > 1 && t.Cena < 13 && t.Cena != 4 select t));
            Assert.Equal("Chleb,Masło,Ser", Nazwy(from t in towary orderby t.Opis where t.Cena > 3 select t));
        }

        [Fact]
        public void TrzyRodzajeWierszy_ZSortowaniem()
        {
            var listy = new Query<List<string>>(new ZrodloLinqToTxt<List<string>>(plik));
            // w[1] is the name column; w[0] holds the Id as text, so it is compared with "1".
            Assert.Equal("Chleb,Masło,Ser", string.Join(",", (from w in listy where w[1] != "Mleko" orderby w[1] select w).ToList().Select(w => w[1])));
            Assert.Equal("Chleb,Ser", string.Join(",", (from w in listy where w[0] == "1" && w[1] == "Chleb" || w[1] == "Ser" select w).ToList().Select(w => w[1])));

            var produkty = new Query<Produkt>(new ZrodloLinqToTxt<Produkt>(plik));
            Assert.Equal(new[] { 3 }, (from p in produkty where p.Nazwa == "Ser" select p).ToList().Select(p => p.Id));

            var towary = new Query<Towar>(new ZrodloLinqToTxt<Towar>(plik));
            // Masło sorts before Mleko because 'a' comes before 'l'.
            Assert.Equal("Chleb,Masło,Mleko,Ser", Nazwy(from t in towary orderby t.Opis select t));
        }

        [Fact]
        public void InsertDeleteUpdate_ZapisaneDoPliku()
        {
            var zrodlo = new ZrodloLinqToTxt<Towar>(plik);
            var towary = new Query<Towar>(zrodlo);
            zrodlo.Insert(new Towar { Numer = 5, Opis = "Jajka", Cena = 1 });

            var drogie = from t in towary where t.Cena > 10 select t;
            // Each query is run first, since NumeryWybranychWierszy is keyed by a query's
            // Expression and holds rows only for queries that have run.
            drogie.ToList();
            var tanie = from t in towary where t.Cena < 2 select t;
            tanie.ToList();
            // Cena > 10 matches only Ser (13), so one row is updated to 10.
            Assert.Equal(1, zrodlo.Update(zrodlo.NumeryWybranychWierszy[drogie.Expression], new Dictionary<string, string> { { "Cena", "10" } }, true));
            Assert.Equal(1, zrodlo.Delete((from t in towary where t.Opis == "Mleko" select t).ToList(), true));
            // Po usunięciu wiersza ponowne wykonanie zapytania odświeża zapamiętane numery wierszy.
            tanie.ToList();
            // After Jajka was added with Cena 1, Cena < 2 matches only that row, which is set to
            // 2.
            Assert.Equal(1, zrodlo.Update(zrodlo.NumeryWybranychWierszy[tanie.Expression], new Dictionary<string, string> { { "Cena", "2" } }, true));

            // The file is written with tabs and a "#nazwa" first cell, so the type row is dropped,
            // and '#', "nazwa", trailing tabs and tabs are normalised before comparing; Mleko is
            // gone and the updated prices stand.
            Assert.Equal("Id,Nazwa,Cena|1,Chleb,4|3,Ser,10|4,Masło,8|5,Jajka,2",
                string.Join("|", File.ReadAllLines(plik).Where(l => !l.StartsWith("#typ")).Select(l => l.TrimStart('#').Replace("nazwa\t", "").TrimEnd('\t').Replace('\t', ','))));
        }

        [Fact]
        public void KlasaBezOdwzorowanychWlasnosci_Odrzucona()
        {
            var zle = new Query<BezKolumn>(new ZrodloLinqToTxt<BezKolumn>(plik));
            // The error comes only when the query is enumerated, not when the source is created.
            var wyjatek = Assert.Throws<NotSupportedException>(() => zle.ToList());
            Assert.Equal("Żadne pole lub własność nie ma zdefiniowanego atrybutu kolumny.", wyjatek.Message);
        }
    }
}
