/*
 * Runs a command-line import, report and CSV export of one measurement file. Main loads the import
 * file into a Session, then sets both-bounds limit mode with the two bounds from the arguments. It
 * prints summary statistics over every loaded reading, then counts the readings that fail the
 * session's limit check. Last, it exports all readings with culture-dependent short date and time.
 * Exit code 2 means wrong usage, 1 a failed import or export, and 0 success.
 */
using System;
using System.Globalization;
using System.Linq;
using JALROBEX;
using RENNOVAN;
using Statistics;
using pfile;

namespace SessionExample
{
    /// <summary>
    /// Importiert eine Messdatei, zeigt ihre Kennwerte und exportiert sie als CSV.
    /// Aufruf: SessionExample importdatei csvdatei untergrenze obergrenze
    /// </summary>
    public class Program
    {
        public static int Main(String[] args)
        {
            // Exit code 2 keeps a usage error apart from the I/O failures below, which return 1.
            if (args.Length != 4)
            {
                Console.Error.WriteLine("Aufruf: SessionExample <importdatei> <csvdatei> <untergrenze> <obergrenze>");
                return 2;
            }

            Session session = new Session();
            // Per the tests, LoadData returns false for a missing file or one without records and
            // leaves the session unchanged.
            if (!session.LoadData(args[0]))
            {
                Console.Error.WriteLine("Import fehlgeschlagen: " + args[0]);
                return 1;
            }
            session.Modus = GlobalLimitModus.gmLimits;
            // Invariant culture makes "80.5" parse the same on every machine; a malformed bound
            // throws FormatException instead of returning an exit code.
            session.LimitLow = double.Parse(args[2], CultureInfo.InvariantCulture);
            session.LimitHigh = double.Parse(args[3], CultureInfo.InvariantCulture);

            SummaryStats stats = new SummaryStats();
            // The statistics cover all loaded readings, including those outside the limits.
            stats.Calculate(session._values);
            Console.WriteLine("Anzahl:             " + stats.Count);
            Console.WriteLine("Mittelwert:         " + stats.Mean.ToString("0.00") + " " + RennoVan.cLusterUnit);
            Console.WriteLine("Standardabweichung: " + stats.StandardDeviation.ToString("0.00"));
            Console.WriteLine("Minimum:            " + stats.Minimum.ToString("0.0"));
            Console.WriteLine("Maximum:            " + stats.Maximum.ToString("0.0"));
            Console.WriteLine("Median:             " + stats.Median.ToString("0.00"));

            // The mode and both bounds must be set before this count. With bounds 80 and 95,
            // readings 79.9 and 95.1 are counted and 80 and 95 are not, because both bounds are
            // inclusive.
            int iRejected = session._values.Count(obj => !session.CheckLimits(obj));
            Console.WriteLine(RennoVan.GetModeText(session.Modus) + " (" + args[2] + " - " + args[3] + "): "
                              + iRejected + " Messwerte außerhalb");

            // With no separator argument, the default ";" is used; an empty reading list makes
            // this return false.
            if (!session.ExportData(args[1], MITEZA_GLOBALS_001.GlobalDateFormat.gdShortDate,
                                    MITEZA_GLOBALS_001.GlobalTimeFormat.gtShortTime, session._values))
            {
                Console.Error.WriteLine("Export fehlgeschlagen: " + args[1]);
                return 1;
            }
            Console.WriteLine("Exportiert: " + args[1]);
            return 0;
        }
    }
}
