using System.Text.Json;
using System.Text.Json.Serialization;

namespace DormeNex.Core.Starship;

/// <summary>
/// The page's acknowledgement that a synced sequence reached the renderer.
/// </summary>
public sealed record StarshipRenderedSequenceMessage(
    int ProtocolVersion,
    string SessionId,
    long Sequence,
    double SyncReceivedAtMs,
    double RenderSubmittedAtMs,
    long FrameCount);

/// <summary>
/// What window.starshipScene.diagnostics() reports; a field the page leaves out is null.
/// </summary>
public sealed record StarshipDiagnostics(
    int ProtocolVersion,
    string? SessionId,
    long? Sequence,
    StarshipRendererPhase? RendererPhase,
    StarshipCameraMode? CameraMode,
    string? Host,
    long? FrameCount,
    double? FrameIntervalMillis,
    long? LongFrameCount,
    bool? ContextLost,
    string? Renderer,
    long? NodeCount,
    double? LastSyncAtMs,
    string? ResourceState);

/// <summary>
/// The bridge's JSON: camelCase keys and enum names; Deserialize gives null for malformed JSON.
/// </summary>
public static class StarshipPayloadJson
{
    private static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web)
    {
        Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase) },
    };

    public static string Serialize<T>(T value) => JsonSerializer.Serialize(value, Options);

    public static T? Deserialize<T>(string json) where T : class
    {
        try
        {
            return JsonSerializer.Deserialize<T>(json, Options);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}
