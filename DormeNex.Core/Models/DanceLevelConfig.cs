/*
 * Describes dance levels as read with System.Text.Json: a root object holding a levels array,
 * where each entry gives its number, media file names and landmark names under the JSON keys fixed
 * by the attributes. Absent lists become empty and absent file names empty strings, so neither is
 * null.
 */
using System.Text.Json.Serialization;

namespace DormeNex.Core.Models;

public sealed record DanceLevelConfig
{
    [JsonPropertyName("levels")]
    public List<DanceLevel> Levels { get; init; } = [];
}

public sealed record DanceLevel
{
    [JsonPropertyName("number")]
    public int Number { get; init; }

    [JsonPropertyName("title")]
    public string? Title { get; init; }

    [JsonPropertyName("device")]
    public string? Device { get; init; }

    [JsonPropertyName("orientation")]
    public string? Orientation { get; init; }

    [JsonPropertyName("videoFile")]
    public string VideoFile { get; init; } = string.Empty;

    [JsonPropertyName("poseFile")]
    public string PoseFile { get; init; } = string.Empty;

    [JsonPropertyName("landmarks")]
    public List<string> Landmarks { get; init; } = [];

    [JsonIgnore]
    public string DisplayTitle => string.IsNullOrWhiteSpace(Title) ? $"第 {Number} 关" : Title;
}
