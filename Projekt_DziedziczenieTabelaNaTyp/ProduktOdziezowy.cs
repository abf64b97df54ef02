/*
 * Defines the clothing product entity, which inherits ID and Nazwa from Produkt and adds an
 * integer size. Its factory fills all three values through the property setters. The size setter
 * reports changes to the base change tracker in the same order the inherited properties use.
 */
namespace Projekt_DziedziczenieTabelaNaTyp
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityType(NamespaceName="TestowaBazaDanychModel", Name="ProduktOdziezowy")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class ProduktOdziezowy : Produkt
    {
        #region Metody fabryki
    
        /// <summary>
        /// Utwórz nowy obiekt ProduktOdziezowy.
        /// </summary>
        /// <param name="id">Początkowa wartość właściwości ID.</param>
        /// <param name="nazwa">Początkowa wartość właściwości Nazwa.</param>
        /// <param name="rozmiar">Początkowa wartość właściwości Rozmiar.</param>
        public static ProduktOdziezowy CreateProduktOdziezowy(global::System.Int32 id, global::System.String nazwa, global::System.Int32 rozmiar)
        {
            // The inherited setters run before Rozmiar is set, so a null nazwa throws at the Nazwa
            // assignment and Rozmiar is never assigned.
            ProduktOdziezowy produktOdziezowy = new ProduktOdziezowy();
            produktOdziezowy.ID = id;
            produktOdziezowy.Nazwa = nazwa;
            produktOdziezowy.Rozmiar = rozmiar;
            return produktOdziezowy;
        }

        #endregion
        #region Proste właściwości
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Rozmiar
        {
            get
            {
                return _Rozmiar;
            }
            set
            {
                // No equality check comes first: each assignment, even of the current size, calls
                // the before-hook, reports the change, stores the value and calls the after-hook.
                OnRozmiarChanging(value);
                ReportPropertyChanging("Rozmiar");
                _Rozmiar = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rozmiar");
                OnRozmiarChanged();
            }
        }
        private global::System.Int32 _Rozmiar;
        partial void OnRozmiarChanging(global::System.Int32 value);
        partial void OnRozmiarChanged();

        #endregion

    }
}
