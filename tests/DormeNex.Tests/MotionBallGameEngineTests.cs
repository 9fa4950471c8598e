using DormeNex.Core.Training;
using static DormeNex.Tests.BodyPoses;

namespace DormeNex.Tests;

public class MotionBallGameEngineTests
{
    [Fact]
    public void WristsSteerTheBallOntoTargetsAndMissesEndTheCombo()
    {
        // A fixed seed keeps the target layout the same each run.
        var engine = new MotionBallGameEngine(randomSeed: 3);
        engine.Start();
        Assert.True(engine.IsRunning);
        Assert.Equal(3, engine.Targets.Count);

        var target = engine.Targets[0];
        // Both wrists on the target steer the ball there.
        engine.ApplyPose(Body(0, ("leftWrist", target.X, target.Y), ("rightWrist", target.X, target.Y)));
        for (var i = 0; i < 5; i++) engine.Update(.1);

        Assert.Equal(target.X, engine.BallX, .01f);
        // Ages are zeroed because targets age on each update; the hit target must be gone.
        Assert.DoesNotContain(target, engine.Targets.Select(t => t with { AgeSeconds = 0 }));
        Assert.True(engine.Score >= 10);
        Assert.True(engine.Combo >= 1);

        // 4.5 s without a hit ends the combo.
        for (var i = 0; i < 45; i++) engine.Update(.1);
        Assert.Equal(0, engine.Combo);
        Assert.True(engine.HighestCombo >= 1);
    }
}
