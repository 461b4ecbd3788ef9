using System;
using System.Globalization;
using System.Resources;

namespace RENNOVAN
{
    /// <summary>
    /// Liest die sprachabhängigen Texte aus den Ressourcen dieser Assembly
    /// </summary>
    public class CLanguageHelper
    {
        #region ===================>> statische Klassen-Methoden <<====
        /// <summary>
        /// Ermittelt den Text zum Schlüssel in der Sprache der aktuellen Oberfläche.
        /// </summary>
        /// <param name="location">Basisname der Ressourcen</param>
        /// <param name="key">Schlüssel des Textes</param>
        /// <returns>Text zum Schlüssel, null wenn der Schlüssel fehlt</returns>
        public static String GetText(String location, String key)
        {
            ResourceManager rm = new ResourceManager(location, typeof(CLanguageHelper).Assembly);
            return rm.GetString(key, CultureInfo.CurrentUICulture);
        }
        #endregion
    }
}
