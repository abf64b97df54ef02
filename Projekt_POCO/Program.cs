using System;
using System.Collections.Generic;
using POCO_Model;
using POCO_Encje;


namespace Projekt_POCO
{
    class Program
    {
        static void Main(string[] args)
        {
            EF4Schematy.Schematy.Zainstaluj();
            // Runs before listing so the listing, opened in a new context, reads the names already
            // saved with the suffix.
            ZmodyfikujProdukt();
            PobierzWszystkieProdukty();
            Console.ReadKey();
        }


        public static void ZmodyfikujProdukt()
        {
            using (MojKontekst kontekst = new MojKontekst())
            {
                //Pobranie wszystkich produktów z bazy danych.
                foreach (POCO_Encje.Produkt p in kontekst.Produkt)
                {
                    // Each run appends the suffix again, so names grow by "-Test" every time the
                    // tool starts; a product named "Pen" becomes "Pen-Test", then "Pen-Test-Test".
                    p.Nazwa = p.Nazwa + "-Test";
                }
                //Metoda zapisuje wszystkie obiekty załadowane do pamięci.
                kontekst.SaveChanges();
            }

        }

        public static void PobierzProduktyZamowienia()
        {
            using (MojKontekst kontekst = new MojKontekst())
            {
                //Ten zapis spowoduje równoczesne ładowanie obiektów Zamowienie ze zbioru Zamowienia, 
                //zatem nie będzie konieczności wykonywania żadnych dodatkowych operacji, by móc korzystać z tego zbioru, gdyż 
                //zostanie on automatycznie załadowany.
                //Więcej na temat technik ładowania danych w Entity Framework można poczytać na stronie:
                //http://msdn.microsoft.com/en-us/library/bb896249(VS.90).aspx#LoadingTechniques
                IEnumerable<Produkt> produkty = kontekst.Produkt.Include("Zamowienia");
                // Enumerating runs one query that brings products with their orders, so the inner
                // loop issues no further query per product.
                foreach (Produkt p in produkty)
                {
                    Console.WriteLine("ID Produktu:{0}, Nazwa Produktu: {1}", p.ID, p.Nazwa);
                    //W tym przypadku nie ma konieczności ładowania zbioru Zamowienia, gdyż był już 
                    //załadowany do pamięci.
                    foreach (Zamowienie u in p.Zamowienia)
                    {
                        Console.WriteLine("\t ID Zamówienia:{0}, Nazwa Zamówienia:{1}",
                                          u.ID, u.Nazwa);
                    }
                }
            }


        }


        public static void PobierzWszystkieProdukty()
        {
            using (MojKontekst kontekst = new MojKontekst())
            {
                // The query runs when enumeration starts, inside the using block; enumerating
                // after the context is disposed would fail.
                IEnumerable<Produkt> produkty = kontekst.Produkt;
                foreach (Produkt p in produkty)
                {
                    Console.WriteLine("ID Produktu:{0}, Nazwa Produktu: {1}", p.ID, p.Nazwa);
                }
            }


        }
    }
}
