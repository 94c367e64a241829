/*
 * Keeps a read-only, observable list of exactly 42 consecutive dates (six full weeks) that covers
 * a display month and starts on a chosen first weekday. The constructor fills the list directly.
 * After that, changing DisplayMonth or FirstDayOfWeek raises a property change and then shifts the
 * existing list in place instead of replacing it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;

namespace BriroTra.WpfDateTimePicker
{
    public sealed class CalendarDaysGenerator : ReadOnlyObservableCollection<DateTime>
    {
        public CalendarDaysGenerator()
            : this(DateTime.Now, DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek)
        {
        }
        public CalendarDaysGenerator(DateTime month, DayOfWeek firstDayOfWeek)
            : base(new ObservableCollection<DateTime>())
        {
            DateTime firstDay = new DateTime(month.Year, month.Month, 1);
            // Steps back at least one day, so a month whose 1st already falls on the first weekday
            // gets a full leading week: with Sunday first and a Sunday 1st, the grid starts seven
            // days earlier.
            var nextDay = firstDay.AddDays(-1);
            while (nextDay.DayOfWeek != firstDayOfWeek)
                nextDay = nextDay.AddDays(-1);
            for (var i = 0; i < 42; i++)
            {
                Items.Add(nextDay);
                nextDay = nextDay.AddDays(1);
            }
            m_DisplayMonth = month;
            m_FirstDayOfWeek = firstDayOfWeek;
        }

        private DateTime m_DisplayMonth;
        public DateTime DisplayMonth
        {
            get { return m_DisplayMonth; }
            set
            {
                if (value == DisplayMonth) return;
                m_DisplayMonth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DisplayMonth"));
                UpdateDays();
            }
        }

        private DayOfWeek m_FirstDayOfWeek;
        public DayOfWeek FirstDayOfWeek
        {
            get { return m_FirstDayOfWeek; }
            set
            {
                if (value == FirstDayOfWeek) return;
                m_FirstDayOfWeek = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstDayOfWeek"));
                UpdateDays();
            }
        }

        private void UpdateDays()
        {
            DateTime firstDay = new DateTime(DisplayMonth.Year, DisplayMonth.Month, 1);
            var calendarStart = firstDay.AddDays(-1);
            while (calendarStart.DayOfWeek != FirstDayOfWeek)
                calendarStart = calendarStart.AddDays(-1);

            var calendarEnd = calendarStart.AddDays(41);

            // The count stays 42 throughout, because each step drops a date from one end and adds
            // one at the other, and dates present in both grids are kept.
            if (calendarStart == Items[0]) return;

            if (calendarStart < Items[0])
            {
                // Only dates before the current first item are new, and if the grids do not
                // overlap, all 42 are replaced. Inserting from the latest date backwards keeps the
                // list ascending.
                var extrasEnd = (calendarEnd < Items[0]) ? calendarEnd : Items[0].AddDays(-1);
                for (var extra = extrasEnd; extra >= calendarStart; extra = extra.AddDays(-1))
                {
                    Items.RemoveAt(Items.Count - 1);
                    Items.Insert(0, extra);
                }
            }
            else
            {
                // Moving forward four weeks keeps the last 14 dates, removes 28 from the front and
                // appends the 28 days after the old last item.
                var extrasStart = (calendarStart > Items[Items.Count - 1])
                    ? calendarStart
                    : Items[Items.Count - 1].AddDays(1);
                for (var extra = extrasStart; extra <= calendarEnd; extra = extra.AddDays(1))
                {
                    Items.RemoveAt(0);
                    Items.Add(extra);
                }
            }
        }
    }
}
