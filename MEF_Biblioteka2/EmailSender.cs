/*
 * Exports an IMessageSender through MEF that delivers each message as an HTML email over SMTP.
 * Send hands the text to WyslijEmail with a fixed recipient and subject. WyslijEmail builds a
 * client from the static server and port settings, authenticates with the constant login and sends
 * synchronously.
 */
using System.ComponentModel.Composition;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using MEF_Biblioteka0;

namespace MEF_Biblioteka2
{
    /// <summary>
    /// MEF composition finds this class by the IMessageSender contract, so importers get it without
    /// referencing EmailSender directly.
    /// </summary>
    [Export(typeof(IMessageSender))]
    public class EmailSender : IMessageSender
    {
        #region Konfiguracja wysylki listow email
        public const bool wysylanieListowEmailAktywne = true;

        // adres serwera SMTP (appSettings "serwerSMTP" programu, domyślnie smtp.wp.pl)
        public static readonly string serwerSMTP = ConfigurationManager.AppSettings["serwerSMTP"] ?? "smtp.wp.pl";

        // port serwera SMTP, zwykle 25 (appSettings "portSMTP" programu)
        public static readonly int portSMTP = int.Parse(ConfigurationManager.AppSettings["portSMTP"] ?? "25");

        // adres nadawcy
        public const string adresNadawcy = "nadawca@poczta.example";

        // login do poczty wychodzacej
        public const string loginPocztyWychodzacej = "uzytkownik";

        // haslo do poczty wychodzacej
        public const string hasloPocztyWychodzacej = "<SMTP_PASSWORD>";
        #endregion

        #region Obsluga poczty
        /// <summary>
        /// A null adresEmailDW skips the carbon copy.
        /// </summary>
        private static void WyslijEmail(string adresEmail, string adresEmailDW, string subject, string body)
        {
            // First use of the static fields runs their initializers, so a non-numeric portSMTP
            // setting throws here. Both using blocks dispose the client and message even when
            // sending fails.
            using (SmtpClient klientSMTP = new SmtpClient(serwerSMTP, portSMTP))
            using (MailMessage wiadomoscEmail = new MailMessage(adresNadawcy, adresEmail))
            {
                klientSMTP.Credentials = new NetworkCredential(loginPocztyWychodzacej, hasloPocztyWychodzacej);
                if (adresEmailDW != null)
                    wiadomoscEmail.CC.Add(adresEmailDW);
                wiadomoscEmail.Subject = subject;
                // Because the body is HTML, any markup in the text is rendered rather than shown
                // literally.
                wiadomoscEmail.IsBodyHtml = true;
                wiadomoscEmail.Body = body;
                klientSMTP.Send(wiadomoscEmail);
            }
        }
        #endregion

        /// <summary>
        /// Every call goes to the same recipient under the subject "Test MEF".
        /// </summary>
        public void Send(string message)
        {
            WyslijEmail("odbiorca@poczta.example", null, "Test MEF", message);
        }
    }
}
