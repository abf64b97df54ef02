using System;
using System.IO;

namespace Testy
{
    /// <summary>
    /// Uruchamia program WinForms w osobnej domenie aplikacji, której katalogiem bazowym i plikiem
    /// konfiguracji są te programu, tak jak przy starcie z README; okna komunikatów zamyka
    /// <see cref="Komunikaty"/>, a ich treść wraca do testu.
    /// </summary>
    public class Uruchomienie : MarshalByRefObject
    {
        public string[] Uruchom(string exe, string[] argumenty)
        {
            using (var komunikaty = new Komunikaty())
            {
                AppDomain.CurrentDomain.ExecuteAssembly(exe, argumenty);
                return komunikaty.Teksty.ToArray();
            }
        }

        public static string[] WDomenie(string exe, params string[] argumenty)
        {
            return WDomenie<Uruchomienie, string[]>(exe, uruchomienie => uruchomienie.Uruchom(exe, argumenty));
        }

        /// <summary>Tworzy <typeparamref name="T"/> w domenie z katalogiem i konfiguracją programu i wywołuje na nim działanie.</summary>
        public static R WDomenie<T, R>(string exe, Func<T, R> dzialanie) where T : MarshalByRefObject
        {
            var ustawienia = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" };
            AppDomain domena = AppDomain.CreateDomain(Path.GetFileName(exe), null, ustawienia);
            try
            {
                string testy = new Uri(typeof(T).Assembly.CodeBase).LocalPath;
                return dzialanie((T)domena.CreateInstanceFromAndUnwrap(testy, typeof(T).FullName));
            }
            finally
            {
                AppDomain.Unload(domena);
            }
        }
    }
}
