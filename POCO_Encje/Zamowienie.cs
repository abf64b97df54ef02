/*
 * Plain order record holding an ID, a name and one Produkt reference behind get/set properties.
 */
namespace POCO_Encje
{
    public class Zamowienie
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
        /// Setting this does not add the order to Produkt.Zamowienia.
        /// </summary>
        private Produkt m_produkt;
        public Produkt Produkt
        {
            get { return m_produkt; }
            set { m_produkt = value; }
        }
    }
}
