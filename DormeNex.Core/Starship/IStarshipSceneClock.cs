/*
 * Exposes the starship scene's current time value, NowMs, as a long.
 */
namespace DormeNex.Core.Starship;

public interface IStarshipSceneClock
{
    long NowMs { get; }
}
