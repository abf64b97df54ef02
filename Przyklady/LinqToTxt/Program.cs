/*
 * Writes a small semicolon table with #nazwa and #typ header lines to a file, then queries it
 * through Query<T> over ZrodloLinqToTxt<T> with three row shapes: raw List<string>, Produkt filled
 * through its ILinqToTxt methods, and Towar mapped by [Column] names. The same Towar source then
 * inserts a row, updates rows picked by an already executed query, deletes others, and the
 * resulting file is printed.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using LinqToTxt;
using Velmelio;

namespace PrzykladLinqToTxt
{
    /// <summary>Wiersz odwzorowany przez interfejs ILinqToTxt.</summary>
    public class Produkt : ILinqToTxt
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public int Cena { get; set; }

        public string MapowanieKolumn(string nazwaWlasnosci)
        {
            // Every property name maps to the column of the same name except NazwaTabeli, which
            // maps to an empty string.
            return nazwaWlasnosci == "NazwaTabeli" ? string.Empty : nazwaWlasnosci;
        }

        /// <summary>
        /// Cells arrive as strings; any column other than Nazwa or Id lands in Cena, and int.Parse
        /// throws on non-numeric text.
        /// </summary>
        public void UstawWartoscPola(string nazwaKolumny, object dane)
        {
            if (nazwaKolumny == "Nazwa") Nazwa = (string)dane;
            else if (nazwaKolumny == "Id") Id = int.Parse((string)dane);
            else Cena = int.Parse((string)dane);
        }

        public string NazwaTabeli { get { return "Produkty"; } }
    }

    /// <summary>Wiersz odwzorowany atrybutami [Column].</summary>
    public class Towar
    {
        [Column(Name = "Id")]
        public int Numer { get; set; }
        [Column(Name = "Nazwa")]
        public string Opis { get; set; }
        [Column(Name = "Cena")]
        public int Cena { get; set; }
    }

    /// <summary>
    /// Przykład LinqToTxt: zapytania LINQ do tabeli tekstowej dla trzech rodzajów wierszy oraz
    /// Insert, Delete i Update.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string plik = args.Length > 0 ? args[0] : "produkty.txt";
            // The file is overwritten on each run, so every run starts from the same four rows.
            File.WriteAllText(plik, "#nazwa;Id;Nazwa;Cena\n#typ;int;string;int\n1;Chleb;4\n2;Mleko;3\n3;Ser;13\n4;Masło;8\n");

            var listy = new Query<List<string>>(new ZrodloLinqToTxt<List<string>>(plik));
            foreach (var w in from w in listy where w[1] != "Mleko" orderby w[1] select w)
                Console.WriteLine("List<string>: " + string.Join(" ", w));

            var produkty = new Query<Produkt>(new ZrodloLinqToTxt<Produkt>(plik));
            // && binds tighter than ||, so Chleb 4 and Masło 8 pass the price range, Mleko 3 fails
            // it, and Ser 13 passes by name.
            foreach (var p in from p in produkty where p.Cena > 3 && p.Cena <= 8 || p.Nazwa == "Ser" orderby p.Nazwa select p)
                Console.WriteLine("ILinqToTxt: {0} {1} {2}", p.Id, p.Nazwa, p.Cena);

            var zrodlo = new ZrodloLinqToTxt<Towar>(plik);
            var towary = new Query<Towar>(zrodlo);
            foreach (var t in from t in towary where t.Cena >= 8 orderby t.Opis select t)
                Console.WriteLine("[Column]: {0} {1} {2}", t.Numer, t.Opis, t.Cena);

            zrodlo.Insert(new Towar { Numer = 5, Opis = "Jajka", Cena = 1 });
            // Delete i Update dostają numery wierszy wybranych przez wykonane już zapytanie.
            var drogie = from t in towary where t.Cena > 10 select t;
            drogie.ToList();
            // At this point only Ser at 13 costs more than 10; Jajka, inserted above, costs 1.
            Console.WriteLine("Zmieniono: " + zrodlo.Update(zrodlo.NumeryWybranychWierszy[drogie.Expression], new Dictionary<string, string> { { "Cena", "10" } }, true));
            var mleko = from t in towary where t.Opis == "Mleko" select t;
            Console.WriteLine("Usunięto: " + zrodlo.Delete(mleko.ToList(), true));
            Console.Write(File.ReadAllText(plik));
        }
    }
}
