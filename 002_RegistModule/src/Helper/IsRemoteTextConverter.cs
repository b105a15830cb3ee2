/*
 * Turns a bool IsRemote value into the display name for the module kind. False gives the repeater
 * name, true gives the remote name, and null passes through as null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RegistModule.Properties;


namespace RegistModule.Helper
{
    public class IsRemoteTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            //IsRemoteはMode(1or2) (IsRemote : TrueはMode2, False:Mode1)
            if (!(bool)value)
            {
                return Strings.DefRepeaterModuleName;
            }

            return Strings.DefRemoteModuleName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way binding is supported, so converting the text back always throws.
            throw new NotSupportedException("failed");
        }
    }
}
