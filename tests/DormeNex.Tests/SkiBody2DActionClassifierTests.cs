using DormeNex.Core.Training;
using static DormeNex.Tests.BodyPoses;

namespace DormeNex.Tests;

public class SkiBody2DActionClassifierTests
{
    private readonly SkiBody2DActionClassifier _classifier = new();
    private double _time = 10;

    private SkiCameraFrame Next(DormeNex.Core.Models.BodyPoseResult pose) => _classifier.Classify(pose, _time += .033);

    private void Calibrate()
    {
        for (var i = 0; i < 20; i++) Assert.Equal(MarathonBodyAction.Calibrating, Next(Body()).BodyAction);
        Assert.NotNull(_classifier.StandingHipY);
    }

    [Fact]
    public void CalibratesThenConfirmsStandingAndLosesTheBody()
    {
        Calibrate();
        var standing = Next(Body());
        Assert.Equal(MarathonBodyAction.Standing, standing.BodyAction);
        Assert.True(standing.ConfirmedStanding);

        var lost = Next(Body().Without("leftHip", "rightHip", "nose", "leftShoulder", "rightShoulder", "leftElbow", "rightElbow", "leftWrist", "rightWrist"));
        Assert.Equal(MarathonBodyAction.NoPose, lost.BodyAction);
        Assert.False(lost.ConfirmedStanding);
    }

    [Theory]
    [InlineData("tuck", MarathonBodyAction.Squatting, 0)]
    [InlineData("left", MarathonBodyAction.Standing, -1)]
    [InlineData("right", MarathonBodyAction.Standing, 1)]
    [InlineData("jump", MarathonBodyAction.Jumping, 0)]
    public void ReadsTuckSteeringAndJump(string move, MarathonBodyAction action, double steering)
    {
        Calibrate();
        var pose = move switch
        {
            // The head and shoulders sink to the standing hip line.
            "tuck" => Body(0, ("nose", .5, .5), ("leftShoulder", .4, .57), ("rightShoulder", .6, .57)),
            // The right arm crosses to screen-left of the hips, or the left arm to screen-right.
            "left" => Body(0, ("rightElbow", .42, .42), ("rightWrist", .4, .5)),
            "right" => Body(0, ("leftElbow", .58, .42), ("leftWrist", .6, .5)),
            _ => Body(-.1),
        };
        var frames = Enumerable.Range(0, 6).Select(_ => Next(pose)).ToList();

        Assert.Equal(action, frames[^1].BodyAction);
        Assert.Equal(steering, frames[^1].Steering);
        Assert.Equal(move == "tuck", frames[^1].Tuck);
        Assert.Equal(move == "jump" ? 1 : 0, frames.Count(f => f.Jump));
        Assert.False(frames[0].BodyAction == action && frames[0].Steering == steering);
    }
}

public class MarathonHipJumpRecognizerTests
{
    [Fact]
    public void RisingHipsFromSteadyGroundTriggerOneJumpUntilLanding()
    {
        var recognizer = new MarathonHipJumpRecognizer();
        var time = 0.0;
        MarathonHipJumpRecognizer.Result Next(DormeNex.Core.Models.BodyPoseResult? pose) => recognizer.Update(pose, time += .033);
        for (var i = 0; i < 5; i++) Next(BodyPoses.Body());
        Assert.True(Next(BodyPoses.Body()).Ready);

        var rising = Next(BodyPoses.Body(-.1));
        Assert.True(rising.Rising);
        Assert.False(rising.Triggered);
        Assert.True(Next(BodyPoses.Body(-.1)) is { Triggered: true, Airborne: true });
        Assert.True(Next(BodyPoses.Body(-.1)) is { Triggered: false, Airborne: true });
        Assert.False(Next(BodyPoses.Body()).Airborne);

        for (var i = 0; i < 20; i++) Next(null);
        Assert.False(Next(null).Ready);
    }
}
