/*
 * Plain product record: an ID, a name and the orders linked to it, each kept in a backing field
 * behind a get/set property.
 */
using System.Collections.Generic;

namespace POCO_Encje
{
    public class Produkt
    {
        private int m_id;
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_nazwa;
        public string Nazwa
        {
            get { return m_nazwa; }
            set { m_nazwa = value; }
        }

        /// <summary>
        /// Stays null until a collection is assigned.
        /// </summary>
        private ICollection<Zamowienie> m_zamowienia;
        public ICollection<Zamowienie>Zamowienia
        {
            get { return m_zamowienia; }
            set { m_zamowienia = value; }
        }
    }
}
