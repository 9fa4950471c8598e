// Stand-in for Mediapipe.Net's generated protobuf types ImageFormat and NormalizedLandmarkList:
// only the members BodyPoseDetector reads.
namespace Mediapipe.Net.Framework.Protobuf;

public static class ImageFormat
{
    public static class Types
    {
        public enum Format
        {
            Srgb = 1,
        }
    }
}

public sealed class NormalizedLandmarkList
{
    public List<NormalizedLandmark> Landmark { get; } = [];
}

public sealed class NormalizedLandmark
{
    public float X { get; set; }
    public float Y { get; set; }
    public bool HasVisibility { get; set; }
    public float Visibility { get; set; }
}
