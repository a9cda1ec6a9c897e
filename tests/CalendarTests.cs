using System.Runtime.Serialization;
using SYCLDMOD.Models;
using Xunit;

namespace Tests
{
    // The period rules that need no database: a calendar object over a 12-period syscont row.
    public class CalendarTests
    {
        static SYCLDMOD.SYCLDMOD Calendar()
        {
            var calendar = (SYCLDMOD.SYCLDMOD)FormatterServices.GetUninitializedObject(typeof(SYCLDMOD.SYCLDMOD));
            calendar.syscont = new Syscont { Periods = 12 };
            return calendar;
        }

        [Theory]
        [InlineData(11, 2024, 3, 2, 2025)]
        [InlineData(12, 2024, 24, 12, 2026)]
        [InlineData(2, 2024, -3, 11, 2023)]
        [InlineData(2, 2024, -15, 11, 2022)]
        [InlineData(6, 2024, -2, 4, 2024)]
        public void IncrementPeriodRollsTheYearOverAtThePeriodCount(int period, int year, int by, int wantPeriod, int wantYear)
        {
            Calendar().CLNDR_INCREMENT_PERIOD(by, ref period, ref year);
            Assert.Equal((wantPeriod, wantYear), (period, year));
        }

        [Fact]
        public void PeriodDifferenceCountsAcrossTheYearEnd()
        {
            Assert.Equal(4, Calendar().CLNDR_PERIOD_DIFF(3, 2024, 11, 2023));
        }

        [Fact]
        public void ModuleCodesMapBothWaysAndUnknownGivesNone()
        {
            var calendar = Calendar();
            Assert.Equal(3, calendar.CLNDR_GET_MDL_CODE("AR"));
            Assert.Equal("AP", calendar.CLNDR_GET_MDL_CHAR_CODE(4));
            Assert.Equal(0, calendar.CLNDR_GET_MDL_CODE("ZZ"));
            Assert.Equal("", calendar.CLNDR_GET_MDL_CHAR_CODE(10));
        }
    }
}
