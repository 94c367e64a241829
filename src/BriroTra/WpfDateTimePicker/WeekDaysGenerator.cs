/*
 * Keeps an observable, read-only list of the seven weekdays in display order, beginning with a
 * chosen first day, and changing FirstDayOfWeek rotates the existing list.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;

namespace BriroTra.WpfDateTimePicker
{
    public class WeekDaysGenerator : ReadOnlyObservableCollection<DayOfWeek>
    {
        public WeekDaysGenerator()
            : this(DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek)
        {
        }

        public WeekDaysGenerator(DayOfWeek firstDayOfWeek)
            : base(new ObservableCollection<DayOfWeek>())
        {
            var nextDay = firstDayOfWeek;
            for (var i = 0; i < 7; i++)
            {
                Items.Add(nextDay);
                // Wraps after Saturday, so starting on Monday gives Monday through Saturday, then
                // Sunday.
                nextDay = (DayOfWeek)(((int)nextDay + 1) % 7);
            }
            m_FirstDayOfWeek = firstDayOfWeek;
        }

        private DayOfWeek m_FirstDayOfWeek;
        public DayOfWeek FirstDayOfWeek
        {
            get { return m_FirstDayOfWeek; }
            set
            {
                if (value == FirstDayOfWeek) return;
                if (value > DayOfWeek.Saturday) throw new InvalidEnumArgumentException("value", (int)value, value.GetType());
                m_FirstDayOfWeek = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstDayOfWeek"));
                UpdateDays();
            }
        }

        private void UpdateDays()
        {
            // Rotates by moving the head to the end until the chosen day leads, so going from
            // Sunday to Wednesday takes three moves. The cast works because the base constructor
            // was handed an ObservableCollection.
            while (Items[0] != FirstDayOfWeek)
                ((ObservableCollection<DayOfWeek>)Items).Move(0, Items.Count - 1);
        }
    }
}
