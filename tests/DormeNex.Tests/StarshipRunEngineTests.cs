using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class StarshipRunEngineTests
{
    private static StarshipRunEngine Engine(int fuel = 50) => new(
        [
            new StarshipSupplyTarget(Guid.NewGuid(), HeadDirection.Left, StarshipSupplyKind.Fuel, 1, 0.5, 10, 100),
            new StarshipSupplyTarget(Guid.NewGuid(), HeadDirection.Up, StarshipSupplyKind.Energy, 1, 0.5, 10, 100),
        ],
        fuel,
        0.6);

    [Fact]
    public void HoldingTheSupplysDirectionArmsItAndCollectingScoresAndRefuels()
    {
        var engine = Engine();
        engine.HandleDirection(HeadDirection.Left, 0);
        engine.HandleDirection(HeadDirection.Left, 0.5);

        Assert.True(engine.CollectCurrentSupply());

        Assert.Equal((100, 60, 1, 1), (engine.Score, engine.Fuel, engine.Combo, engine.CurrentSupplyIndex));
    }

    [Theory]
    [InlineData(50, StarshipRunPhase.Running)]
    [InlineData(20, StarshipRunPhase.GameOver)]
    public void AWrongDirectionCannotCollectAndTheMissCostsFuel(int fuel, StarshipRunPhase phase)
    {
        var engine = Engine(fuel);
        engine.HandleDirection(HeadDirection.Right, 0);
        engine.HandleDirection(HeadDirection.Right, 0.5);

        Assert.False(engine.CollectCurrentSupply());
        engine.MissCurrentSupply();

        Assert.Equal(Math.Max(0, fuel - StarshipRunEngine.SupplyMissFuelPenalty), engine.Fuel);
        Assert.Equal(phase, engine.Phase);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void HazardEndsTheRunEvenWhilePausedForTrackingLoss(bool paused)
    {
        var engine = Engine();
        if (paused) engine.HandleTrackingLost();
        engine.HitHazard();
        if (paused) engine.HandleTrackingRestored();

        Assert.Equal(StarshipRunPhase.GameOver, engine.Phase);
        Assert.Equal(StarshipGameOverReason.HazardCollision, engine.GameOverReason);
    }

    [Fact]
    public void TrackingLossPausesInputAndFuelUntilRestored()
    {
        var engine = Engine();
        engine.HandleTrackingLost();
        engine.Tick(10);
        engine.HandleDirection(HeadDirection.Left, 0);
        engine.HandleDirection(HeadDirection.Left, 1);

        Assert.Equal(StarshipRunPhase.PausedForTrackingLoss, engine.Phase);
        Assert.Equal(50, engine.Fuel);
        Assert.Null(engine.CommittedDirection);

        engine.HandleTrackingRestored();
        Assert.Equal(StarshipRunPhase.Running, engine.Phase);
    }
}
