namespace POCO_Model
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using POCO_Encje;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class MojKontekst : ObjectContext
    {
        /// <summary>
        /// Initializes a new MojKontekst object using the connection string found in the 'TestowaBazaDanychEntities' section of the application configuration file.
        /// </summary>
        public MojKontekst() : 
                base("name=TestowaBazaDanychEntities", "TestowaBazaDanychEntities")
        {
            // The sets are created once here, in the constructor, so each property returns the
            // same set for the life of this context, and queries and changes through it share one
            // tracker.
            this.m_zamowienia = CreateObjectSet<Zamowienie>();
            this.m_produkt = CreateObjectSet<Produkt>();
        }
        private ObjectSet<Zamowienie> m_zamowienia;
        private ObjectSet<Produkt> m_produkt;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Zamowienie> Zamowienia
        {
            // Returns the cached set; no new set is made per call.
            get
            {
                return m_zamowienia;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Produkt> Produkt
        {
            get
            {
                return m_produkt;
            }
        }
    }
}
