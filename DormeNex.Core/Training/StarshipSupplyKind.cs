/*
 * Supply kinds in the starship game, with the same member names as StarshipSupplyKindName.
 */
namespace DormeNex.Core.Training;

public enum StarshipSupplyKind
{
    Fuel,
    LifeSupport,
    Energy,
}
