/*
 * Loads plugin parts from the Wtyczki folder, lists them in a message box, and fills
 * MessageSenders through MEF composition. Run then sends a fixed message through each sender not
 * marked as using the network. Compose must run first, or Run reports that no plugin exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;
using MEF_Interfejs;

namespace MEF_gospodarz
{
    class MefGospodarz
    {
        /// <summary>
        /// Each Lazy entry delays creating its sender until Value is read. The entry's metadata is
        /// exposed as a string-keyed dictionary.
        /// </summary>
        [ImportMany(typeof(IMessageSender))]
        public Lazy<IMessageSender, IDictionary<string, Object>>[] MessageSenders { get; set; }

        public void Compose()
        {
            AggregateCatalog catalog = new AggregateCatalog();
            // The relative path resolves against the process's current working directory.
            catalog.Catalogs.Add(new DirectoryCatalog(@".\Wtyczki"));
            // Composition happens only when parts are found. With no parts, MessageSenders stays
            // null.
            if (catalog.Parts.Count() > 0)
            {
                string str = "Znalezione wtyczki:\n";
                foreach (var part in catalog.Parts)
                    str += part.ToString() + "\n";
                MessageBox.Show(str);

                CompositionContainer container = new CompositionContainer(catalog);
                container.ComposeParts(this);
            }
        }

        public void Run()
        {
            if (MessageSenders != null && MessageSenders.Count() > 0)
                foreach (var v in MessageSenders)
                {
                    // This cast throws if the key is missing or its value isn't a bool. Senders
                    // flagged as using the network are skipped.
                    if ((bool)v.Metadata["CzyUzywaSieci"])
                        continue;
                    // Reading Value creates the sender instance on first access.
                    if (!v.Value.Send("Treść wiadomości" ))
                        MessageBox.Show("Nie udało się dostarczyć wiadomości");
                }
                else
                    MessageBox.Show("Brak wtyczki pozwalającej na dostarczenie wiadomości");


        }
    }
}
