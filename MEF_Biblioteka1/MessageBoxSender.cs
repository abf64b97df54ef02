/*
 * Supplies an IMessageSender through MEF composition that displays each message in a message box.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using MEF_Biblioteka0;

namespace MEF_Biblioteka1
{
    [Export(typeof(IMessageSender))]
    public class MessageBoxSender : IMessageSender
    {
        public void Send(string message)
        {
            // Modal, so Send returns only after the user closes the box.
            MessageBox.Show(message);
        }
    }
}
