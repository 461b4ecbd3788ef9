/*
 * Checks limit evaluation, the mode heading texts and which bound fields each mode enables. Every
 * limit check runs against a fresh session with bounds 80 and 95, so each assertion probes a value
 * just inside or just outside one bound.
 */
using System;
using JALROBEX;
using RENNOVAN;
using Xunit;

namespace JALROBEX.Tests
{
    public class LimitTests
    {
        /// <summary>
        /// Only Value is set on the reading, so CheckLimits is exercised on the value alone.
        /// </summary>
        private static bool Check(GlobalLimitModus modus, double value)
        {
            Session session = new Session { Modus = modus, LimitLow = 80, LimitHigh = 95 };
            return session.CheckLimits(new GM75DataObject { Value = value });
        }

        [Fact]
        public void CheckLimits_AppliesTheBoundsOfEachMode()
        {
            // Both bounds are inclusive.
            Assert.True(Check(GlobalLimitModus.gmLowerLimit, 80));
            // 79.9 lies just under the lower bound 80; 500 passes because lower-limit mode ignores
            // the upper bound 95.
            Assert.False(Check(GlobalLimitModus.gmLowerLimit, 79.9));
            Assert.True(Check(GlobalLimitModus.gmLowerLimit, 500));
            Assert.True(Check(GlobalLimitModus.gmUpperLimit, 95));
            // 95.1 lies just over the upper bound, while 0 passes because upper-limit mode has no
            // lower bound.
            Assert.False(Check(GlobalLimitModus.gmUpperLimit, 95.1));
            Assert.True(Check(GlobalLimitModus.gmUpperLimit, 0));
            Assert.True(Check(GlobalLimitModus.gmLimits, 80));
            Assert.True(Check(GlobalLimitModus.gmLimits, 95));
            // In both-bounds mode each bound is still inclusive, and a value just outside either
            // side fails.
            Assert.False(Check(GlobalLimitModus.gmLimits, 79.9));
            Assert.False(Check(GlobalLimitModus.gmLimits, 95.1));
            // No limit mode accepts any value whatever the stored limits.
            Assert.True(Check(GlobalLimitModus.gmNoLimit, -1));
            Assert.True(Check(GlobalLimitModus.gmNoLimit, 1000));
        }

        [Fact]
        public void GetModeText_ReadsTheHeadingOfEachModeFromTheResource()
        {
            Assert.Equal("Oberen Grenzwert bearbeiten", RennoVan.GetModeText(GlobalLimitModus.gmUpperLimit));
            Assert.Equal("Unteren Grenzwert bearbeiten", RennoVan.GetModeText(GlobalLimitModus.gmLowerLimit));
            // Both-bounds mode joins the two headings with a slash, upper heading first.
            Assert.Equal("Oberen Grenzwert bearbeiten/Unteren Grenzwert bearbeiten",
                RennoVan.GetModeText(GlobalLimitModus.gmLimits));
            // No-limit mode has its own text rather than an empty one.
            Assert.Equal("Obergrenze entfällt", RennoVan.GetModeText(GlobalLimitModus.gmNoLimit));
        }

        [Theory]
        [InlineData(GlobalLimitModus.gmNoLimit, false, false)]
        [InlineData(GlobalLimitModus.gmLowerLimit, true, false)]
        [InlineData(GlobalLimitModus.gmUpperLimit, false, true)]
        [InlineData(GlobalLimitModus.gmLimits, true, true)]
        public void ImportantFieldsOfModus_EnablesTheFieldsOfTheMode(GlobalLimitModus modus, bool low, bool high)
        {
            // Both out flags are always assigned; each mode enables exactly the fields of the
            // bounds it checks, and no-limit mode enables neither.
            RennoVan.ImportantFieldsOfModus(modus, out bool bLow, out bool bHigh);
            Assert.Equal(low, bLow);
            Assert.Equal(high, bHigh);
        }
    }
}
