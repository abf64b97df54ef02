using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Testy
{
    /// <summary>
    /// Uruchamia programy części pod Mono tak, jak robi to użytkownik (polecenia z README).
    /// </summary>
    static class Pomocnik
    {
        // CodeBase, nie Location: xunit uruchamia kopię biblioteki testów z innego katalogu.
        static readonly string Wyjscie = Path.GetDirectoryName(new Uri(typeof(Pomocnik).Assembly.CodeBase).LocalPath);
        // tests/bin/<Konfiguracja>/net48
        static readonly string Konfiguracja = new DirectoryInfo(Wyjscie).Parent.Name;
        public static readonly string Katalog = Path.GetFullPath(Path.Combine(Wyjscie, "..", "..", "..", ".."));

        public static string Exe(string czesc, string nazwa)
        {
            return Path.Combine(Katalog, czesc, "bin", Konfiguracja, "net48", nazwa + ".exe");
        }

        /// <summary>Program części, której folder nosi nazwę jej zestawu.</summary>
        public static string Exe(string nazwa)
        {
            return Exe(nazwa, nazwa);
        }

        public static Process Start(string exe)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            return Process.Start(psi);
        }

        /// <summary>Uruchamia program, podaje mu wejście i zwraca wszystko, co wypisał.</summary>
        public static string Uruchom(string exe, string wejscie, int sekundy = 120)
        {
            using (Process p = Start(exe))
            {
                var wynik = p.StandardOutput.ReadToEndAsync();
                var bledy = p.StandardError.ReadToEndAsync();
                try
                {
                    p.StandardInput.Write(wejscie);
                    p.StandardInput.Close();
                }
                catch (IOException)
                {
                    // Program zakończył się, nie czytając wejścia.
                }
                if (!p.WaitForExit(sekundy * 1000))
                {
                    p.Kill();
                    throw new TimeoutException(exe + " nie zakończył się w " + sekundy + " s");
                }
                return wynik.Result + bledy.Result;
            }
        }
    }
}
