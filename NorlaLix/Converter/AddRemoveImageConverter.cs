/*
 * Turns a bool into one of two images embedded in the assembly that holds App: true gives the
 * selected bookmark image, false the add image. Unboxing means a null or non-bool value throws,
 * and ConvertBack throws, so only one-way bindings work.
 */
using NorlaLix.Models;
using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace NorlaLix.Converter
{
    public class AddRemoveImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value == true)
            {
                return ImageSource.FromResource("NorlaLix.Images.Bookmark_Selected.png", typeof(App).GetTypeInfo().Assembly);
            }
            else
            {
                return ImageSource.FromResource("NorlaLix.Images.Bookmark_Add.png", typeof(App).GetTypeInfo().Assembly);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
