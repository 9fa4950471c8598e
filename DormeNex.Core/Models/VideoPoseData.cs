/*
 * JSON-bound pose-tracking data for a video. A clip holds timed frames, each frame holds detected
 * poses, and each pose holds named landmark points with x, y and confidence. The attributes map
 * each property to a lowercase or camelCase JSON key. Absent lists default to empty, and absent
 * names default to an empty string.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DormeNex.Core.Models;

public record VideoPoseData
{
    [JsonPropertyName("frames")]
    public List<PoseFrame> Frames { get; init; } = new();

    [JsonPropertyName("duration")]
    public double Duration { get; init; }

    [JsonPropertyName("frameRate")]
    public int FrameRate { get; init; }
}

public record PoseFrame
{
    [JsonPropertyName("timestamp")]
    public double Timestamp { get; init; }

    [JsonPropertyName("poses")]
    public List<PoseRecord> Poses { get; init; } = new();
}

public record PoseRecord
{
    [JsonPropertyName("landmarks")]
    public List<LandmarkPoint> Landmarks { get; init; } = new();

    [JsonPropertyName("area")]
    public float Area { get; init; }
}

/// <summary>
/// Name holds the raw source string; PoseLandmarkNames.Normalize can map it to the shared form.
/// </summary>
public record LandmarkPoint
{
    [JsonPropertyName("name")]
    public string Name { get; init; } = "";

    [JsonPropertyName("x")]
    public float X { get; init; }

    [JsonPropertyName("y")]
    public float Y { get; init; }

    [JsonPropertyName("confidence")]
    public float Confidence { get; init; }
}
