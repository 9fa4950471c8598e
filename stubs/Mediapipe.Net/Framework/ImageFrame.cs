// Stand-in for Mediapipe.Net's ImageFrame: a pixel buffer the frame owns, only the members
// BodyPoseDetector calls.
using System.Runtime.InteropServices;
using Mediapipe.Net.Framework.Protobuf;

namespace Mediapipe.Net.Framework.Format;

public sealed class ImageFrame : IDisposable
{
    private const int SrgbChannelCount = 3;
    private IntPtr _pixelData;

    public ImageFrame(ImageFormat.Types.Format format, int width, int height, uint alignmentBoundary)
    {
        // Srgb holds three bytes per pixel; each row is padded up to the alignment boundary.
        var alignment = (int)Math.Max(alignmentBoundary, 1u);
        var widthStep = (width * SrgbChannelCount + alignment - 1) / alignment * alignment;
        _pixelData = Marshal.AllocHGlobal(widthStep * height);
    }

    public IntPtr MutablePixelData() => _pixelData;

    public void Dispose()
    {
        Marshal.FreeHGlobal(_pixelData);
        _pixelData = IntPtr.Zero;
    }
}
