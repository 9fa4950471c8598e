/*
 * Immutable snapshot of one validated ski scene state report.
 */
namespace DormeNex.Core.Ski;

public sealed record SkiGameState(
    string SessionId,
    long Sequence,
    string Phase,
    bool Paused,
    double Distance,
    int Score,
    double Speed,
    string? CrashReason);
