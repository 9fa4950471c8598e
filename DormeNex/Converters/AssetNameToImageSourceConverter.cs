/*
 * Turns a bound image name into a BitmapImage loaded as a PNG from the app package's
 * Resources/Imported/Images folder. Non-string, empty or whitespace values fall back to
 * GiraffeStrightCenter.png, and converting back throws.
 */
using System;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media.Imaging;

namespace DormeNex.Converters;

public class AssetNameToImageSourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is string imageName)
        {
            if (string.IsNullOrWhiteSpace(imageName))
                imageName = "GiraffeStrightCenter";

            return new BitmapImage(new Uri($"ms-appx:///Resources/Imported/Images/{imageName}.png"));
        }

        return new BitmapImage(new Uri("ms-appx:///Resources/Imported/Images/GiraffeStrightCenter.png"));
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
