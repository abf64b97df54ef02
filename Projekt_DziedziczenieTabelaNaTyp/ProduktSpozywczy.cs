/*
 * Defines the food product entity, which inherits ID and Nazwa from Produkt and adds an integer
 * weight. Its factory sets all three values through the property setters, so creation goes through
 * the same notification path as later edits.
 */
namespace Projekt_DziedziczenieTabelaNaTyp
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityType(NamespaceName="TestowaBazaDanychModel", Name="ProduktSpozywczy")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class ProduktSpozywczy : Produkt
    {
        #region Metody fabryki
    
        /// <summary>
        /// Utwórz nowy obiekt ProduktSpozywczy.
        /// </summary>
        /// <param name="id">Początkowa wartość właściwości ID.</param>
        /// <param name="nazwa">Początkowa wartość właściwości Nazwa.</param>
        /// <param name="waga">Początkowa wartość właściwości Waga.</param>
        public static ProduktSpozywczy CreateProduktSpozywczy(global::System.Int32 id, global::System.String nazwa, global::System.Int32 waga)
        {
            // A null nazwa makes the Nazwa setter throw before Waga is assigned.
            ProduktSpozywczy produktSpozywczy = new ProduktSpozywczy();
            produktSpozywczy.ID = id;
            produktSpozywczy.Nazwa = nazwa;
            produktSpozywczy.Waga = waga;
            return produktSpozywczy;
        }

        #endregion
        #region Proste właściwości
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Waga
        {
            get
            {
                return _Waga;
            }
            set
            {
                // The before-hook runs while _Waga still holds the old value, so an implementation
                // can compare the old and new weights. Notifications fire even when the weight is
                // unchanged.
                OnWagaChanging(value);
                ReportPropertyChanging("Waga");
                _Waga = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Waga");
                OnWagaChanged();
            }
        }
        private global::System.Int32 _Waga;
        partial void OnWagaChanging(global::System.Int32 value);
        partial void OnWagaChanged();

        #endregion

    }
}
