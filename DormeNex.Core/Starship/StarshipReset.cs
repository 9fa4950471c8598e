/*
 * Immutable records describing starship reset metadata, reset and sync outcomes, and ship and
 * supply state; both result records need only Accepted and ProtocolVersion, and every other field
 * stays null unless it is set.
 */
namespace DormeNex.Core.Starship;

public sealed record StarshipResetMetadata(int ProtocolVersion, string SessionId, int SceneSeed);

public sealed record StarshipResetResult(
    bool Accepted,
    int ProtocolVersion,
    string? SessionId = null,
    long? Sequence = null,
    string? Stage = null,
    string? Message = null);

public sealed record StarshipSyncResult(
    bool Accepted,
    int ProtocolVersion,
    string? SessionId = null,
    long? Sequence = null,
    long[]? AcceptedVisualEventIds = null,
    string? Stage = null,
    string? Message = null);

/// <summary>
/// The position has three axes, but the target holds only X and Y.
/// </summary>
public sealed record StarshipShipState(
    double X,
    double Y,
    double Z,
    double TargetX,
    double TargetY,
    bool Maneuvering);

public sealed record StarshipSupplyState(
    string Id,
    StarshipSupplyKindName Kind,
    double X,
    double Y,
    double Z,
    bool Visible);
