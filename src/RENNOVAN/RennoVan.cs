using System;

namespace RENNOVAN
{
    /// <summary>
    /// Grenzwertmodus einer Sitzung
    /// </summary>
    public enum GlobalLimitModus { gmNoLimit, gmLowerLimit, gmUpperLimit, gmLimits }

    /// <summary>
    /// Holds the shared constants and limit-mode helpers; every member is static or const.
    /// </summary>
    public class RennoVan
    {
        #region ===================>> Globals <<======================
        //DLL - Project Guid
        public const String PROJECT_GUID = "9DD334FDF90D4933866EB9AA3F621622";
        //Basisname der verwendeten Dlls
        public const String csLocation = "JALROBEX.Resources.Sprachen.Texte";
        /// <summary>
        /// Resource base names used when loading localized texts and global resources.
        /// </summary>
        public const String csGlobal = "JALROBEX.Properties.Resources";
        //Registryzweig für die Benutzereinstellungen
        //\HKEY_CURRENT_USER\Software
        public const String csRegistry = "Software\\MITEZA Instruments\\MITEZA-GM 75\\";
        #endregion

        #region ===================>> Konstanten <<====================    
        //Maximaler Länge des Namens einer Sitzung
        public const int cMaxLenSessionName = 80;
        //Format für die Datums-Zeit in der Sitzung
        public const String cSessionNameDateFormat = "yyyy-MM-dd_HH-mm-ss";
        //Custom - Format für Sitzungsnamensanzahl-Angaben
        public const String cSessionNameExtFormat = "_000";

        //Limit-Parameter
        //Einheit für Lusterangaben
        public const String cLusterUnit = "GU";
        //Maximal zulässiger Wert für den oberen Grenzwert
        public const int cLusterLimitMax = 1000;
        //Minimal zulässiger Wert für den unteren Grenzwert
        public const int cLusterLimitMin = 0;
        //Maximale Stellenzahl für die Grenzwertangaben
        public const int cLusterLimitMaxLength = 7;

        //Anzahl importierter Zeichen pro Satz
        public const int cImportSatzLen = 21;
        //Beginn der Lusteranzeige im importierten Satz
        public const int cImportLusterBeginPos = 0;
        //Ende der Lusteranzeige im importierten Satz
        public const int cImportLusterEndPos = 6;
        //Beginn der Datumsangaben im importierten Satz
        public const int cImportDateBeginPos = cImportLusterEndPos + 1;
        //Format der Datumsangabe im importierten Satz
        public const String cImportDateFormat = "yyyyMMdd HH:mm";

        //Liniendicke für die grafische Darstellung
        public const int cLineSize = 2;
        //Punktgröße für die grafische Darstellung im Normalmodus
        public const int cUnzoomedPointSize = 3;
        //Punktgröße für die grafische Darstellung im Zoommodus
        public const int cZoomedPointSize = cUnzoomedPointSize + cLineSize;
        //Mindestzahl an Messwerten, die für die Erstellung eines Histogramms benötigt werden
        public const int cHistogramMinValues = 3;
        //Graphen nach Erstellung um x% verbreitern
        public const double cGraphYPaddingPercent = 5.0;
        #endregion

        #region ===================>> Enumerationstypen <<============
        #endregion

        #region ===================>> Globals-Member <<===============        
        #endregion

        #region ===================>> statische Klassen-Methoden <<====
        /// <summary>
        /// Ermittelt den Text (Überschrift eines Grenzwertfenster) in Abhängikeit des
        /// übergebenen Modus.
        /// </summary>
        /// <param name="modus">gmUpperLimit=Grenzwert Oben bearbeiten,
        /// gmLowerLimit=Grenzwert Unten bearbeiten,
        /// gmLimits=Grenzwerte(Oben,Unten) bearbeiten,
        /// gmNoLimit=Obergrenze entfällt</param>
        /// <returns>Gibt die Überschrift zurück.</returns>
        public static String GetModeText(GlobalLimitModus modus)
        {
            // Stays empty for any mode not handled below, so callers get an empty heading rather
            // than an exception.
            String sResult = "";

            switch (modus)
            {

                case GlobalLimitModus.gmUpperLimit:
                      sResult = CLanguageHelper.GetText(csLocation,"mfrm2_unteraberoberen_grenzwertbearbeitenoberer");
                    break;
                case GlobalLimitModus.gmLowerLimit:
                    sResult = CLanguageHelper.GetText(csLocation,"mfrm2_unteraberoberen_grenzwertbearbeitenunterer");
                    break;
                case GlobalLimitModus.gmLimits:
                    // Both limits are edited, so the heading joins the upper and lower texts with
                    // a slash.
                    sResult = CLanguageHelper.GetText(csLocation,"mfrm2_unteraberoberen_grenzwertbearbeitenoberer") + "/" +
                        CLanguageHelper.GetText(csLocation,"mfrm2_unteraberoberen_grenzwertbearbeitenunterer");
                    break;
                case GlobalLimitModus.gmNoLimit:                    
                    sResult = CLanguageHelper.GetText(csLocation,"session_grenzwerte_keinHigh");
                    break;
            }


            return sResult;
        }

        /// <summary>
        /// Ermittelt welches Grenzwertfeld welche Bedeutung für den übergebenen modus
        /// hat (Grenzwertfeld oben oder unten).
        /// </summary>
        /// <param name="mod">gmUpperLimit=Grenzwert Oben bearbeiten,
        /// gmLowerLimit=Grenzwert Unten bearbeiten,
        /// gmLimits=Grenzwerte(Oben,Unten) bearbeiten,
        /// gmNoLimit=Obergrenze entfällt</param>
        /// <param name="bLimitLowField"> true = unteres Grenzwertfeld ist aktiv
        ///                               false= Das untere Grenzwertfeld ist nicht relevant und wird als read_only dargestellt
        /// </param>
        /// <param name="bLimitHighField"> true = oberes Grenzwertfeld ist aktiv
        ///                               false= Das obere Grenzwertfeld ist nicht relevant und wird als read_only dargestellt
        /// </param>
        public static void ImportantFieldsOfModus(GlobalLimitModus mod, out bool bLimitLowField, out bool bLimitHighField)
        {                        
            // Both fields start read-only; gmNoLimit and any unlisted mode leave them that way.
            bLimitLowField = false;
            bLimitHighField = false;

            switch (mod)
            {
                case GlobalLimitModus.gmLowerLimit:
                    bLimitLowField = true;                    
                    break;
                case GlobalLimitModus.gmUpperLimit:
                    bLimitHighField = true;                    
                    break;
                case GlobalLimitModus.gmLimits:
                    bLimitLowField = true;
                    bLimitHighField = true;
                    break;                
            }

        }
        #endregion

        #region ===================>> Konstruktor/Destruktor <<========
        #endregion

        #region ===================>> überschriebene Eigenschaften <<==
        #endregion

        #region ===================>> überschriebene Methoden <<=======
        #endregion

        #region ===================>> Methoden <<======================
        #endregion

        #region ===================>> Events <<========================
        #endregion

    }
}
