/*
 * Enumerations describing a marathon run: lane direction actions, obstacle types and track segment
 * shapes.
 */
namespace DormeNex.Core.Training;

public enum MarathonDirectionAction
{
    KeepMiddle,
    MoveLeft,
    MoveRight,
}

public enum MarathonObstacleType
{
    LowHurdle,
    OverheadBar,
}

public enum MarathonSegmentType
{
    Straight,
    TurnLeft,
    TurnRight,
    Bridge,
}
