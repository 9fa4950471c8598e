using System;
using Microsoft.UI.Xaml.Data;

namespace DormeNex.Converters;

/// <summary>
/// Formats a percentage that is already on the 0–100 scale, e.g. 42.5 gives "42.5%".
/// </summary>
public class PercentageFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is double percentage ? $"{percentage:0.#}%" : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
