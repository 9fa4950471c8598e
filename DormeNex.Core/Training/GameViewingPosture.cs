/*
 * Whether the player watches the game seated or standing.
 */
namespace DormeNex.Core.Training;

public enum GameViewingPosture
{
    Seated,
    Standing,
}
