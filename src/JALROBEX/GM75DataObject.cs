using System;
using System.Collections.Generic;

namespace JALROBEX
{
    /// <summary>
    /// One reading from the meter: running number, luster value and timestamp. The static comparers
    /// serve as Comparison delegates for List.Sort.
    /// </summary>
    public class GM75DataObject
    {
        #region ===================>> Klasse - GLOBALS <<==============

        #endregion

        #region ===================>> private Member <<================
        //Zeitstempel der Messung
        private DateTime m_DateTime = new DateTime();
        //Messnummer
        private int _Index;
        //Messwert
        private double _Value;
        #endregion

        #region ===================>> public -Eigenschaften <<=========

        /// <summary>
        /// Zeitstempel der Messung (Datum/Uhrzeit)
        /// </summary>
        public DateTime DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }
        /// <summary>
        /// Messnummer
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// Messwert
        /// </summary>
        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        #endregion

        #region ===================>> Vergleichsmethoden <<=============
        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Aufsteigende Sortierung nach der Messnummer.
        /// Dies ist die Standartsortierung für die Ansicht.
        /// </summary>
        /// <param name="obj1">Messwert 1</param>
        /// <param name="obj2">Messwert 2</param>
        /// <returns>kleiner Null wenn Nummer von obj1 kleiner als die von obj2</returns>
        /// <returns>größer Null wenn Nummer von obj1 größer als die von obj2</returns>
        /// <returns>Null wenn Nummer von obj1 gleich der von obj2</returns>
        public static int CompareByNumberAsc(GM75DataObject obj1, GM75DataObject obj2)
        {
            // Compares the backing fields directly; a null argument throws NullReferenceException.
            return obj1._Index.CompareTo(obj2._Index);
        }

        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Absteigende Sortierung nach der Messnummer.
        /// </summary>
        /// <param name="obj1">Messwert 1</param>
        /// <param name="obj2">Messwert 2</param>
        /// <returns>kleiner Null wenn Nummer von obj1 kleiner als die von obj2</returns>
        /// <returns>größer Null wenn Nummer von obj1 größer als die von obj2</returns>
        /// <returns>Null wenn Nummer von obj1 gleich der von obj2</returns>
        public static int CompareByNumberDesc(GM75DataObject obj1, GM75DataObject obj2)
        {
            // Descending order is the ascending result negated; CompareTo returns small values, so
            // the negation cannot overflow.
            return CompareByNumberAsc(obj1, obj2) * (-1);
        }

        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Aufsteigende Sortierung nach dem Messwert.
        /// </summary>
        /// <param name="obj1">Messwert 1</param>
        /// <param name="obj2">Messwert 2</param>
        /// <returns>kleiner Null wenn Messwert von obj1 kleiner als der von obj2</returns>
        /// <returns>größer Null wenn Messwert von obj1 größer als der von obj2</returns>
        /// <returns>Null wenn Messwert des obj1 gleich dem von obj2</returns>
        public static int CompareByLusterAsc(GM75DataObject obj1, GM75DataObject obj2)
        {
            // Ascending by luster value; equal values compare as 0, so their order after List.Sort
            // is not preserved.
            return obj1._Value.CompareTo(obj2._Value);
        }

        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Absteigende Sortierung nach dem Messwert.
        /// </summary>
        /// <param name="obj1">Messwert 1</param>
        /// <param name="obj2">Messwert 2</param>
        /// <returns>kleiner Null wenn Messwert von obj1 kleiner als der von obj2</returns>
        /// <returns>größer Null wenn Messwert von obj1 größer als der von obj2</returns>
        /// <returns>Null wenn Messwert des obj1 gleich dem von obj2</returns>
        public static int CompareByLusterDesc(GM75DataObject obj1, GM75DataObject obj2)
        {
            return CompareByLusterAsc(obj1, obj2) * (-1);
        }

        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Aufsteigende Sortierung nach der Zeit und dem Datum.
        /// </summary>
        /// <param name="obj1">Messwert 1</param>
        /// <param name="obj2">Messwert 2</param>
        /// <returns>kleiner Null wenn die Zeit/das Datum von obj1 kleiner als das von obj2</returns>
        /// <returns>größer Null wenn die Zeit/das Datum von obj1 größer als das von obj2</returns>
        /// <returns>Null wenn die Zeit/das Datum des obj1 gleich der Zeit/dem Datum von obj2</returns>
        public static int CompareByDateAsc(GM75DataObject obj1, GM75DataObject obj2)
        {
            // DateTime comparison uses ticks only, so DateTimeKind is ignored.
            return obj1.m_DateTime.CompareTo(obj2.m_DateTime);
        }

        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Absteigende Sortierung nach der Zeit und dem Datum.
        /// </summary>
        /// <param name="obj1">Messwert 1</param>
        /// <param name="obj2">Messwert 2</param>
        /// <returns>kleiner Null wenn die Zeit/das Datum von obj1 kleiner als das von obj2</returns>
        /// <returns>größer Null wenn die Zeit/das Datum von obj1 größer als das von obj2</returns>
        /// <returns>Null wenn die Zeit/das Datum des obj1 gleich der Zeit/dem Datum von obj2</returns>
        public static int CompareByDateDesc(GM75DataObject obj1, GM75DataObject obj2)
        {
            return CompareByDateAsc(obj1, obj2) * (-1);
        }
        #endregion
    }

    /// <summary>
    /// One histogram class: its X position and the readings that fall into it.
    /// </summary>
    public class HistogramItem
    {
        #region ===================>> Klasse - GLOBALS <<==============

        #endregion

        #region ===================>> private Member <<================
        //Messwert
        private double _XValue;
        //Liste aller Messwerte in dieser category
        public List<GM75DataObject> _values = new List<GM75DataObject>();
      #endregion

        #region ===================>> public -Eigenschaften <<=========

        /// <summary>
        /// Messwert
        /// </summary>
        public double XValue
        {
            // X position of the class on the histogram axis.
            get { return _XValue; }
            set { _XValue = value; }
        }
		#endregion

    }
}
