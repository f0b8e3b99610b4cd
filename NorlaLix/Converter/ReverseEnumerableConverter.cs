/*
 * Reverses item lists for display: value is tried as a list of InterfaceSpeedItem, BitModeItem,
 * ResolutionItem, then ConfigItem, and the first match with two or more items comes back reversed.
 * Anything else, including null, empty or one-item lists and lists of other item types, is
 * returned unchanged.
 */
using NorlaLix.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace NorlaLix.Converter
{
    public class ReverseEnumerableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var interfacespeed_list = value as List<InterfaceSpeedItem>;
            if (interfacespeed_list != null && interfacespeed_list.Count > 1)
            {
                // AsEnumerable makes Reverse bind to the LINQ method, which yields a new sequence
                // and leaves the list as it is; List.Reverse would reorder the list in place and
                // return nothing.
                return interfacespeed_list.AsEnumerable().Reverse();
            }
            var bitmode_list = value as List<BitModeItem>;
            if (bitmode_list != null && bitmode_list.Count > 1)
            {
                return bitmode_list.AsEnumerable().Reverse();
            }
            var res_list = value as List<ResolutionItem>;
            if (res_list != null && res_list.Count > 1)
            {
                return res_list.AsEnumerable().Reverse();
            }
            var configitem_list = value as List<ConfigItem>;
            if (configitem_list != null && configitem_list.Count > 1)
            {
                return configitem_list.AsEnumerable().Reverse();
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
