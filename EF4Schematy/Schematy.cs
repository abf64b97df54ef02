using System;
using System.Reflection;

namespace EF4Schematy
{
    /// <summary>
    /// Podaje Mono schematy XSD (System.Data.Resources.*.xsd), których brakuje w jego System.Data.Entity.dll.
    /// </summary>
    public static class Schematy
    {
        static bool zainstalowane;

        /// <summary>Wywołać raz przed utworzeniem pierwszego ObjectContext programu.</summary>
        public static void Zainstaluj()
        {
            if (zainstalowane || Type.GetType("Mono.Runtime") == null)
                return;
            zainstalowane = true;
            Assembly ten = typeof(Schematy).Assembly;
            AppDomain.CurrentDomain.ResourceResolve += (s, e) =>
                e.Name.StartsWith("System.Data.Resources.") && ten.GetManifestResourceInfo(e.Name) != null ? ten : null;
        }
    }
}
