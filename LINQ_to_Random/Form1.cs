/*
 * Builds a query over ten random doubles when the button is clicked, collects the results and
 * shows them in a message box.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace LINQ_to_Random
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Query<double> generator = new Query<double>(new GeneratorLiczbLosowych<double>(10));

            // Here & gives an And node, so the analyser reads bounds 0.5 and 2.0, and orderby asks
            // for sorting.
            var query = from liczba in generator
                        where liczba > 0.5 & liczba < 2.0
                        orderby liczba
                        select liczba;

            string wynik = "Liczby losowe typu double z zakresu od 0 do 1:" + "\n";
            foreach(double d in query)
            {
                wynik += d.ToString() + "\n";
            }
            MessageBox.Show(wynik);
        }
    }
}
