using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorlaLix.Converter
{
    /// <summary>
    /// Shows the value in red when the number typed into the NumericTextBox passed as parameter is
    /// larger than the bound value.
    /// </summary>
    public class InvalidToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Set the color to red when the text box value exceeds value
            if (parameter is NumericTextBox)
            {
                if ((parameter as NumericTextBox).NumericValue != null)
                {
                    // The typed value keeps its fraction, so 1145.9 is larger than 1145.
                    var p = (decimal)(parameter as NumericTextBox).NumericValue;
                    // Expects an int bound value; any other type throws an InvalidCastException.
                    int v = (int)value;
                    if (p > v)
                    {
                        return Color.Red;
                    }
                }
            }

            // Black when the box is empty, or when the parameter is not a NumericTextBox.
            return Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
