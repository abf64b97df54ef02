/*
 * Console entry point that reads every product from the database and prints its name, plus the
 * weight or size for food and clothing items.
 */
using System;

namespace Projekt_DziedziczenieTabelaNaTyp
{
    class Program
    {
        static void Main(string[] args)
        {
            EF4Schematy.Schematy.Zainstaluj();
            PobierzWszystkieProdukty();

            // Waits for a key so the output stays visible before the process exits.
            Console.ReadKey();
        }

        private static void PobierzWszystkieProdukty()
        {
            using (var DB = new TestowaBazaDanychEntities())
            {
                var produkty = DB.Produkt;

                // Enumerating the set runs the query, and each row is materialized as its most
                // derived class, which lets the type tests below match.
                foreach (var p in produkty)
                {
                    // Each subclass is tested first, so only plain Produkt instances reach the
                    // final else.
                    if (p is ProduktSpozywczy)
                    {
                        var ps = p as ProduktSpozywczy;
                        Console.WriteLine("Nazwa={0}, Waga={1}", ps.Nazwa, ps.Waga);
                    }
                    else if (p is ProduktOdziezowy)
                    {
                        var po = p as ProduktOdziezowy;
                        Console.WriteLine("Nazwa={0}, Rozmiar={1}", po.Nazwa, po.Rozmiar);
                    }
                    else
                        Console.WriteLine("Nazwa={0}", p.Nazwa);
                }

            }
        }
    }
}
