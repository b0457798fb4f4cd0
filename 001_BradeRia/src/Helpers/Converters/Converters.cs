using Avalonia.Data.Converters;
using BradeRia.Helpers.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BradeRia.Helpers.Converters
{
    /// <summary>
    /// A command name such as "_PWBENA" shown by its label, the language text of "ID_FRDTEXT_PWBENA".
    /// </summary>
    public class CmdToNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ("ID_FRDTEXT" + value).GetLanguage(App.Host.Services.GetRequiredService<GlobalVariable>());

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when the key differs from the parameter.
    /// </summary>
    public class KeyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && value.ToString() != parameter?.ToString();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The "add-on required" switch is usable while either add-on (2 or 5 digits) is on.
    /// </summary>
    public class AD2OF5SwitchConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture) =>
            values.Any(v => v is true);
    }

    /// <summary>
    /// A barcode's text shows where every condition holds.
    /// </summary>
    public class TextBlockShowConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture) =>
            values.All(v => v is true);
    }

    /// <summary>
    /// A byte typed as a number, or as hex with "0x" (the four-character boxes); an empty box is null.
    /// </summary>
    public class StringToNullableByteConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrEmpty(value as string) ? null
            : ((string)value).StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? System.Convert.ToByte((string)value, 16)
            : byte.Parse((string)value, culture);
    }
}
