namespace DormeNex.Core.Training;

public static class MarathonRunnerActionExtensions
{
    /// <summary>
    /// Only TurnLeft and TurnRight count as turns.
    /// </summary>
    public static bool IsTurn(this MarathonRunnerAction action) => action is MarathonRunnerAction.TurnLeft or MarathonRunnerAction.TurnRight;
}
