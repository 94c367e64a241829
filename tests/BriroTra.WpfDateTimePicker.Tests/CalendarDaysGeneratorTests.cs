/*
 * Checks that the calendar page generator yields 42 consecutive dates (six weeks), starting on the
 * chosen first day of week before the month's 1st. It also checks that changing DisplayMonth or
 * FirstDayOfWeek on a live instance leaves it equal to a freshly built one, which Assert.Equal
 * compares date by date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace BriroTra.WpfDateTimePicker.Tests
{
    public class CalendarDaysGeneratorTests
    {
        [Fact]
        public void PageHoldsSixWeeksFromTheFirstDayOfWeekBeforeTheFirst()
        {
            // 2026-12-01 is a Tuesday: the page starts on Monday 2026-11-30 and holds all of December.
            var days = new CalendarDaysGenerator(new DateTime(2026, 12, 11), DayOfWeek.Monday);

            // Here 2026-11-30 plus 41 days ends on 2027-01-10, so the page runs past the end of
            // December.
            Assert.Equal(Enumerable.Range(0, 42).Select(i => new DateTime(2026, 11, 30).AddDays(i)), days);
        }

        [Fact]
        public void PageStartsAWeekBeforeWhenTheFirstFallsOnTheFirstDayOfWeek()
        {
            var days = new CalendarDaysGenerator(new DateTime(2026, 12, 1), DayOfWeek.Tuesday);

            // Tuesday is both the 1st's weekday and the first day of week, so the page starts
            // seven days earlier on 2026-11-24 and shows a full leading week of November.
            Assert.Equal(new DateTime(2026, 11, 24), days[0]);
        }

        [Fact]
        public void DisplayMonthChangeShiftsToTheNewMonthsPage()
        {
            var days = new CalendarDaysGenerator(new DateTime(2026, 12, 1), DayOfWeek.Sunday);
            var changed = new List<string>();
            ((INotifyPropertyChanged)days).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Near forward, near back (pages overlap), then far forward and far back (no overlap).
            foreach (var month in new[] { new DateTime(2027, 1, 1), new DateTime(2026, 12, 1), new DateTime(2031, 5, 1), new DateTime(2020, 2, 1) })
            {
                // Cleared for each month, so the check below sees only notifications from this one
                // assignment.
                changed.Clear();
                days.DisplayMonth = month;

                Assert.Equal(new CalendarDaysGenerator(month, DayOfWeek.Sunday), days);
                Assert.Contains("DisplayMonth", changed);
            }
        }

        [Fact]
        public void FirstDayOfWeekChangeRealignsThePage()
        {
            var days = new CalendarDaysGenerator(new DateTime(2026, 12, 1), DayOfWeek.Sunday);

            // Back to Saturday, then forward to Monday.
            foreach (var firstDayOfWeek in new[] { DayOfWeek.Saturday, DayOfWeek.Monday })
            {
                days.FirstDayOfWeek = firstDayOfWeek;

                Assert.Equal(new CalendarDaysGenerator(new DateTime(2026, 12, 1), firstDayOfWeek), days);
            }
        }
    }
}
