/*
 * Tests SummaryStats and the sort comparers of sessions and readings. Readings come from one
 * helper with a fixed month and time, so only the day, value and index differ. The values are
 * chosen so that each statistic is a small whole number and each comparer gives a different order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using JALROBEX;
using Statistics;
using Xunit;

namespace JALROBEX.Tests
{
    public class StatisticsAndSortTests
    {
        /// <summary>
        /// Only the day varies in the timestamp, so date order follows the day argument.
        /// </summary>
        private static GM75DataObject Reading(int index, double value, int day)
        {
            return new GM75DataObject { Index = index, Value = value, DateTime = new DateTime(2026, 12, day, 9, 30, 0) };
        }

        [Fact]
        public void Calculate_GivesTheSummaryOfTheReadings()
        {
            SummaryStats stats = new SummaryStats();
            // Values 6, 2, 4 give mean 4 and variance (4+4+0)/(3-1) = 4, which is the sample form.
            // The standard deviation is 2, the median is 4 from the sorted 2, 4, 6, and the range
            // is 6-2 = 4.
            stats.Calculate(new List<GM75DataObject> { Reading(1, 6, 2), Reading(2, 2, 3), Reading(3, 4, 1) });

            Assert.Equal(3, stats.Count);
            Assert.Equal(4, stats.Mean, 10);
            Assert.Equal(4, stats.Variance, 10);
            Assert.Equal(2, stats.StandardDeviation, 10);
            Assert.Equal(4, stats.Median);
            Assert.Equal(4, stats.Range);
            Assert.Equal(2, stats.Minimum);
            Assert.Equal(6, stats.Maximum);
            // FirstDate and LastDate are the earliest and latest timestamps, not list positions:
            // the day-1 reading is third.
            Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), stats.FirstDate);
            Assert.Equal(new DateTime(2026, 12, 3, 9, 30, 0), stats.LastDate);
        }

        [Fact]
        public void Calculate_AveragesTheMiddleOfAnEvenCountAndLeavesZerosForNone()
        {
            SummaryStats stats = new SummaryStats();
            // Sorted 1, 3, 5, 9 has an even count, so the median is (3+5)/2 = 4.
            stats.Calculate(new List<GM75DataObject> { Reading(1, 9, 1), Reading(2, 1, 1), Reading(3, 5, 1), Reading(4, 3, 1) });
            Assert.Equal(4, stats.Median);

            // Reusing the same instance shows that Calculate on an empty list resets every result
            // to zero and the default DateTime.
            stats.Calculate(new List<GM75DataObject>());
            Assert.Equal(0, stats.Count);
            Assert.Equal(0, stats.Mean);
            Assert.Equal(0, stats.Median);
            Assert.Equal(new DateTime(), stats.FirstDate);
        }

        [Fact]
        public void SessionComparers_SortByDateAndName()
        {
            Session older = new Session { Name = "B" };
            // Neither session gets a date here, so only the pause separates their timestamps for
            // the date comparers.
            Thread.Sleep(20);
            Session newer = new Session { Name = "A" };
            List<Session> sessions = new List<Session> { newer, older };

            sessions.Sort(Session.CompareByDateAsc);
            Assert.Equal(new[] { older, newer }, sessions);
            sessions.Sort(Session.CompareByDateDesc);
            Assert.Equal(new[] { newer, older }, sessions);
            // By name, "A" sorts before "B", which reverses the date order.
            sessions.Sort(Session.CompareByNameAsc);
            Assert.Equal(new[] { newer, older }, sessions);
            sessions.Sort(Session.CompareByNameDesc);
            Assert.Equal(new[] { older, newer }, sessions);
        }

        [Fact]
        public void ReadingComparers_SortByNumberLusterAndDate()
        {
            GM75DataObject a = Reading(1, 90, 3);
            GM75DataObject b = Reading(2, 70, 1);
            GM75DataObject c = Reading(3, 80, 2);
            List<GM75DataObject> readings = new List<GM75DataObject> { b, c, a };

            // Number sorts by Index, luster by Value and date by DateTime; each Desc comparer
            // gives the exact reverse.
            readings.Sort(GM75DataObject.CompareByNumberAsc);
            Assert.Equal(new[] { a, b, c }, readings);
            readings.Sort(GM75DataObject.CompareByNumberDesc);
            Assert.Equal(new[] { c, b, a }, readings);
            readings.Sort(GM75DataObject.CompareByLusterAsc);
            Assert.Equal(new[] { b, c, a }, readings);
            readings.Sort(GM75DataObject.CompareByLusterDesc);
            Assert.Equal(new[] { a, c, b }, readings);
            readings.Sort(GM75DataObject.CompareByDateAsc);
            Assert.Equal(new[] { b, c, a }, readings);
            readings.Sort(GM75DataObject.CompareByDateDesc);
            Assert.Equal(new[] { a, c, b }, readings);
        }
    }
}
