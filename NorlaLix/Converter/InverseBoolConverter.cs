/*
 * Negates a bool for binding; ConvertBack throws, so only one-way bindings work.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorlaLix.Converter
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is bool)
            {
                return !(bool)value;
            }
            // Null or any non-bool value yields true, as if the input were false.
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
