/*
 * JSON-bound records listing pre-recorded scenarios by name, file and duration, with JSON keys
 * fixed by the attributes.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DormeNex.Core.Models;

public record PreRecordedScenario
{
    [JsonPropertyName("name")]
    public string Name { get; init; } = "";

    [JsonPropertyName("filename")]
    public string Filename { get; init; } = "";

    [JsonPropertyName("duration")]
    public double Duration { get; init; }
}

/// <summary>
/// Root object; an absent "scenarios" key leaves an empty list, not null.
/// </summary>
public record PreRecordedConfig
{
    [JsonPropertyName("scenarios")]
    public List<PreRecordedScenario> Scenarios { get; init; } = new();
}
