/*
 * Immutable summary of one finished game. Every property except LevelId is required when the
 * record is created, so only LevelId may be left null.
 */
namespace DormeNex.Core.Models;

public record GameResultSummary
{
    public required string ResultId { get; init; }
    public required GameType GameType { get; init; }
    public required int Score { get; init; }
    public required double Duration { get; init; }
    public required DateTime Timestamp { get; init; }
    public string? LevelId { get; init; }
}
