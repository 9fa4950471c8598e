/*
 * Runs a script string asynchronously in the starship scene and returns a string result.
 */
using System.Threading.Tasks;

namespace DormeNex.Core.Starship;

public interface IStarshipSceneExecutor
{
    Task<string> ExecuteAsync(string script);
}
