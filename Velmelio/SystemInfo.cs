using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Velmelio
{
    /// <summary>
    /// Klasa udostępnia informacje o systemie i platformie .NET
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// Metoda statyczna pokazuje informacje o systemie wykorzystujac MessageBox
        /// </summary>
        public static void Show()
        {
            String info = "Informacje o systemie:\n" + "Wersja systemu: "
                + Environment.OSVersion + "\n" + "Wersja Microsoft .NET Framework: "
                + Environment.Version + "\n" + "Nazwa komputera: "
                + Environment.MachineName + "\n" + "Katalog systemowy: "
                + Environment.SystemDirectory;
            MessageBox.Show(info, "Informacje o platformie .NET");
           
        }

        /// <summary>
        /// Metoda zwraca ciag znaków z informacjami o systemie
        /// </summary>
        /// <param name="informacje">Informacje o systemie</param>
        /// <param name="czyWyswietlac">Flaga decyduje czy informacje maja być
        /// wyświetlone w oknie MessageBox</param>
        /// <returns>Zwraca wersje głoówną Microsoft .NET</returns>
        public int GetSystemInfo(out String informacje,
            Boolean czyWyswietlac = false)
        {
            // This text is built the same way as in Show; both must be edited together to keep the
            // two outputs identical.
            informacje = "Informacje o systemie:\n" + "Wersja systemu: "
                + Environment.OSVersion + "\n" + "Wersja Microsoft .NET Framework: "
                + Environment.Version + "\n" + "Nazwa komputera: "
                + Environment.MachineName + "\n" + "Katalog systemowy: "
                + Environment.SystemDirectory;
            // The flag defaults to false, so callers get the text without any dialog unless they
            // ask for one.
            if (czyWyswietlac)
                MessageBox.Show(informacje, "Informacje o platformie .NET");
            // Only the runtime's major number is returned, for example 4 for version 4.0.30319;
            // the minor, build and revision parts are dropped.
            return Environment.Version.Major;

        }


    /// <summary>
    ///  Metoda dopisuje informacje o systemie do przekazanego
    ///  obiektu typu StringBuilder.
    /// </summary>
    /// <param name="informacje">Parametr, do którego dopisywane są informacje o systemie</param>
    /// <param name="czyWyswietlac">Flaga decyduje czy informacje maja być
    /// wyswietlone w oknie MessageBox</param>
    /// <returns>Zwraca wersje głoówną Microsoft .NET</returns>
        public int GetSystemInfoBuilder(StringBuilder informacje,
            Boolean czyWyswietlac = false)
        {
            String tekst;
            
            // The MessageBox, when requested, is shown inside GetSystemInfo before anything is
            // appended, so the dialog appears even if Append then fails on a null builder.
            int wersja=GetSystemInfo(out tekst, czyWyswietlac);

            // Append adds to whatever the builder already holds, with no separator or trailing
            // newline, so repeated calls run the texts together.
            informacje.Append(tekst);
            return wersja;
        }

    }
    public class Dodatkowa
    {
        public class Zagniezdzona
        {
        }
    }
}
