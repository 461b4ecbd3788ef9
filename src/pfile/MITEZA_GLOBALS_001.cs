using System;

namespace pfile
{
    /// <summary>
    /// Globale Typen für den Datei-Export
    /// </summary>
    public class MITEZA_GLOBALS_001
    {
        #region ===================>> Typen <<========================
        /// <summary>
        /// Kulturabhängiges Datumsformat: kurzes ("d") oder langes ("D") Datum
        /// </summary>
        public enum GlobalDateFormat { gdShortDate, gdLongDate }

        /// <summary>
        /// Kulturabhängiges Zeitformat: kurze ("t") oder lange ("T") Uhrzeit
        /// </summary>
        public enum GlobalTimeFormat { gtShortTime, gtLongTime }
        #endregion
    }
}
