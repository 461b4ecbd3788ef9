/*
 * Computes summary figures for a list of readings and stores them in public fields that callers
 * read after Calculate returns. Each call resets every field first, so an empty or null list
 * leaves zeros and default dates instead of earlier results. A first pass over the list gives sum,
 * extremes, dates and mean, and a second sums the squared deviations. The median comes from a
 * sorted copy of the values, leaving the caller's list in its order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALROBEX;

namespace Statistics
{
    /// <summary>
    /// Kennwerte einer Messreihe
    /// </summary>
    internal class SummaryStats
    {
        #region ===================>> public Member <<=================
        //Anzahl der Messwerte
        public int Count;
        //Mittelwert
        public double Mean;
        //kleinster Messwert
        public double Minimum;
        //größter Messwert
        public double Maximum;
        //Summe aller Messwerte
        public double Sum;
        //Standardabweichung
        public double StandardDeviation;
        //Varianz
        public double Variance;
        //Median
        public double Median;
        //Spannweite
        public double Range;
        //Zeitpunkt der ersten Messung
        public DateTime FirstDate;
        //Zeitpunkt der letzten Messung
        public DateTime LastDate;
        #endregion

        #region ===================>> Konstruktor/Destruktor <<========
        public SummaryStats()
        {
        }
        #endregion

        #region ===================>> statische Klassen-Methoden <<====
        /// <summary>
        /// Vergleicht zwei Messwerte miteinander. Aufsteigende Sortierung.
        /// </summary>
        public static int CompareValues(double value1, double value2)
        {
            // Serves as the comparison for sorting the value copy in Calculate.
            return value1.CompareTo(value2);
        }
        #endregion

        #region ===================>> Methoden <<======================
        /// <summary>
        /// Berechnet die Kennwerte der übergebenen Messdatenliste.
        /// </summary>
        /// <param name="values">Messdatenliste</param>
        public void Calculate(List<GM75DataObject> values)
        {
            Count = 0;
            Mean = 0;
            Minimum = 0;
            Maximum = 0;
            Sum = 0;
            StandardDeviation = 0;
            Variance = 0;
            Median = 0;
            Range = 0;
            FirstDate = new DateTime();
            LastDate = new DateTime();

            if (values == null || values.Count == 0)
            {
                return;
            }

            Count = values.Count;
            // Extremes start at the first reading rather than at zero, so they stay right when
            // every value is above or below zero.
            Minimum = values[0].Value;
            Maximum = values[0].Value;
            FirstDate = values[0].DateTime;
            LastDate = values[0].DateTime;

            foreach (GM75DataObject obj in values)
            {
                Sum += obj.Value;
                if (obj.Value < Minimum)
                {
                    Minimum = obj.Value;
                }
                if (obj.Value > Maximum)
                {
                    Maximum = obj.Value;
                }
                if (obj.DateTime < FirstDate)
                {
                    FirstDate = obj.DateTime;
                }
                if (obj.DateTime > LastDate)
                {
                    LastDate = obj.DateTime;
                }
            }

            // Count is at least one here, so no division by zero occurs.
            Mean = Sum / Count;
            Range = Maximum - Minimum;

            double dSquares = 0;
            foreach (GM75DataObject obj in values)
            {
                dSquares += (obj.Value - Mean) * (obj.Value - Mean);
            }
            // Sample variance divides by Count minus one; for 2, 4, 6 the mean is 4, the squares
            // sum to 8, the variance is 4 and the deviation 2. A single reading leaves both at
            // zero.
            if (Count > 1)
            {
                Variance = dSquares / (Count - 1);
            }
            StandardDeviation = Math.Sqrt(Variance);

            List<double> sorted = values.Select(v => v.Value).ToList();
            sorted.Sort(CompareValues);
            // For four values iMiddle is 2 and the median averages indices 1 and 2; for five
            // values it is the value at index 2.
            int iMiddle = sorted.Count / 2;
            if (sorted.Count % 2 == 1)
            {
                Median = sorted[iMiddle];
            }
            else
            {
                Median = (sorted[iMiddle - 1] + sorted[iMiddle]) / 2.0;
            }
        }
        #endregion
    }
}
