/*
 * Records why a run ended. Each factory fills only the fields its kind uses, and the others stay
 * null.
 */
namespace DormeNex.Core.Training;

public sealed record MarathonRunGameOverReason(
    MarathonRunGameOverReasonKind Kind,
    MarathonObstacleType? ObstacleType = null,
    MarathonRunnerAction? ExpectedAction = null,
    MarathonRunnerAction? ActualAction = null)
{
    public static MarathonRunGameOverReason ObstacleCollision(MarathonObstacleType obstacleType)
        => new(MarathonRunGameOverReasonKind.ObstacleCollision, obstacleType);

    public static MarathonRunGameOverReason OffTrack() => new(MarathonRunGameOverReasonKind.OffTrack);
    /// <summary>
    /// Keeps both the required and the performed action, so the two can be compared.
    /// </summary>
    public static MarathonRunGameOverReason WrongTurn(MarathonRunnerAction expected, MarathonRunnerAction actual){
        return new(MarathonRunGameOverReasonKind.WrongTurn, ExpectedAction: expected, ActualAction: actual);
    }
}
