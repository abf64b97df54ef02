/*
 * Defines the object context for the model: it opens the connection, exposes the product entity
 * set and queues new products for insertion. Every constructor enables lazy loading before calling
 * the OnContextCreated hook, so a partial implementation sees the finished options.
 */
namespace Projekt_DziedziczenieTabelaNaTyp
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public partial class TestowaBazaDanychEntities : ObjectContext
    {
        #region Konstruktory

        /// <summary>
        /// The name= form looks up a connection string of that name in the application
        /// configuration; the second argument is the default container name.
        /// </summary>
        public TestowaBazaDanychEntities()
            : base("name=TestowaBazaDanychEntities", "TestowaBazaDanychEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        public TestowaBazaDanychEntities(string connectionString)
            : base(connectionString, "TestowaBazaDanychEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        public TestowaBazaDanychEntities(EntityConnection connection)
            : base(connection, "TestowaBazaDanychEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Metody częściowe

        partial void OnContextCreated();

        #endregion

        #region Właściwości ObjectSet

        public ObjectSet<Produkt> Produkt
        {
            get
            {
                // The set is created on first access and cached for the life of the context.
                if ((_Produkt == null))
                {
                    _Produkt = base.CreateObjectSet<Produkt>("Produkt");
                }
                return _Produkt;
            }
        }
        private ObjectSet<Produkt> _Produkt;

        #endregion
        #region wynikowe metody kompozycji

        public void AddToProdukt(Produkt produkt)
        {
            // A subclass instance may be passed because the set is typed as Produkt; it is
            // inserted on the next SaveChanges.
            base.AddObject("Produkt", produkt);
        }

        #endregion

    }
}
