/*
 * Reads Produkt entities through the Entity Framework context and prints them to the console,
 * either by filtering to one subtype in the query itself or by checking each loaded item's runtime
 * type.
 */
using System;
using System.Data.EntityClient;
using System.Linq;

namespace Projekt_DziedziczenieTabelaNaHierarchie
{
    class Program
    {
        static void Main(string[] args)
        {
            EF4Schematy.Schematy.Zainstaluj();
            PobierzTylkoProduktySpozywcze();
            // Keeps the console open until a key is pressed.
            Console.ReadKey();
        }

        private static void PobierzTylkoProduktySpozywcze()
        {
            using (var ctx = new TestowaBazaDanychEntities())
            {
                // OfType becomes part of the query, so only ProduktSpozywczy rows are loaded; it
                // runs at the foreach, which must stay inside the using.
                var z = (from p in ctx.Produkt.OfType<ProduktSpozywczy>() select p);
                foreach (var item in z)
                {
                    // Waga is nullable, so a missing weight prints as an empty value.
                    Console.WriteLine("Nazwa={0}, Waga={1}", item.Nazwa, item.Waga);
                }
            }
        }

        private static void SprawdzTyp()
        {
            using (TestowaBazaDanychEntities context = new TestowaBazaDanychEntities())
            {
                var produkty = context.Produkt;
                foreach (Produkt item in produkty)
                {
                    // Subtypes are tested first; anything else falls through and prints only its
                    // name.
                    if (item is ProduktSpozywczy)
                    {
                        ProduktSpozywczy z = (item as ProduktSpozywczy);
                        Console.WriteLine("Nazwa={0}, Waga={1}", z.Nazwa, z.Waga);
                    }
                    else if (item is ProduktOdziezowy)
                    {
                        ProduktOdziezowy z = (item as ProduktOdziezowy);
                        Console.WriteLine("Nazwa={0}, Rozmiar={1}", z.Nazwa, z.Rozmiar);
                    }
                    else
                        Console.WriteLine("Nazwa={0}", item.Nazwa);
                }
            }
        }
    }
}
