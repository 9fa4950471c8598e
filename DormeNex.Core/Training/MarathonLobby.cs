/*
 * Body actions recognized in the marathon lobby and the available courses.
 */
namespace DormeNex.Core.Training;

public enum MarathonBodyAction
{
    Calibrating,
    NoPose,
    Standing,
    Jumping,
    Squatting,
}

public enum MarathonCourse
{
    Classic,
    Shenzhen,
}
