using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RENNOVAN;
using pfile;

namespace JALROBEX
{
    /// <summary>
    /// Klasse für die Speicherung einer Sitzung
    /// </summary>
    public class Session
    {
        #region ===================>> Screen <<========================    
        #endregion

        #region ===================>> Konstanten <<====================
        #endregion

        #region ===================>> Globals <<======================
        #endregion

        #region ===================>> Typen <<======================== 
        #endregion

        #region ===================>> private Member <<================
        //Erstellungsdatum der Sitzung
        private DateTime _sessionsDateTime = DateTime.Now;
        //Name der Sitzung
        private String _sessionsName = "Sitzung-" + DateTime.Now.ToString(RennoVan.cSessionNameDateFormat);
        //Filename der zu importierenden Datei
        private String _sessionsInFilename = "";
        //Filename der zu exportierenden Datei
        private String _sessionsOutFilename = "";
        //Flag, ob die Sitzung gerade angelegt(geändert) wurde
        private bool _bChanged = false;
        //Modus Grenzwert
        private GlobalLimitModus _modus = GlobalLimitModus.gmNoLimit;
        //aktueller Grenzwert unten
        private double _LimitLow = 0.00f;
        //aktueller Grenzwert oben
        private double _LimitHigh = 0.00f;
        //Liste der Dateimessdaten
        public List<GM75DataObject> _values = new List<GM75DataObject>();
        #endregion

        #region ===================>> public -Eigenschaften <<=========
        /// <summary>
        /// Flag, ob die Sitzung gerade angelegt(geändert) wurde
        /// </summary>
        public bool Changed
        {
            // Set when the session was just created or modified.
            get { return _bChanged; }
            set { _bChanged = value; }
        }
        /// <summary>
        /// Filename der zu importierenden Datei
        /// </summary>
        public String Filename
        {
            get { return _sessionsInFilename; }
            set { _sessionsInFilename = value; }
        }
        //Name der Sitzung
        public String Name
        {
            get { return _sessionsName; }
            set { _sessionsName = value; }
        }
        /// <summary>
        /// GUID-Sitzung
        /// </summary>
        public String Guid
        {
            // Name plus creation time to the second; two sessions with the same name created in
            // the same second give the same string.
            get { return _sessionsName + "-" + _sessionsDateTime.ToString("yyyy-M-d HH:mm:ss"); }
        }
        /// <summary>
        /// Erstelldatum Sitzung (GUID-Sitzung)
        /// </summary>
        public DateTime Timestamp
        {
            // Creation time is fixed at construction; there is no setter.
            get { return _sessionsDateTime; }
        }
        /// <summary>
        /// Grenzwertmodus
        /// </summary>
        public GlobalLimitModus Modus
        {
            get { return _modus; }
            set { _modus = value; }
        }
        /// <summary>
        /// Grenzwert unten
        /// </summary>
        public double LimitLow
        {
            get { return _LimitLow; }
            set { _LimitLow = value; }
        }
        /// <summary>
        /// Grenzwert oben
        /// </summary>
        public double LimitHigh
        {
            get { return _LimitHigh; }
            set { _LimitHigh = value; }
        }
        #endregion

        #region ===================>> statische Klassen-Methoden <<====       
        #endregion

        #region ===================>> Konstruktor/Destruktor <<========
        /// <summary>
        /// Defaults come from the field initialisers: creation time now, a name built from that
        /// time, no limits.
        /// </summary>
        public Session()
        {
        }
        #endregion

        #region ===================>> überschriebene Eigenschaften <<==
        #endregion

        #region ===================>> überschriebene Methoden <<=======

