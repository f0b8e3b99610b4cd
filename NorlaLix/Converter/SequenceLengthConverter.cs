/*
 * Formats a duration in seconds as text in the largest unit that fits: days, hours, minutes or
 * seconds, with the localized unit name from the app resources. Formatting only runs one way;
 * ConvertBack ignores its input.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using NorlaLix.Resx;

namespace NorlaLix.Converter
{
    public class SequenceLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing needs a boxed float; a double, an int or null throws here.
            float seconds = (float)value;

            // Each unit has two bands: 10 or more shows no decimals, 1 to 10 shows one. For
            // example, 864000 s gives "10" days and 90000 s gives "1.0" days.
            if (seconds >= 10.0f * 86400.0f)
            {
                float days = seconds / 86400.0f;
                // String.Format without a provider uses the current culture, not the culture
                // argument.
                return String.Format("{0:N0} {1}", days, AppResources.Days);
            }
            else if (seconds >= 86400.0f)
            {
                float days = seconds / 86400.0f;
                return String.Format("{0:N1} {1}", days, AppResources.Days);
            }
            else if (seconds >= 10.0f * 3600.0f)
            {
                float hours = seconds / 3600.0f;
                return String.Format("{0:N0} {1}", hours, AppResources.Hours);
            }
            else if (seconds >= 3600.0f)
            {
                float hours = seconds / 3600.0f;
                return String.Format("{0:N1} {1}", hours, AppResources.Hours);
            }
            else if (seconds >= 10.0f * 60.0f)
            {
                float minutes = seconds / 60.0f;
                return String.Format("{0:N0} {1}", minutes, AppResources.Minutes);
            }
            else if (seconds >= 60.0f)
            {
                float minutes = seconds / 60.0f;
                return String.Format("{0:N1} {1}", minutes, AppResources.Minutes);
            }
            else if (seconds >= 10.0f)
            {
                return String.Format("{0:N0} {1}", seconds, AppResources.Seconds);
            }
            else if (seconds >= 1.0f)
            {
                return String.Format("{0:N1} {1}", seconds, AppResources.Seconds);
            }
            // Anything under one second, including zero and negative values, shows two decimals.
            return String.Format("{0:N2} {1}", seconds, AppResources.Seconds);
        }

        /// <summary>
        /// Always returns the boxed int 0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }
}
