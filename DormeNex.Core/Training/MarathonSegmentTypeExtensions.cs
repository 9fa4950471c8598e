namespace DormeNex.Core.Training;

public static class MarathonSegmentTypeExtensions
{
    /// <summary>
    /// Only the two turn types count as turns. Every other segment type counts as straight.
    /// </summary>
    public static bool IsTurn(this MarathonSegmentType type) => type is MarathonSegmentType.TurnLeft or MarathonSegmentType.TurnRight;
}
