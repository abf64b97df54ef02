/*
 * Defines the base product entity of an Entity Framework model: an integer key and a required
 * name, with each change reported to the EntityObject base so the context can track edits. The
 * clothing and food product classes extend it. The KnownType attributes let data-contract
 * serialization carry either subclass wherever a Produkt is declared. Instances come from the
 * CreateProdukt factory or from queries over the context's Produkt set.
 */
namespace Projekt_DziedziczenieTabelaNaTyp
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityType(NamespaceName="TestowaBazaDanychModel", Name="Produkt")]
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(ProduktSpozywczy))]
    [KnownType(typeof(ProduktOdziezowy))]
    public partial class Produkt : EntityObject
    {
        #region Metody fabryki
    
        /// <summary>
        /// Utwórz nowy obiekt Produkt.
        /// </summary>
        /// <param name="id">Początkowa wartość właściwości ID.</param>
        /// <param name="nazwa">Początkowa wartość właściwości Nazwa.</param>
        public static Produkt CreateProdukt(global::System.Int32 id, global::System.String nazwa)
        {
            // Assigning through the properties rather than the fields makes the factory run the
            // same hooks and validation as any later edit.
            Produkt produkt = new Produkt();
            produkt.ID = id;
            produkt.Nazwa = nazwa;
            return produkt;
        }

        #endregion
        #region Proste właściwości
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // An unchanged key returns early, so setting ID from 5 to 5 raises no
                // notifications.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // The false argument marks the value as non-nullable, so a null name is rejected
                // here. Unlike ID, there is no equality check, so an identical string still raises
                // notifications.
                _Nazwa = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Nazwa");
                OnNazwaChanged();
            }
        }
        private global::System.String _Nazwa;
        partial void OnNazwaChanging(global::System.String value);
        partial void OnNazwaChanged();

        #endregion

    }
}
