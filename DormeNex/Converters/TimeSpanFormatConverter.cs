using System;
using Microsoft.UI.Xaml.Data;

namespace DormeNex.Converters;

/// <summary>
/// Converts a duration in seconds (double) to "mm:ss", or "hh:mm:ss" from one hour up, the same
/// text the tray tooltip shows.
/// </summary>
public class TimeSpanFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var elapsed = TimeSpan.FromSeconds(value is double seconds && double.IsFinite(seconds) ? seconds : 0);
        return elapsed.Hours > 0
            ? $"{elapsed.Hours:D2}:{elapsed.Minutes:D2}:{elapsed.Seconds:D2}"
            : $"{elapsed.Minutes:D2}:{elapsed.Seconds:D2}";
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