        /// <summary>
        /// Validiert die in Abhängigkeit des gesetzten Moduses vorhandenen Grenzwerte
        /// </summary>
        /// <param name="obj">Messwert, der aktuell überprüft werden soll</param>
        /// <returns>true = Messwert ist zulässig, false = Messwert ist außerhalb der
        /// Grenzwerte</returns>
        public bool CheckLimits(GM75DataObject obj)
        {
            // A reading counts as valid unless a limit active in the current mode rejects it.
            bool bResult = true;

            switch (_modus) 
            {
                case GlobalLimitModus.gmLowerLimit:
                    // The lower limit is inclusive: a value equal to LimitLow passes.
                    if (obj.Value < LimitLow)
                    {
                        bResult = false;
                    }
                    
                    break;
                case GlobalLimitModus.gmUpperLimit:
                    // The upper limit is inclusive: a value equal to LimitHigh passes.
                    if (obj.Value > this.LimitHigh)
                    {
                        bResult = false;
                    }
                    break;
                case GlobalLimitModus.gmLimits:
                    // Both checks run, so a value outside either limit fails; if LimitLow is above
                    // LimitHigh, every value fails.
                    if (obj.Value < LimitLow)
                    {
                        bResult = false;
                    }
                    if (obj.Value > this.LimitHigh)
                    {
                        bResult = false;
                    }
                    break;
                // With no limit mode, every reading is accepted regardless of the stored limit
                // values.
                case GlobalLimitModus.gmNoLimit:
                    bResult = true;
                    break;
            }

            return bResult;    

        }

