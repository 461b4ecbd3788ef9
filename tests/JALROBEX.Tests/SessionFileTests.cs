/*
 * Tests reading, writing and exporting session files against real files in a temporary directory.
 * LoadData is checked for parsing, numbering and keeping its previous state on failure. SaveData
 * is checked by loading back what it wrote. ExportData is checked under a fixed German culture
 * with both date and time formats and a custom separator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using JALROBEX;
using pfile;
using Xunit;

namespace JALROBEX.Tests
{
    public class SessionFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory, and
        /// Dispose removes it recursively afterwards.
        /// </summary>
        private readonly String _dir = Directory.CreateTempSubdirectory("jalrobex").FullName;

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private String WriteFile(String name, params String[] lines)
        {
            String path = Path.Combine(_dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void LoadData_ReadsEachRecordAndPassesOverOtherLines()
        {
            // The header line and the empty line are not records; the leading spaces before 87.4
            // are tolerated.
            String path = WriteFile("in.txt", "GLANZ  DATUM    ZEIT", "  87.4 20261201 09:30", "", "1000.0 20261202 17:05");
            Session session = new Session();

            Assert.True(session.LoadData(path));

            Assert.Equal(path, session.Filename);
            Assert.Equal(2, session._values.Count);
            // Indexes count records, not lines: the fourth line becomes index 2.
            Assert.Equal(new[] { 1, 2 }, session._values.ConvertAll(v => v.Index));
            Assert.Equal(new[] { 87.4, 1000.0 }, session._values.ConvertAll(v => v.Value));
            // The eight-digit date and the hour:minute field combine into one DateTime with zero
            // seconds.
            Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), session._values[0].DateTime);
            Assert.Equal(new DateTime(2026, 12, 2, 17, 5, 0), session._values[1].DateTime);
        }

        [Fact]
        public void LoadData_FailsOnAMissingFileOrOneWithoutRecordsAndKeepsTheSession()
        {
            Session session = new Session();
            Assert.True(session.LoadData(WriteFile("in.txt", "  87.4 20261201 09:30")));
            // Keeping the list reference lets the test prove below that failed loads neither
            // replace nor clear it.
            List<GM75DataObject> before = session._values;
            String sFilename = session.Filename;

            Assert.False(session.LoadData(Path.Combine(_dir, "missing.txt")));
            // A header-only file fails like a missing one, because it yields no records.
            Assert.False(session.LoadData(WriteFile("header.txt", "GLANZ  DATUM    ZEIT", "")));

            // Assert.Same proves the failed loads kept the very same list instance.
            Assert.Same(before, session._values);
            Assert.Single(session._values);
            Assert.Equal(sFilename, session.Filename);
        }

        [Fact]
        public void SaveData_WritesRecordsThatLoadDataReadsBack()
        {
            Session session = new Session();
            session._values.Add(new GM75DataObject { Index = 1, Value = 87.4, DateTime = new DateTime(2026, 12, 1, 9, 30, 0) });
            session._values.Add(new GM75DataObject { Index = 2, Value = 5, DateTime = new DateTime(2026, 12, 31, 23, 59, 0) });
            String path = Path.Combine(_dir, "out.txt");

            // Writing the integer 5 and reading it back as 5.0 shows the round trip keeps values
            // numerically.
            Assert.True(session.SaveData(path));
            Session loaded = new Session();
            Assert.True(loaded.LoadData(path));

            Assert.Equal(new[] { 87.4, 5.0 }, loaded._values.ConvertAll(v => v.Value));
            // The test times have zero seconds, so only minute precision is proved to round-trip.
            Assert.Equal(session._values.ConvertAll(v => v.DateTime), loaded._values.ConvertAll(v => v.DateTime));
            // Saving a session without readings returns false.
            Assert.False(new Session().SaveData(Path.Combine(_dir, "empty.txt")));
        }

        [Fact]
        public void ExportData_WritesOneCultureFormattedLinePerReading()
        {
            List<GM75DataObject> values = new List<GM75DataObject>
            {
                new GM75DataObject { Index = 1, Value = 87.4, DateTime = new DateTime(2026, 12, 1, 9, 30, 5) },
                new GM75DataObject { Index = 2, Value = 91.2, DateTime = new DateTime(2026, 12, 2, 14, 5, 0) }
            };
            String path = Path.Combine(_dir, "out.csv");
            // ExportData formats with the current culture, so the test sets German and restores
            // the previous culture in finally, even when an assertion fails.
            CultureInfo previous = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(new Session().ExportData(path, MITEZA_GLOBALS_001.GlobalDateFormat.gdShortDate,
                                                     MITEZA_GLOBALS_001.GlobalTimeFormat.gtShortTime, values));
                // German formatting gives a decimal comma and a day.month.year short date; the
                // short time drops the seconds, so 09:30:05 becomes 09:30.
                Assert.Equal(new[] { "1;87,4;01.12.2026;09:30", "2;91,2;02.12.2026;14:05" }, File.ReadAllLines(path));

                Assert.True(new Session().ExportData(path, MITEZA_GLOBALS_001.GlobalDateFormat.gdLongDate,
                                                     MITEZA_GLOBALS_001.GlobalTimeFormat.gtLongTime, values, ","));
                // The long formats write the weekday and month name, and the long time keeps the
                // seconds; the given separator replaces ";".
                Assert.Equal("1,87,4,Dienstag, 1. Dezember 2026,09:30:05", File.ReadAllLines(path)[0]);
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }
            // An empty reading list makes the export return false.
            Assert.False(new Session().ExportData(path, MITEZA_GLOBALS_001.GlobalDateFormat.gdShortDate,
                                                  MITEZA_GLOBALS_001.GlobalTimeFormat.gtShortTime, new List<GM75DataObject>()));
        }
    }
}
