/*
 * Phases of a starship run and the two game-over reasons.
 */
namespace DormeNex.Core.Training;

public enum StarshipRunPhase
{
    Running,
    PausedForTrackingLoss,
    Finished,
    GameOver,
}

public enum StarshipGameOverReason
{
    FuelDepleted,
    HazardCollision,
}