        /// <summary>
        /// Importiert eine Datei und interpretiert die einzelnen Messdaten. 
        /// </summary>
        /// <param name="filename">zu exportierenden Datei</param>
        /// <returns>true = Datei konnte korrekt importiert werden, 
        ///          false=Dateifehler (Zugriffsfehler, Datei leer)
        /// </returns>
        public bool LoadData(String filename)
        {
            // Lines that hold no record (header, blank line) are passed over; numbers and dates
            // of the file are in the invariant culture. The session only changes on success.
            String[] lines;
            try
            {
                lines = File.ReadAllLines(filename);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }

            List<GM75DataObject> values = new List<GM75DataObject>();
            foreach (String line in lines)
            {
                double dValue;
                DateTime dtValue;
                if (line.Length >= RennoVan.cImportSatzLen
                    && double.TryParse(line.Substring(RennoVan.cImportLusterBeginPos, RennoVan.cImportLusterEndPos - RennoVan.cImportLusterBeginPos),
                                       NumberStyles.Float, CultureInfo.InvariantCulture, out dValue)
                    && DateTime.TryParseExact(line.Substring(RennoVan.cImportDateBeginPos, RennoVan.cImportSatzLen - RennoVan.cImportDateBeginPos),
                                              RennoVan.cImportDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                {
                    values.Add(new GM75DataObject { Index = values.Count + 1, Value = dValue, DateTime = dtValue });
                }
            }

            if (values.Count == 0)
            {
                return false;
            }
            _values = values;
            _sessionsInFilename = filename;
            return true;
        }

        /// <summary>
        /// Export einer Datei. Vorgang im Hintergrund.
        /// </summary>
        /// <param name="filename">zu exportierenden Datei</param>
        /// <returns>true = Datei konnte korrekt exportiert werden, 
        ///          false=Dateifehler (Zugriffsfehler, Datei leer)
        /// </returns>
        public bool SaveData(String filename)
        {
            // Writes one record per reading in the import layout, so LoadData reads it back.
            if (_values.Count == 0)
            {
                return false;
            }

            List<String> lines = new List<String>();
            foreach (GM75DataObject obj in _values)
            {
                lines.Add(obj.Value.ToString("0.0", CultureInfo.InvariantCulture).PadLeft(RennoVan.cImportLusterEndPos - RennoVan.cImportLusterBeginPos)
                          + " " + obj.DateTime.ToString(RennoVan.cImportDateFormat, CultureInfo.InvariantCulture));
            }
            return WriteLines(filename, lines);
        }

        /// <summary>
        /// Export einer CSV-Datei.
        /// </summary>
        /// <param name="filename">zu exportierenden Datei</param>
        /// <param name="dtFormat">kulturabhängiges Datumsformat</param>
        /// <param name="tmFormat">kulturabhängiges Zeitrformat</param>
        /// <param name="values">Messdatenlisten</param>
        /// <param name="delimiter">Trennzeichen</param>
        /// <returns>true = Datei konnte korrekt exportiert werden, 
        ///          false=Dateifehler (Zugriffsfehler, Datei leer)
        /// </returns>
        public bool ExportData(String filename, MITEZA_GLOBALS_001.GlobalDateFormat dtFormat, 
                                MITEZA_GLOBALS_001.GlobalTimeFormat tmFormat, List<GM75DataObject> values, String delimiter = ";")
        {
            // One line per reading: number, value, date, time in the current culture, no header.
            if (values == null || values.Count == 0)
            {
                return false;
            }

            String sDateFormat = (dtFormat == MITEZA_GLOBALS_001.GlobalDateFormat.gdLongDate) ? "D" : "d";
            String sTimeFormat = (tmFormat == MITEZA_GLOBALS_001.GlobalTimeFormat.gtLongTime) ? "T" : "t";
            List<String> lines = new List<String>();
            foreach (GM75DataObject obj in values)
            {
                lines.Add(String.Join(delimiter, obj.Index.ToString(CultureInfo.CurrentCulture), obj.Value.ToString(CultureInfo.CurrentCulture),
                                      obj.DateTime.ToString(sDateFormat, CultureInfo.CurrentCulture), obj.DateTime.ToString(sTimeFormat, CultureInfo.CurrentCulture)));
            }
            return WriteLines(filename, lines);
        }

        /// <summary>
        /// Vergleicht zwei Sessions miteinander. Aufsteigende Sortierung nach dem Datum
        /// </summary>
        /// <param name="obj1">Session 1</param>
        /// <param name="obj2">Session 2</param>
        /// <returns>kleiner Null wenn das Datum von obj2 größer als das von obj1</returns>
        /// <returns>größer Null wenn das Datum von obj1 größer als das von obj2</returns>
        /// <returns>Null wenn das Datum von obj1 gleich dem von obj2</returns>
        public static int CompareByDateAsc(Session obj1, Session obj2)
        {         
            // Sorts by creation time, not by the date in the name, so renaming a session does not
            // change its place.
            return obj1._sessionsDateTime.CompareTo(obj2._sessionsDateTime);
        }

        /// <summary>
        /// Vergleicht zwei Sessions miteinander. Absteigende Sortierung nach dem Datum
        /// </summary>
        /// <param name="obj1">Session 1</param>
        /// <param name="obj2">Session 2</param>
        /// <returns>kleiner Null wenn das Datum von obj2 größer als das von obj1</returns>
        /// <returns>größer Null wenn das Datum von obj1 größer als das von obj2</returns>
        /// <returns>Null wenn das Datum von obj1 gleich dem von obj2</returns>
        public static int CompareByDateDesc(Session obj1, Session obj2)
        {
            return CompareByDateAsc(obj1,obj2) * (-1);           
        }

        /// <summary>
        /// Vergleicht zwei Sessions miteinander. Aufsteigende Sortierung nach dem Name
        /// </summary>
        /// <param name="obj1">Session 1</param>
        /// <param name="obj2">Session 2</param>
        /// <returns>kleiner Null wenn der Name von obj1 kleiner als der von obj2</returns>
        /// <returns>größer Null wenn der Name von obj1 größer als der von obj2</returns>
        /// <returns>Null wenn der Name von obj1 gleich dem von obj2</returns>
        public static int CompareByNameAsc(Session obj1, Session obj2)
        {
            // String.CompareTo is culture-sensitive, so the name order follows the current
            // culture.
            return obj1._sessionsName.CompareTo(obj2._sessionsName);
        }

        /// <summary>
        /// Vergleicht zwei Sessions miteinander. Absteigende Sortierung nach dem Name
        /// </summary>
        /// <param name="obj1">Session 1</param>
        /// <param name="obj2">Session 2</param>
        /// <returns>kleiner Null wenn der Name von obj1 kleiner als der von obj2</returns>
        /// <returns>größer Null wenn der Name von obj1 größer als der von obj2</returns>
        /// <returns>Null wenn der Name von obj1 gleich dem von obj2</returns>
        public static int CompareByNameDesc(Session obj1, Session obj2)
        {
            // Descending name order is the ascending result negated.
            return CompareByNameAsc(obj1, obj2) * (-1);
        }
        #endregion

        #region ===================>> Methoden <<======================
        /// <summary>
        /// Schreibt die Zeilen in eine Datei.
        /// </summary>
        /// <param name="filename">zu schreibende Datei</param>
        /// <param name="lines">Zeilen</param>
        /// <returns>true = Datei geschrieben, false = Zugriffsfehler</returns>
        private static bool WriteLines(String filename, List<String> lines)
        {
            try
            {
                File.WriteAllLines(filename, lines);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region ===================>> Events <<========================
        #endregion
    }
}
