// Stand-in for SkiaSharp.Views.WinUI's SKXamlCanvas and SKPaintSurfaceEventArgs (the package is not
// served here): a WinUI element that raises PaintSurface with a SkiaSharp surface of its size in
// pixels and shows what was drawn as a bitmap.
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace SkiaSharp.Views.Windows;

public class SKPaintSurfaceEventArgs : EventArgs
{
    public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
    {
        Surface = surface;
        Info = info;
    }

    public SKSurface Surface { get; }
    public SKImageInfo Info { get; }
}

public class SKXamlCanvas : Canvas
{
    private readonly Image _image = new() { Stretch = Stretch.Fill };
    private WriteableBitmap? _bitmap;

    public event EventHandler<SKPaintSurfaceEventArgs>? PaintSurface;

    public SKXamlCanvas()
    {
        Children.Add(_image);
        SizeChanged += (_, _) => Invalidate();
    }

    /// <summary>Draws again now, on the UI thread, at the element's current size.</summary>
    public void Invalidate()
    {
        var scale = XamlRoot?.RasterizationScale ?? 1;
        var width = (int)(ActualWidth * scale);
        var height = (int)(ActualHeight * scale);
        if (width <= 0 || height <= 0) return;

        var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
        using var bitmap = new SKBitmap(info);
        using (var surface = SKSurface.Create(info, bitmap.GetPixels(), info.RowBytes))
        {
            surface.Canvas.Clear(SKColors.Transparent);
            PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            surface.Canvas.Flush();
        }

        if (_bitmap is null || _bitmap.PixelWidth != width || _bitmap.PixelHeight != height)
        {
            _bitmap = new WriteableBitmap(width, height);
            _image.Source = _bitmap;
        }
        using (var stream = _bitmap.PixelBuffer.AsStream())
            stream.Write(bitmap.GetPixelSpan());
        _bitmap.Invalidate();
        _image.Width = ActualWidth;
        _image.Height = ActualHeight;
    }
}
