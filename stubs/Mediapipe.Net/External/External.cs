// Stand-in for Mediapipe.Net.External's Glog and StdString: only the members
// FileSystemMediaPipeResourceManager calls. There is no native logging or std::string here.
namespace Mediapipe.Net.External;

public static class Glog
{
    public static int MinLogLevel { get; set; }

    public static void Initialize(string name)
    {
    }
}

public sealed class StdString : IDisposable
{
    private IntPtr _native;
    private byte[]? _bytes;

    public StdString(IntPtr native, bool isOwner) => _native = native;

    public StdString(byte[] bytes) => _bytes = bytes;

    public void Swap(StdString other)
    {
        (_native, other._native) = (other._native, _native);
        (_bytes, other._bytes) = (other._bytes, _bytes);
    }

    public void Dispose()
    {
    }
}
