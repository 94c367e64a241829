/*
 * Provides a templated control that lists six weeks of dates in its template's ComboBox and
 * exposes the chosen date as SelectedDateTime. A CalendarDaysGenerator owned by the control
 * supplies the dates. DisplayMonth forwards each change to it, and the ComboBox selection is bound
 * both ways to SelectedDateTime.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BriroTra.WpfDateTimePicker
{
    public class DateTimePicker : Control
    {
        public static readonly DependencyProperty DisplayMonthProperty =
            DependencyProperty.Register("DisplayMonth", typeof(DateTime), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(DateTime.Today, OnDisplayMonthChanged));

        /// <summary>
        /// Runs only when the value changes, not for the DateTime.Today default, and the generator
        /// already starts on the current month.
        /// </summary>
        private static void OnDisplayMonthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DateTimePicker)d).m_CalendarDays.DisplayMonth = (DateTime)e.NewValue;
        }

        public DateTime DisplayMonth
        {
            get { return (DateTime)GetValue(DisplayMonthProperty); }
            set { SetValue(DisplayMonthProperty, value); }
        }

        public static readonly DependencyProperty SelectedDateTimeProperty =
            DependencyProperty.Register("SelectedDateTime", typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null));

        public DateTime? SelectedDateTime
        {
            get { return (DateTime?)GetValue(SelectedDateTimeProperty); }
            set { SetValue(SelectedDateTimeProperty, value); }
        }

        static DateTimePicker()
        {
            // Points the default style key at this type so that the theme style for
            // DateTimePicker, with its template, is applied.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DateTimePicker),
                                                                      new FrameworkPropertyMetadata(typeof(DateTimePicker)));
        }

        private readonly CalendarDaysGenerator m_CalendarDays = new CalendarDaysGenerator();

        private ComboBox PART_ComboBox;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.PART_ComboBox = (GetTemplateChild("PART_ComboBox") as ComboBox);
            this.PART_ComboBox.ItemsSource = m_CalendarDays;
            // Picking a day writes that date into SelectedDateTime, and setting SelectedDateTime
            // selects the matching date when it is in the list.
            this.PART_ComboBox.SetBinding(ComboBox.SelectedItemProperty,
                new Binding("SelectedDateTime") { Source = this, Mode = BindingMode.TwoWay });
        }
    }
}
