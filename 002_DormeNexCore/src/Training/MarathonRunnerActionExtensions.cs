namespace DormeNex.Core.Training;

public static class MarathonRunnerActionExtensions
{
    /// <summary>
    /// Only Left and Right count as turns.
    /// </summary>
    public static bool IsTurn(this MarathonRunnerAction action) => action is MarathonRunnerAction.Left or MarathonRunnerAction.Right;
}
