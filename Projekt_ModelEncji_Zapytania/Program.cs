using System;
using System.Data.Common;
using System.Data.Objects;
using System.Linq;
using System.Threading;

namespace Projekt_ModelEncji_Zapytania
{
    /// <summary>
    /// Each static method opens its own context in a using block, so entities tracked in one method
    /// are never shared with another and are released when the block ends; the data-changing
    /// methods work as chains that share literal names and numbers.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Zainstaluj runs before the first context is created, then the stored-function demo runs,
        /// and ReadKey holds the console window open until a key is pressed.
        /// </summary>
        static void Main(string[] args)
        {
            EF4Schematy.Schematy.Zainstaluj();
            PobieranieDanychPrzezProcedure();//Pobranie danych używając wbudowanej funkcji bazy danych
            Console.ReadKey();
        }       

        static void PobieranieDanychPrzezProcedure()
        {
            // The ObjectResult returned by PobierzNProduktow can be enumerated only once and reads
            // through this context, so the whole loop has to stay inside the using block.
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // The value 10 is wrapped as the parameter named n and sent to the function
                // import; every returned row is materialized as a Product entity.
                var produkty = context.PobierzNProduktow(10);
                // The counter starts at 1 and is incremented after printing, so the first product
                // is shown as 1; the two PierwszeZapytanie methods start at 0 and increment first,
                // which gives the same numbering.
                int i = 1;
                foreach (var produkt in produkty)
                {
                    Console.WriteLine("{0}: Nazwa Produktu = {1}", i, produkt.Name);
                    i++;
                }
            }
        }

        static void UsunPodkategorieProduktu()
        {
            
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // This name is the one ModyfikujPodkategorieProduktu produces, so the chain is
                // Dodaj, then Modyfikuj, then Usun; if nothing matches, the loop is empty and
                // SaveChanges has nothing to send.
                var productSubcategory = from p in context.ProductSubcategory
                            where p.Name.Equals("Testowa podkategoria produktu - modyfikacja")//Metoda Equals może być problematyczna jeżeli chodzi o wielkość liter!
                            select p;
                foreach (var ps in productSubcategory)
                {
                    
                    // DeleteObject only marks the entity as Deleted in the context; the DELETE
                    // statements for all matched rows go to the database together in the
                    // SaveChanges call below.
                    context.DeleteObject(ps);
                }
                context.SaveChanges();
            }
        }

        static void ModyfikujPodkategorieProduktu()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // This matches the name written by DodajPodkategorieProduktu; after one run no row
                // has this exact name any more, so a second run finds nothing.
                var productSubcategory = from p in context.ProductSubcategory
                            where p.Name.Equals("Testowa podkategoria produktu")//Metoda Equals może być problematyczna jeżeli chodzi o wielkość liter!
                            select p;
                foreach (var ps in productSubcategory)
                {
                    // The tracked entity records the change, and SaveChanges turns it into an
                    // UPDATE, for example "Testowa podkategoria produktu" becomes "Testowa
                    // podkategoria produktu - modyfikacja".
                    ps.Name += " - modyfikacja";
                }
                context.SaveChanges();
            }
        }

        static void DodajPodkategorieProduktu()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // Each call inserts another row with the same name; the rename and delete methods
                // loop over every match, so duplicates are handled as a group.
                var productSubcategory = new ProductSubcategory();
                productSubcategory.Name = "Testowa podkategoria produktu";
                // A category with ID 1 must exist in the database, or the insert fails when
                // SaveChanges runs.
                productSubcategory.ProductCategoryID = 1; //Przypisuję id kategorii bez przypisywana całego obiektu.
                // The object enters the ProductSubcategory set in the Added state, and only
                // SaveChanges writes it.
                context.AddToProductSubcategory(productSubcategory);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Załadowanie obiektu Product przez ładowanie leniwe właśnościami nawigacyjnymi.
        /// </summary>
        static void OdwolanieDoObiektowWRelacjiLeniweLadowanie()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // The constructor turns lazy loading off, so it is turned back on here for this
                // context only; each access to productModel.Product then triggers its own query
                // for that model's products.
                context.ContextOptions.LazyLoadingEnabled = true;
                var productModels = context.ProductModel;
                foreach (var productModel in productModels)
                {
                    Console.WriteLine("Nazwa modelu:{0}, Liczba produktów w relacji:{1}", productModel.Name, productModel.Product.Count());
                }
            }
        }

        static void OdwolanieDoObiektowWRelacji()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // Lazy loading stays off here, as set by the constructor, so the Product
                // collection stays empty until it is loaded explicitly.
                var productModels = context.ProductModel;
                foreach (var productModel in productModels)
                {
                    // The IsLoaded check avoids querying again for a collection already filled;
                    // without Load, Count would report 0 for every model.
                    if(!productModel.Product.IsLoaded)
                        productModel.Product.Load();
                    Console.WriteLine("Nazwa modelu:{0}, Liczba produktów w relacji:{1}", productModel.Name, productModel.Product.Count());
                }
            }
        }

        static void UsuwanieObiektuEncji()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // This looks for the name given by ModyfikacjaObiektuEncji, so the chain is
                // TworzenieNowegoObiektuEncji, then ModyfikacjaObiektuEncji, then this method.
                var products = from p in context.Product
                               where p.Name.Equals("ZmienionyProduktTestowy")//Metoda Equals może być problematyczna jeżeli chodzi o wielkość liter!
                               select p;
                // FirstOrDefault returns null when no row matches, and the check below then skips
                // both the delete and SaveChanges; only the first match is deleted even if several
                // exist.
                Product product = products.FirstOrDefault();
                if (product != null)
                {
                    context.DeleteObject(product);
                    context.SaveChanges();
                }
            }
        }

        static void ModyfikacjaObiektuEncji()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // This matches the name set by TworzenieNowegoObiektuEncji; only the first
                // matching product is renamed.
                var products = from p in context.Product
                               where p.Name.Equals("TestProduct")//Metoda Equals może być problematyczna jeżeli chodzi o wielkość liter!
                               select p;
                Product product = products.FirstOrDefault();
                if (product != null)
                {
                    product.Name = "ZmienionyProduktTestowy";
                    context.SaveChanges();
                }
            }
        }

        static void TestTworzeniaNowegoObiektu()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // AR5382 is the ProductNumber given to the product created in
                // TworzenieNowegoObiektuEncji, so this lists that product once it exists.
                var products = from p in context.Product
                               where p.ProductNumber.Equals("AR5382")//Metoda Equals może być problematyczna jeżeli chodzi o wielkość liter!
                               select p;
                foreach (Product product in products)
                {
                    Console.WriteLine("Nazwa produktu: {0}, Numer produktu:{1}", product.Name, product.ProductNumber);
                }
            }
        }

        static void TworzenieNowegoObiektuEncji()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // CreateProduct takes the required properties in the order shown; rowguid gets a
                // new Guid on each run, and both dates read the local clock when their argument is
                // evaluated.
                Product product = Product.CreateProduct(10000, //ProductID 
                                                        "TestProduct", //Name
                                                        "AR5382", //ProductNumber 
                                                        false, //MakeFlag
                                                        false, //FinishedFlag
                                                        1000, //SafetyStockLevel
                                                        750, //ReorderPoint
                                                        0, //StandardCost
                                                        0, //ListPrice
                                                        1, //DaysToManufacture
                                                        DateTime.Now, //SellStartDate
                                                        System.Guid.NewGuid(), //rowguid
                                                        DateTime.Now); //ModifiedDate 
                // The product is only queued in the Added state here; the INSERT is sent by
                // SaveChanges, and if that throws, the context is disposed and nothing stays
                // tracked.
                context.AddToProduct(product);
                context.SaveChanges();                           
            }
        }

        static void ProsteZapytanieRownolegleTestWatkow()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // AsParallel moves the rest of the query into PLINQ: all products are read from
                // the database, then the projection runs in memory on worker threads, and each row
                // is tagged with the id of the thread that handled it. Grouping by that id shows
                // how the rows were split, so the counts can change from run to run.
                var query = from p in context.Product.AsParallel()
                            select new { Produkt = p, WatekID = Thread.CurrentThread.ManagedThreadId } into v
                            group v by v.WatekID into g
                            select new { Klucz = g.Key, ProduktWatek = g };
                foreach (var v in query)
                {
                    // Count() walks the group once, and the inner loop walks it again to print the
                    // names.
                    Console.WriteLine("ID Wątku:{0}, Ilość Produktów:{1}", v.Klucz, v.ProduktWatek.Count());
                    foreach (var g in v.ProduktWatek)
                    {
                        Console.WriteLine("\tNazwa Produktu:{0}", g.Produkt.Name);
                    }
                }
            }
        }

        static void ProsteZapytanieRownolegle()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                var query = from p in context.Product.AsParallel() select p;
                // ForAll runs the action on worker threads with no merge step, so the order of
                // names can differ between runs.
                query.ForAll(p => Console.WriteLine(p.Name));
            }
        }


        static void UzycieOperatoraOrderbyEntitySQL()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // VALUE makes the query return whole Product entities instead of rows, and the set
                // is qualified by the container name; the sorting is done by the database.
                var queryString = @"SELECT VALUE p
                                    FROM AdventureWorksEntities.Product as p 
                                    ORDER BY p.Name DESC";
                var query = context.CreateQuery<Product>(queryString);
                foreach (var product in query)
                {
                    Console.WriteLine("Produkt:" + product.Name);
                }
            }
        }

        static void UzycieOperatoraOrderby()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // This is the LINQ form of the Entity SQL query above, and it is also sent to the
                // database as a descending sort on Name.
                var products = from p in context.Product
                               orderby p.Name descending
                               select p;
                foreach (var product in products)
                {
                    Console.WriteLine("Produkt:" + product.Name);
                }
            }
        }

        static void UzycieWłaściwościNawigacyjnychEntitySQL()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {

                // p.ProductModel.Name follows the navigation property inside the query, so the
                // related model is joined on the database side; without VALUE, each result is a
                // DbDataRecord whose columns carry the AS aliases.
                var queryString = @"SELECT p.Name AS Produkt, p.ProductModel.Name AS Model
                                   FROM AdventureWorksEntities.Product as p
                                    WHERE p.ProductModel.Name = 'Classic Vest'";
                var query = context.CreateQuery<DbDataRecord>(queryString);
                foreach (DbDataRecord record in query)
                {
                    // The columns are read by the aliases Produkt and Model, so renaming an alias
                    // in the query string requires the same change here.
                    Console.WriteLine("Produkt:{0}, Model:{1}", record["Produkt"], record["Model"]);
                }
            }
        }

        static void UzycieWłaściwościNawigacyjnych()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                var products = context.Product;
                // The navigation properties in the projection are translated into the query
                // itself, so they work with lazy loading off; where a relation is empty, the
                // projected name comes back null.
                var query = from p in products
                            select new { Produkt = p.Name, Model = p.ProductModel.Name, Kategoria = p.ProductSubcategory.Name };
                foreach (var q in query)
                {
                    Console.WriteLine("Produkt:{0}, Model:{1}, Kategoria:{2}", q.Produkt, q.Model, q.Kategoria);
                }                
            }
        }


        static void UzycieOperatoraGroupByEntitySQL()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {

                // Count(p.Name) counts non-null names per colour, and HAVING removes the group
                // whose colour is null after the grouping is done.
                var queryString = @"SELECT p.Color AS Kolor, Count(p.Name) AS Ilosc
                                   FROM AdventureWorksEntities.Product AS p
                                    GROUP BY p.Color
                                     HAVING p.Color IS NOT NULL";
                var query = context.CreateQuery<DbDataRecord>(queryString);
                foreach (DbDataRecord record in query)
                {
                    Console.WriteLine("Kolor:{0}, Ilosc:{1}", record["Kolor"], record["Ilosc"]);
                }
            }

            
        }

        static void UzycieOperatoraGroupBy()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // The where clause on c.Key drops the null-colour group, the counterpart of HAVING
                // in the Entity SQL version.
                var products = (from p in context.Product
                                group p by p.Color into c
                                where c.Key != null
                                select c);
                // This query builds on the previous one without running it, so both are executed
                // as a single database query when the loop enumerates it.
                var query = from c in products
                            select new { Kolor = c.Key, Ilosc = c.Count() };
                foreach (var q in query)
                {
                    Console.WriteLine("Kolor:{0}, Ilosc:{1}", q.Kolor, q.Ilosc);
                }
                
            }
        }

        static void UzycieOperatoraSelectEntitySQL()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {

                // Without VALUE, each result is a DbDataRecord whose columns are read by the
                // aliases Nazwa and Kolor.
                var queryString = @"SELECT p.Name AS Nazwa, p.Color AS Kolor
                                   FROM AdventureWorksEntities.Product AS p ";
                var query = context.CreateQuery<DbDataRecord>(queryString);
                foreach (DbDataRecord record in query)
                {
                    Console.WriteLine("Nazwa:{0}, Kolor:{1}", record["Nazwa"], record["Kolor"]);
                }
            }
        }

        static void UzycieOperatoraSelect()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                var products = context.Product;
                // The anonymous projection fetches only Name and Color, not whole entities, and
                // nothing is tracked by the context.
                var query = from p in products
                            select new { Nazwa = p.Name, Kolor = p.Color };
                foreach (var q in query)
                {
                    Console.WriteLine("Nazwa:{0}, Kolor:{1}", q.Nazwa, q.Kolor);
                }                
            }
        }

        static void UzycieOperatoraWhereEntitySQL()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
              
                // The comparison with the literal 'Black' is evaluated in the database, where the
                // collation decides how letter case is handled.
                var queryString = @"SELECT VALUE p
                                   FROM AdventureWorksEntities.Product AS p
                                    WHERE p.Color = 'Black' ";
                var query = context.CreateQuery<Product>(queryString);
                foreach (var product in query)
                {
                    Console.WriteLine("Nazwa:{0}, Kolor:{1}", product.Name, product.Color);
                }
            }
        }

        static void UzycieOperatoraWhere()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                var products = from p in context.Product
                               where p.Color.Equals("Black")//Metoda Equals może być problematyczna jeżeli chodzi o wielkość liter!
                               select p; //select reguruje jeżeli i tylko jeżeli nie dołącza żadne inne operatory po słowie select (Projekcja)
                foreach (var product in products)
                {
                    Console.WriteLine("Nazwa:{0}, Kolor:{1}", product.Name, product.Color);
                }
            }
        }


        static void PierwszeZapytanieEntitySQL()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
              
                // Each returned Product is counted as it is read, so an empty set prints only the
                // final line with 0.
                var queryString = @"SELECT VALUE p
                                   FROM AdventureWorksEntities.Product AS p";
                var query = context.CreateQuery<Product>(queryString);
                int i = 0;
                foreach (var product in query)
                {
                    i++;
                    Console.WriteLine("Numer = {0}, Nazwa = {1}", i, product.Name);
                }
                Console.WriteLine("Znaleziono {0} produktów", i);            
            }
        }

        static void PierwszeZapytanieLinq2Ent()
        {
            using (AdventureWorksEntities context = new AdventureWorksEntities())
            {
                // Enumerating the ObjectSet directly runs one query for every product and
                // materializes each row as a tracked entity.
                var products = context.Product;
                int i = 0;
                foreach (var product in products)
                {
                    i++;
                    Console.WriteLine("Numer = {0}, Nazwa = {1}", i, product.Name);
                }
                Console.WriteLine("Znaleziono {0} produktów", i);
            }
        }
    }

    /// <summary>
    /// The context connects through the named connection string AdventureWorksEntities and uses the
    /// default container of the same name, which the Entity SQL strings refer to; all three
    /// constructors turn lazy loading off.
    /// </summary>
    public class AdventureWorksEntities : ObjectContext
    {
        public AdventureWorksEntities()
            : base("name=AdventureWorksEntities", "AdventureWorksEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false; //Oznacza, że leniwe ładowanie jest wyłączone.
        }

        /// <summary>
        /// Here the caller supplies the connection string, and it replaces only the named entry
        /// used by the parameterless constructor.
        /// </summary>
        public AdventureWorksEntities(string connectionString)
            : base(connectionString, "AdventureWorksEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false; //Oznacza, że leniwe ładowanie jest wyłączone.
        }

        public AdventureWorksEntities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "AdventureWorksEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = false; //Oznacza, że leniwe ładowanie jest wyłączone.
        }

        public ObjectSet<Product> Product
        {
            get
            {
                // The ObjectSet is created on first access and cached in the field, so later reads
                // on the same context return the same instance.
                if ((this._Product == null))
                {
                    this._Product = base.CreateObjectSet<Product>("Product");
                }
                return this._Product;
            }
        }
        private ObjectSet<Product> _Product;

        public ObjectSet<ProductModel> ProductModel
        {
            get
            {
                if ((this._ProductModel == null))
                {
                    // The string passed must match the entity set name in the model, or creating
                    // the set fails.
                    this._ProductModel = base.CreateObjectSet<ProductModel>("ProductModel");
                }
                return this._ProductModel;
            }
        }
        private ObjectSet<ProductModel> _ProductModel;

        public ObjectSet<ProductSubcategory> ProductSubcategory
        {
            get
            {
                if ((this._ProductSubcategory == null))
                {
                    this._ProductSubcategory = base.CreateObjectSet<ProductSubcategory>("ProductSubcategory");
                }
                return this._ProductSubcategory;
            }
        }
        private ObjectSet<ProductSubcategory> _ProductSubcategory;

        public void AddToProduct(Product product)
        {
            // The set name passed to AddObject must match the one used by the Product property, so
            // new entities land in the same set that queries read.
            base.AddObject("Product", product);
        }

        public void AddToProductModel(ProductModel productModel)
        {
            base.AddObject("ProductModel", productModel);
        }

        public void AddToProductSubcategory(ProductSubcategory productSubcategory)
        {
            base.AddObject("ProductSubcategory", productSubcategory);
        }

        /// <summary>
        /// Wraps the PobierzNProduktow function import and returns Product entities tracked under
        /// the context's default merge option.
        /// </summary>
        public System.Data.Objects.ObjectResult<Product> PobierzNProduktow(Nullable<int> n)
        {
            System.Data.Objects.ObjectParameter nParameter;
            // A value for n is sent as the parameter named n; a null n still needs a typed
            // parameter, so typeof(int) gives one with a type but no value, which is passed as a
            // database null.
            if ((n.HasValue == true))
            {
                nParameter = new System.Data.Objects.ObjectParameter("n", n);
            }
            else
            {
                nParameter = new System.Data.Objects.ObjectParameter("n", typeof(int));
            }
            return base.ExecuteFunction<Product>("PobierzNProduktow", nParameter);
        }

        /// <summary>
        /// This overload adds a MergeOption, so the caller decides how the returned products
        /// combine with entities already tracked, for example MergeOption.NoTracking to skip
        /// tracking.
        /// </summary>
        public System.Data.Objects.ObjectResult<Product> PobierzNProduktow(Nullable<int> n, System.Data.Objects.MergeOption mergeOption)
        {
            System.Data.Objects.ObjectParameter nParameter;
            if ((n.HasValue == true))
            {
                nParameter = new System.Data.Objects.ObjectParameter("n", n);
            }
            else
            {
                nParameter = new System.Data.Objects.ObjectParameter("n", typeof(int));
            }
            return base.ExecuteFunction<Product>("PobierzNProduktow", mergeOption, nParameter);
        }
    }
}
