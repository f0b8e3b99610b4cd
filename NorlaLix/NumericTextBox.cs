/*
 * Keeps an Entry's text and a clamped decimal value in step in both directions. Typing raises
 * TextChanged, which parses the text and sets NumericValue. The coerce callback then clamps that
 * value to Minimum..Maximum, and the change callback rewrites the text when it no longer reads as
 * the value. Setting NumericValue from code or a binding runs the same coerce and change
 * callbacks. The text it writes comes back through TextChanged, parses to the same value and stops
 * there.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NorlaLix
{
    /// <summary>
    /// Entry for a number. Text and NumericValue follow each other: empty text is null, and a
    /// number outside Minimum..Maximum is held at the bound it passed.
    /// </summary>
    public class NumericTextBox : Entry
    {
        public static readonly BindableProperty NumericValueProperty =
            BindableProperty.Create(nameof(NumericValue), typeof(decimal?), typeof(NumericTextBox), null, BindingMode.TwoWay,
                coerceValue: CoerceNumericValue, propertyChanged: NumericValueChanged);
        public decimal? NumericValue
        {
            get => (decimal?)GetValue(NumericValueProperty);
            set => SetValue(NumericValueProperty, value);
        }

        /// <summary>
        /// The decimal.MinValue and decimal.MaxValue defaults leave the value unclamped until
        /// bounds are set.
        /// </summary>
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(decimal), typeof(NumericTextBox), decimal.MinValue);
        public decimal Minimum
        {
            get => (decimal)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(decimal), typeof(NumericTextBox), decimal.MaxValue);
        public decimal Maximum
        {
            get => (decimal)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public NumericTextBox()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += NumericTextBox_TextChanged;
        }

        private decimal? ParseText()
        {
            // Parsing and formatting both use the current culture, so text this box writes parses
            // back. Text that does not parse, such as a lone "-", gives null but is left on
            // screen, because null matches null in ShowNumericValue.
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal number))
            {
                return number;
            }
            return null;
        }

        private void ShowNumericValue()
        {
            // Text that already reads as the value is kept as typed, for example "12." or "012".
            if (ParseText() != NumericValue)
            {
                Text = NumericValue?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;
            }
        }

        private void NumericTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            NumericValue = ParseText();
            // A value held at a bound is shown as that bound.
            ShowNumericValue();
        }

        private static object CoerceNumericValue(BindableObject bindable, object value)
        {
            var box = (NumericTextBox)bindable;
            var number = (decimal?)value;
            if (number == null)
            {
                return null;
            }
            // With Minimum 1 and Maximum 10, 0 becomes Math.Max(1, Math.Min(10, 0)) = 1, and 15
            // becomes 10.
            return Math.Max(box.Minimum, Math.Min(box.Maximum, number.Value));
        }

        private static void NumericValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((NumericTextBox)bindable).ShowNumericValue();
        }
    }
}
