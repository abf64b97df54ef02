using System;
using System.IO;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using MEF_Biblioteka0;

namespace PrzykladMEF
{
    /// <summary>
    /// Gospodarz wtyczek MEF_Biblioteka1 i MEF_Biblioteka2: składa biblioteki z folderu Biblioteki
    /// obok pliku exe i wysyła wiadomość przez każdą z nich.
    /// </summary>
    class Program
    {
        [ImportMany(typeof(IMessageSender))]
        public IMessageSender[] Nadawcy { get; set; }

        [STAThread]
        static void Main(string[] args)
        {
            string wiadomosc = args.Length > 0 ? args[0] : "<b>Treść wiadomości</b>";
            var program = new Program();
            new CompositionContainer(new DirectoryCatalog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Biblioteki"))).ComposeParts(program);
            foreach (IMessageSender nadawca in program.Nadawcy)
            {
                nadawca.Send(wiadomosc);
                Console.WriteLine("Wysłano przez " + nadawca.GetType().FullName);
            }
        }
    }
}
