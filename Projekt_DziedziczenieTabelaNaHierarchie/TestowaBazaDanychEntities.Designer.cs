#pragma warning disable 1591

namespace Projekt_DziedziczenieTabelaNaHierarchie
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class TestowaBazaDanychEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new TestowaBazaDanychEntities object using the connection string found in the 'TestowaBazaDanychEntities' section of the application configuration file.
        /// </summary>
        public TestowaBazaDanychEntities()
            : base("name=TestowaBazaDanychEntities", "TestowaBazaDanychEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new TestowaBazaDanychEntities object.
        /// </summary>
        public TestowaBazaDanychEntities(string connectionString)
            : base(connectionString, "TestowaBazaDanychEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new TestowaBazaDanychEntities object.
        /// </summary>
        public TestowaBazaDanychEntities(global::System.Data.EntityClient.EntityConnection connection)
            : base(connection, "TestowaBazaDanychEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        #endregion
    
        #region Partial Methods
    
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Produkt> Produkt
        {
            get
            {
                if ((_Produkt == null))
                {
                    _Produkt = base.CreateObjectSet<Produkt>("Produkt");
                }
                return _Produkt;
            }
        }
        private global::System.Data.Objects.ObjectSet<Produkt> _Produkt;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Produkt EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProdukt(Produkt produkt)
        {
            base.AddObject("Produkt", produkt);
        }

        #endregion

    }

    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Projekt_DziedziczenieTabelaNaHierarchie.ProduktOdziezowy))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Projekt_DziedziczenieTabelaNaHierarchie.ProduktSpozywczy))]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TestowaBazaDanychModel", Name="Produkt")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Produkt : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Produkt object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="nazwa">Initial value of the Nazwa property.</param>
        public static Produkt CreateProdukt(global::System.Int32 id, global::System.String nazwa)
        {
            Produkt produkt = new Produkt();
            produkt.ID = id;
            produkt.Nazwa = nazwa;
            return produkt;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Nazwa
        {
            get
            {
                return _Nazwa;
            }
            set
            {
                OnNazwaChanging(value);
                ReportPropertyChanging("Nazwa");
                _Nazwa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Nazwa");
                OnNazwaChanged();
            }
        }
        private global::System.String _Nazwa;
        partial void OnNazwaChanging(global::System.String value);
        partial void OnNazwaChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TestowaBazaDanychModel", Name="ProduktOdziezowy")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ProduktOdziezowy : global::Projekt_DziedziczenieTabelaNaHierarchie.Produkt
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProduktOdziezowy object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="nazwa">Initial value of the Nazwa property.</param>
        public static ProduktOdziezowy CreateProduktOdziezowy(global::System.Int32 id, global::System.String nazwa)
        {
            ProduktOdziezowy produktOdziezowy = new ProduktOdziezowy();
            produktOdziezowy.ID = id;
            produktOdziezowy.Nazwa = nazwa;
            return produktOdziezowy;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Rozmiar
        {
            get
            {
                return _Rozmiar;
            }
            set
            {
                OnRozmiarChanging(value);
                ReportPropertyChanging("Rozmiar");
                _Rozmiar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rozmiar");
                OnRozmiarChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Rozmiar;
        partial void OnRozmiarChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRozmiarChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TestowaBazaDanychModel", Name="ProduktSpozywczy")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ProduktSpozywczy : global::Projekt_DziedziczenieTabelaNaHierarchie.Produkt
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProduktSpozywczy object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="nazwa">Initial value of the Nazwa property.</param>
        public static ProduktSpozywczy CreateProduktSpozywczy(global::System.Int32 id, global::System.String nazwa)
        {
            ProduktSpozywczy produktSpozywczy = new ProduktSpozywczy();
            produktSpozywczy.ID = id;
            produktSpozywczy.Nazwa = nazwa;
            return produktSpozywczy;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Waga
        {
            get
            {
                return _Waga;
            }
            set
            {
                OnWagaChanging(value);
                ReportPropertyChanging("Waga");
                _Waga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Waga");
                OnWagaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Waga;
        partial void OnWagaChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnWagaChanged();

        #endregion

    }

    #endregion

    
}
#pragma warning restore 1591
