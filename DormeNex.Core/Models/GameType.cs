/*
 * Enumerations naming the selectable games and the three straight-ahead head directions.
 */
namespace DormeNex.Core.Models;

public enum GameType
{
    HeadPilotStarship,
    Zodiac2048,
    MotionBall,
    DanceTraining,
}

public enum StraightDirection
{
    Left,
    Center,
    Right,
}
