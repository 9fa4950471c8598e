/*
 * Phases of a marathon run and the reasons a run can end.
 */
namespace DormeNex.Core.Training;

public enum MarathonRunPhase
{
    Running,
    PausedForTrackingLoss,
    OffTrackFalling,
    GameOver,
}

public enum MarathonRunGameOverReasonKind
{
    ObstacleCollision,
    OffTrack,
    WrongTurn,
}
