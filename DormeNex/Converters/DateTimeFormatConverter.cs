using System;
using Microsoft.UI.Xaml.Data;

namespace DormeNex.Converters;

/// <summary>
/// Converts DateTime? to a formatted string using the parameter as format hint.
/// Parameters: "date" → "Jan 15, 2026", "week" → "Week of Jan 15, 2026",
/// "month" → "January 2026", "mini" → "01/15", default → "Jan 15, 2026  15:42"
/// </summary>
public class DateTimeFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Non-DateTime values, including null, give an empty string.
        if (value is not DateTime dt)
            return string.Empty;

        string format = parameter as string ?? "";
        // Every branch calls ToLocalTime, so Utc and Unspecified values are shifted from UTC and
        // Local values are kept as they are. A missing or unknown parameter gives the
        // date-and-time form.
        return format switch
        {
            "date"  => dt.ToLocalTime().ToString("MMM d, yyyy"),
            "week"  => $"Week of {dt.ToLocalTime():MMM d, yyyy}",
            "month" => dt.ToLocalTime().ToString("MMMM yyyy"),
            "mini"  => dt.ToLocalTime().ToString("MM/dd"),
            _       => dt.ToLocalTime().ToString("MMM d, yyyy  HH:mm"),
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
