/*
 * Exports through MEF a message sender that shows each message in a blocking Windows Forms message
 * box.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using MEF_Interfejs;

namespace MEF_Wtyczka_MessageBoxSender
{
    [Export(typeof(IMessageSender))]
    [ExportMetadata("CzyUzywaSieci", false)]
    public class MessageBoxSender : IMessageSender
    {
        public bool Send(string message)
        {
            MessageBox.Show(message);
            // Returns true once the user closes the box.
            return true;
        }
    }
}
