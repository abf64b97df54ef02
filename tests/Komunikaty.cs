using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Testy
{
    /// <summary>
    /// Zamyka zegarem WinForms okna MessageBox otwarte przez testowany kod i zapisuje ich treść
    /// (pod Mono okno komunikatu to MessageBox+MessageBoxForm z polem msgbox_text).
    /// </summary>
    sealed class Komunikaty : IDisposable
    {
        static readonly Type TypOkna = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        static readonly FieldInfo Tekst = TypOkna.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly List<string> Teksty = new List<string>();
        readonly Timer zegar = new Timer { Interval = 50 };

        public Komunikaty()
        {
            zegar.Tick += delegate
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == TypOkna).ToArray())
                {
                    Teksty.Add((string)Tekst.GetValue(okno));
                    okno.Close();
                }
            };
            zegar.Start();
        }

        public void Dispose()
        {
            zegar.Dispose();
        }
    }
}
