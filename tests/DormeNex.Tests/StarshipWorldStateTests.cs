using DormeNex.Core.Starship;
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class StarshipWorldStateTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SupplyResolvesAtTheShipsDepthWithinCollectRadiusOnlyWhenSteeredToIt(bool steer)
    {
        // Seeded hazards all spawn 45 or more units ahead, so none is reached in these 18 units.
        var world = new StarshipWorldState(7);
        var target = new StarshipSupplyTarget(Guid.NewGuid(), HeadDirection.Left, StarshipSupplyKind.Fuel, 1, 0.5, 10, 100);
        world.PresentSupply(target);
        if (steer) world.Move(HeadDirection.Left);

        var events = Enumerable.Range(0, 80).SelectMany(_ => world.Tick(0.05)).ToList();

        var resolved = Assert.Single(events);
        Assert.Equal(target.Id, resolved.Id);
        Assert.Equal(steer, resolved.WithinCollectRadius);
        Assert.Null(world.Supply);
    }
}
