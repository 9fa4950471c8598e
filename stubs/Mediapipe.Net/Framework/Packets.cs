// Stand-in for Mediapipe.Net's packets and Timestamp: only the members BodyPoseDetector calls.
using Mediapipe.Net.Framework.Format;
using Mediapipe.Net.Framework.Protobuf;

namespace Mediapipe.Net.Framework.Packets;

public abstract class Packet<T> : IDisposable
{
    private T? _value;
    private bool _hasValue;

    internal void Set(T value)
    {
        _value = value;
        _hasValue = true;
    }

    public T Get() => _hasValue ? _value! : throw new InvalidOperationException("The packet is empty.");

    public bool IsEmpty() => !_hasValue;

    public void Dispose()
    {
    }
}

public sealed class Timestamp : IDisposable
{
    public Timestamp(long microseconds)
    {
    }

    public void Dispose()
    {
    }
}

public sealed class ImageFramePacket : Packet<ImageFrame>
{
    /// <summary>
    /// The timestamp argument is ignored in this stub; the real packet is made at that timestamp.
    /// </summary>
    public ImageFramePacket(ImageFrame imageFrame, Timestamp timestamp) => Set(imageFrame);
}

public sealed class BoolPacket : Packet<bool>;

public sealed class NormalizedLandmarkListPacket : Packet<NormalizedLandmarkList>;
