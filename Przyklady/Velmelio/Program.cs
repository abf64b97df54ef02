/*
 * Builds a product table file with a comment line plus #nazwa and #typ lines, reads it into
 * PlikTekstowy and prints its columns, a filtered view and a sorted view. It then edits rows
 * chosen by Filtruj through NumeryWierszy, saves, and prints the file and system details.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Velmelio;

namespace PrzykladVelmelio
{
    /// <summary>
    /// Przykład biblioteki Velmelio: tabela tekstowa z wierszami #nazwa i #typ, filtrowanie,
    /// sortowanie, dodanie, zmiana i usunięcie wiersza, zapis oraz informacje o systemie.
    /// </summary>
    class Program
    {
        static void Wypisz(string tytul, List<List<string>> tabela)
        {
            Console.WriteLine(tytul);
            foreach (List<string> wiersz in tabela)
                Console.WriteLine("  " + string.Join(" | ", wiersz));
        }

        static void Main(string[] args)
        {
            string plik = args.Length > 0 ? args[0] : "produkty.txt";
            File.WriteAllText(plik, "# Przykładowa tabela produktów\n#nazwa;Id;Nazwa;Cena\n#typ;int;string;double\n"
                + "1;Chleb;3.5\n2;Mleko;2.8\n3\tSer\t12.9\n");

            PlikTekstowy tabela = new PlikTekstowy(plik);
            Console.WriteLine("Kolumny: " + string.Join(", ", tabela.NazwyKolumn) + " (" + string.Join(", ", tabela.TypyKolumn) + ")");
            Wypisz("Wszystkie:", tabela.Tabela);
            // Cells are parsed with the invariant culture, so the dot decimals read the same in
            // any locale; Chleb 3.5 and Mleko 2.8 pass.
            Wypisz("Cena < 4:", tabela.Filtruj((s, x) => double.Parse(s, CultureInfo.InvariantCulture) < x, "Cena", 4.0));
            // Swapping the arguments reverses ordinal order, giving Ser, Mleko, Chleb.
            Wypisz("Według nazwy, malejąco:", tabela.Sortuj((a, b) => string.CompareOrdinal(b, a), "Nazwa", tabela.Tabela));

            tabela.DodajWiersz(new List<string> { "4", "Jajka", "0.9" });
            // Each Filtruj call sets NumeryWierszy, which the following update or delete uses, so
            // the filter must come first.
            tabela.Filtruj(s => s == "Mleko", "Nazwa");
            tabela.AktualizujWiersz(new List<string> { "", "", "3.1" }, tabela.NumeryWierszy);
            tabela.Filtruj(s => s == "Ser", "Nazwa");
            tabela.UsunZTabeli(tabela.NumeryWierszy);
            tabela.ZapiszZmianyWTabeli();
            Console.WriteLine("Plik po zmianach:");
            Console.Write(File.ReadAllText(plik));

            string informacje;
            new SystemInfo().GetSystemInfo(out informacje);
            Console.WriteLine(informacje);
        }
    }
}
