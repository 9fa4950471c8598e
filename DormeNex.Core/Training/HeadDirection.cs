/*
 * Head movement directions, with None when no direction applies.
 */
namespace DormeNex.Core.Training;

public enum HeadDirection
{
    None,
    Up,
    Down,
    Left,
    Right,
}
