namespace DormeNex.Core.Training;

public static class MarathonSegmentTypeExtensions
{
    /// <summary>
    /// Only the two curve types count as turns. Every other segment type counts as straight.
    /// </summary>
    public static bool IsTurn(this MarathonSegmentType type) => type is MarathonSegmentType.CurveLeft or MarathonSegmentType.CurveRight;
}
