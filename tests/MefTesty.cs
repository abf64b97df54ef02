/*
 * Runs the MEF host and the MEF library sample through Uruchomienie.WDomenie and checks the
 * messages it returns. Some tests run a copy of the host in a temporary folder, with an empty
 * Wtyczki folder or with a plugin compiled during the test. The last test also starts a local SMTP
 * debugging server and reads what it printed.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace Testy
{
    [Collection("Okna")]
    public class MefTesty : IDisposable
    {
        static readonly string Gospodarz = Pomocnik.Exe("MEF_gospodarz");
        readonly string katalog = Path.Combine(Path.GetTempPath(), "mef-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(katalog))
                Directory.Delete(katalog, true);
        }

        /// <summary>Kopia gospodarza z własnym (pustym) folderem Wtyczki.</summary>
        string KopiaGospodarza()
        {
            Directory.CreateDirectory(Path.Combine(katalog, "Wtyczki"));
            // Only these three files are copied, so the copy's Wtyczki stays empty; any new file
            // the host needs at run time must be added to this list.
            foreach (string plik in new[] { "MEF_gospodarz.exe", "MEF_gospodarz.exe.config", "MEF_Interfejs.dll" })
                File.Copy(Path.Combine(Path.GetDirectoryName(Gospodarz), plik), Path.Combine(katalog, plik));
            return Path.Combine(katalog, "MEF_gospodarz.exe");
        }

        [Fact]
        public void Gospodarz_WysylaPrzezWtyczkeZFolderuWtyczki()
        {
            // The built host at its own location finds the MessageBoxSender plugin, giving the
            // plugin list and then the sent message.
            string[] komunikaty = Uruchomienie.WDomenie(Gospodarz);
            Assert.Equal(2, komunikaty.Length);
            Assert.StartsWith("Znalezione wtyczki:\nMEF_Wtyczka_MessageBoxSender.MessageBoxSender", komunikaty[0]);
            Assert.Equal("Treść wiadomości", komunikaty[1]);
        }

        [Fact]
        public void Gospodarz_PustyFolderWtyczki()
        {
            Assert.Equal(new[] { "Brak wtyczki pozwalającej na dostarczenie wiadomości" }, Uruchomienie.WDomenie(KopiaGospodarza()));
        }

        [Fact]
        public void Gospodarz_PomijaWtyczkeUzywajacaSieci()
        {
            string exe = KopiaGospodarza();
            var parametry = new CompilerParameters(new[] { Path.Combine(katalog, "MEF_Interfejs.dll"), "System.ComponentModel.Composition.dll", "System.Windows.Forms.dll" },
                Path.Combine(katalog, "Wtyczki", "Siec.dll"));
            // The compiled plugin exports IMessageSender with CzyUzywaSieci set to true. The
            // single expected message, which lists it and nothing more, means the host found it
            // but did not send through it.
            CompilerResults wynik = new CSharpCodeProvider().CompileAssemblyFromSource(parametry,
                "[System.ComponentModel.Composition.Export(typeof(MEF_Interfejs.IMessageSender))]\n" +
                "[System.ComponentModel.Composition.ExportMetadata(\"CzyUzywaSieci\", true)]\n" +
                "public class Siec : MEF_Interfejs.IMessageSender { public bool Send(string m) { System.Windows.Forms.MessageBox.Show(\"sieć: \" + m); return true; } }");
            Assert.Empty(wynik.Errors);

            string[] komunikaty = Uruchomienie.WDomenie(exe);
            Assert.Equal("Znalezione wtyczki:\nSiec\n", Assert.Single(komunikaty));
        }

        [Fact]
        public void Biblioteki_MessageBoxIEmailHtmlDoLokalnegoSerweraSmtp()
        {
            // Needs python3 at /usr/bin with the aiosmtpd module; the Debugging handler prints
            // each received mail to standard output.
            var psi = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Debugging")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process serwer = Process.Start(psi))
            {
                // Reading starts before the program runs so the server's output cannot fill the
                // pipe; Kill ends the stream, and then Result completes.
                var wypisane = serwer.StandardOutput.ReadToEndAsync();
                // A fixed pause gives the server time to start listening, since nothing checks
                // that it is ready.
                System.Threading.Thread.Sleep(1500);
                try
                {
                    string[] komunikaty = Uruchomienie.WDomenie(Pomocnik.Exe("Przyklady/MEF_Biblioteka", "PrzykladMEF"), "<b>Wiadomosc MEF</b>");
                    Assert.Equal(new[] { "<b>Wiadomosc MEF</b>" }, komunikaty);
                }
                finally
                {
                    // This pause lets the server print the mail before it is killed.
                    System.Threading.Thread.Sleep(500);
                    serwer.Kill();
                }
                string list = wypisane.Result;
                Assert.Contains("Subject: Test MEF", list);
                Assert.Contains("odbiorca@poczta.example", list);
                Assert.Contains("text/html", list);
                Assert.Contains("<b>Wiadomosc MEF</b>", list);
            }
        }
    }
}
