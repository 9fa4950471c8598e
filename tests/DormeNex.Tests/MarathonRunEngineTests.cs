/*
 * Drives MarathonRunEngine by fixed 50 ms ticks and queued runner actions. It checks turns, a
 * hurdle, pausing on tracking loss, and the Shenzhen course's speed and lanes through the Snapshot
 * after each step.
 */
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class MarathonRunEngineTests
{
    /// <summary>Ticks in 50 ms steps until the route distance is reached or the run stops running.</summary>
    internal static MarathonRunSnapshot RunTo(MarathonRunEngine engine, double meters)
    {
        while (engine.Snapshot.DistanceMeters < meters && engine.Snapshot.Phase == MarathonRunPhase.Running) engine.Tick(0.05);
        // Stops on the first tick that reaches meters, so it can overshoot by one tick's distance,
        // and stops early once the phase leaves Running.
        return engine.Snapshot;
    }

    // Seed 1 on the classic course: segment 3 (60–80 m) turns left, a low hurdle stands at 130 m.
    // Running to 79.7 m stops at 79.8 m, less than one 0.3 m step before the turn segment's end.
    [Theory]
    [InlineData(75, MarathonRunnerAction.TurnLeft, MarathonRunPhase.Running, null)]
    [InlineData(79.7, MarathonRunnerAction.TurnLeft, MarathonRunPhase.Running, null)]
    [InlineData(75, MarathonRunnerAction.TurnRight, MarathonRunPhase.GameOver, MarathonRunGameOverReasonKind.WrongTurn)]
    [InlineData(75, null, MarathonRunPhase.GameOver, MarathonRunGameOverReasonKind.OffTrack)]
    public void TurnsMustBeTakenInTheTurnWindow(double pressedAt, MarathonRunnerAction? input, MarathonRunPhase phase, MarathonRunGameOverReasonKind? reason)
    {
        var engine = new MarathonRunEngine();
        RunTo(engine, pressedAt);
        // Both 75 m and 79.8 m fall inside segment 3's turn window.
        Assert.True(engine.Snapshot.IsInTurnWindow);
        if (input is { } action) engine.Enqueue(action);
        RunTo(engine, 90);
        // Twenty more ticks, one second of game time, let a missed or wrong turn end the run.
        for (var i = 0; i < 20; i++) engine.Tick(0.05);

        Assert.Equal(phase, engine.Snapshot.Phase);
        Assert.Equal(reason, engine.Snapshot.GameOverReason?.Kind);
        if (reason is null) Assert.Equal(-Math.PI / 2, engine.Snapshot.Player.DirectionRadians);
    }

    [Theory]
    [InlineData(true, MarathonRunPhase.Running)]
    [InlineData(false, MarathonRunPhase.GameOver)]
    public void LowHurdleIsClearedOnlyByJumping(bool jump, MarathonRunPhase phase)
    {
        var engine = new MarathonRunEngine();
        RunTo(engine, 75);
        engine.Enqueue(MarathonRunnerAction.TurnLeft);
        // The jump is queued about 3 m before the hurdle at 130 m.
        RunTo(engine, 127);
        if (jump) engine.Enqueue(MarathonRunnerAction.Jump);
        RunTo(engine, 140);
        for (var i = 0; i < 20; i++) engine.Tick(0.05);

        Assert.Equal(phase, engine.Snapshot.Phase);
        Assert.Equal(jump ? 1 : 0, engine.Snapshot.ClearedObstacles);
        if (!jump) Assert.Equal(MarathonRunGameOverReason.ObstacleCollision(MarathonObstacleType.LowHurdle), engine.Snapshot.GameOverReason);
    }

    [Fact]
    public void TrackingLossPausesTheRunUntilResumed()
    {
        var engine = new MarathonRunEngine();
        engine.Tick(0.05);
        engine.PauseForTrackingLoss();
        var distance = engine.Snapshot.DistanceMeters;
        // Ticks while paused leave the distance as it was, and the queued Jump does not start a
        // jump.
        engine.Tick(0.05);
        engine.Enqueue(MarathonRunnerAction.Jump);

        Assert.Equal(MarathonRunPhase.PausedForTrackingLoss, engine.Snapshot.Phase);
        Assert.Equal(distance, engine.Snapshot.DistanceMeters);
        Assert.False(engine.Snapshot.Player.IsJumping);
        engine.ResumeAfterTrackingLoss();
        engine.Tick(0.05);
        Assert.True(engine.Snapshot.DistanceMeters > distance);
    }

    [Fact]
    public void ShenzhenCourseRunsAtTheRunnersSpeedAndTurnsChangeLanes()
    {
        var engine = new MarathonRunEngine(course: MarathonCourse.Shenzhen);
        engine.Tick(1);
        // With no running speed set, a whole second moves the runner nowhere on this course.
        Assert.Equal(0, engine.Snapshot.DistanceMeters);

        engine.SetRunningSpeed(20);
        for (var i = 0; i < 40; i++) engine.Tick(0.05);
        // After 2 s of ticks with 20 requested, the speed lies between 9 and 10, not at 20.
        Assert.InRange(engine.Snapshot.Speed, 9, 10);
        engine.Enqueue(MarathonRunnerAction.TurnLeft);
        engine.Enqueue(MarathonRunnerAction.TurnLeft);
        // Lane changes show at once, without a tick; two lefts from lane 0 stop at −1, and one
        // right brings the lane back to 0.
        Assert.Equal(-1, engine.Snapshot.Lane);
        engine.Enqueue(MarathonRunnerAction.TurnRight);
        Assert.Equal(0, engine.Snapshot.Lane);
        Assert.All(engine.Snapshot.VisibleSegments, s => Assert.Equal(MarathonSegmentType.Straight, s.Type));

        engine.StopLocomotion();
        Assert.Equal(0, engine.Snapshot.Speed);
        // Stopping locomotion is not a pause.
        Assert.Equal(MarathonRunPhase.Running, engine.Snapshot.Phase);
    }
}
