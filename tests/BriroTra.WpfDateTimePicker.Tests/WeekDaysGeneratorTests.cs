/*
 * Checks that the weekday header generator lists all seven DayOfWeek values from its
 * FirstDayOfWeek, wrapping past Saturday to Sunday. It also checks that changing the first day
 * rotates an existing instance and that an out-of-range day is rejected.
 */
using System;
using System.ComponentModel;
using Xunit;

namespace BriroTra.WpfDateTimePicker.Tests
{
    public class WeekDaysGeneratorTests
    {
        [Fact]
        public void WeekStartsOnTheFirstDayAndWrapsPastSaturday()
        {
            var days = new WeekDaysGenerator(DayOfWeek.Friday);

            Assert.Equal(new[] { DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday, DayOfWeek.Monday,
                                 DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday }, days);
        }

        [Fact]
        public void FirstDayOfWeekChangeRotatesTheWeek()
        {
            var days = new WeekDaysGenerator(DayOfWeek.Sunday);

            days.FirstDayOfWeek = DayOfWeek.Wednesday;

            Assert.Equal(new WeekDaysGenerator(DayOfWeek.Wednesday), days);
        }

        [Fact]
        public void DayPastSaturdayIsRefusedAndTheWeekStays()
        {
            var days = new WeekDaysGenerator(DayOfWeek.Monday);

            // Seven is one past Saturday, the last defined DayOfWeek, so the setter throws and the
            // Monday start stays.
            Assert.Throws<InvalidEnumArgumentException>(() => days.FirstDayOfWeek = (DayOfWeek)7);

            Assert.Equal(DayOfWeek.Monday, days.FirstDayOfWeek);
            Assert.Equal(new WeekDaysGenerator(DayOfWeek.Monday), days);
        }
    }
}
