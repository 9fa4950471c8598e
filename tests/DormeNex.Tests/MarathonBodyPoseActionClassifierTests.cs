/*
 * Feeds MarathonBodyPoseActionClassifier poses 33 ms apart. Thirty standing frames calibrate a
 * baseline, after which shoulder moves against it read as jump, squat or lean. Leans and squats
 * need several frames, and a jump triggers once.
 */
using DormeNex.Core.Training;
using static DormeNex.Tests.BodyPoses;

namespace DormeNex.Tests;

public class MarathonBodyPoseActionClassifierTests
{
    private static readonly DateTime Start = new(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private readonly MarathonBodyPoseActionClassifier _classifier = new();
    private DateTime _time = Start;

    /// <summary>
    /// Each call advances the shared clock by 33 ms, so 30 frames are 990 ms.
    /// </summary>
    private MarathonBodyActionFrame Next(DormeNex.Core.Models.BodyPoseResult? pose)
    {
        _time += TimeSpan.FromMilliseconds(33);
        return _classifier.Classify(pose, _time);
    }

    private MarathonBodyActionFrame Calibrated()
    {
        for (var i = 0; i < 30; i++) Assert.Equal(MarathonBodyAction.Calibrating, Next(Body()).BodyAction);
        MarathonBodyActionFrame frame = null!;
        for (var i = 0; i < 3; i++) frame = Next(Body());
        return frame;
    }

    [Fact]
    public void CalibratesThenConfirmsStandingAndReportsALostPose()
    {
        // A pose lacking a shoulder reads as no pose.
        Assert.Equal(MarathonBodyAction.NoPose, Next(Body().Without("rightShoulder")).BodyAction);
        var standing = Calibrated();
        Assert.True(_classifier.IsCalibrated);
        Assert.Equal(MarathonBodyAction.Standing, standing.BodyAction);
        Assert.True(standing.ConfirmedStanding);

        var lost = Next(null);
        Assert.Equal(MarathonBodyAction.NoPose, lost.BodyAction);
        Assert.False(lost.ConfirmedStanding);
        Assert.True(_classifier.IsCalibrated);
        // After a lost pose, one standing frame is not enough to confirm standing again, though
        // the calibration is kept.
        Assert.False(Next(Body()).ConfirmedStanding);
    }

    [Theory]
    [InlineData(-.1, 0, 1, MarathonBodyAction.Jumping, MarathonDirectionAction.KeepMiddle, null)]
    [InlineData(.12, 0, 6, MarathonBodyAction.Squatting, MarathonDirectionAction.KeepMiddle, MarathonRunnerAction.Crouch)]
    [InlineData(0, .036, 3, MarathonBodyAction.Standing, MarathonDirectionAction.MoveLeft, MarathonRunnerAction.TurnLeft)]
    [InlineData(0, -.036, 3, MarathonBodyAction.Standing, MarathonDirectionAction.MoveRight, MarathonRunnerAction.TurnRight)]
    public void ReadsShoulderShiftAndTiltAgainstTheBaseline(double shoulderDrop, double tilt, int frames,
        MarathonBodyAction action, MarathonDirectionAction direction, MarathonRunnerAction? continuous)
    {
        Calibrated();
        // shoulderDrop moves both shoulders down, or up when negative; tilt raises the left
        // shoulder and lowers the right. For example, tilt .036 puts them at .264 and .336, which
        // reads as a lean left.
        var pose = Body(0, ("leftShoulder", .4, .3 + shoulderDrop - tilt), ("rightShoulder", .6, .3 + shoulderDrop + tilt));
        var seen = Enumerable.Range(0, frames).Select(_ => Next(pose)).ToList();
        var frame = seen[^1];

        Assert.Equal(action, frame.BodyAction);
        Assert.Equal(direction, frame.DirectionAction);
        Assert.Equal(continuous is { } c ? [c] : [], frame.ContinuousActions);
        Assert.Equal(action == MarathonBodyAction.Jumping ? MarathonRunnerAction.Jump : null, frame.TriggeredAction);
        // The same pose on the next frame triggers nothing, so the jump is not triggered twice.
        Assert.Null(Next(pose).TriggeredAction);
        // Squats and leans need several frames before they count.
        if (frames > 1) Assert.False(seen[0].BodyAction == action && seen[0].DirectionAction == direction);
    }

    [Fact]
    public void StandingUpFromAHeldSquatIsNoJump()
    {
        Calibrated();
        // Body(.15) lowers the whole body, shoulders included, for about a second.
        var squat = Enumerable.Range(0, 30).Select(_ => Next(Body(.15))).ToList();
        var standUp = Enumerable.Range(0, 10).Select(_ => Next(Body())).ToList();

        Assert.Equal(MarathonBodyAction.Squatting, squat[^1].BodyAction);
        // Rising from the held squat lifts the shoulders against the squat but must not read as a
        // jump.
        Assert.DoesNotContain(squat.Concat(standUp), f => f.TriggeredAction == MarathonRunnerAction.Jump);
        Assert.Equal(MarathonBodyAction.Standing, standUp[^1].BodyAction);
    }
}
