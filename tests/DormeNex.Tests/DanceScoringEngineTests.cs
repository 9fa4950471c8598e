/*
 * Drives DanceScoringEngine with one reference pose file. EvaluateFrame scores a live pose against
 * the reference frame nearest the given time. Calibrate scales a differently sized player to the
 * reference. Score, combo and match percentage build up over frames until LoadReferencePoses
 * clears them.
 */
using System.Text.Json;
using DormeNex.Core.Models;
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class DanceScoringEngineTests
{
    // A pose file as VideoPoseAnalysisService writes it (y stored as 1 − y); the second frame has no pose.
    private const string PoseJson = """
        {"frames":[{"timestamp":0,"poses":[{"area":0.3,"landmarks":[
          {"name":"nose","x":0.5,"y":0.9,"confidence":0.9},
          {"name":"leftWrist","x":0.3,"y":0.7,"confidence":0.9},
          {"name":"rightWrist","x":0.7,"y":0.7,"confidence":0.9},
          {"name":"leftAnkle","x":0.4,"y":0.1,"confidence":0.9}]}]},
          {"timestamp":1,"poses":[]}],"duration":1,"frameRate":10}
        """;
    private static readonly DateTime T0 = new(2024, 1, 1);
    /// <summary>
    /// Matches the reference once its y is flipped back: wrists at 1 − 0.7 = 0.3, ankle at 1 − 0.1
    /// = 0.9.
    /// </summary>
    private static readonly BodyPoseResult Matching = Pose(("leftWrist", 0.3f, 0.3f), ("rightWrist", 0.7f, 0.3f), ("leftAnkle", 0.4f, 0.9f));
    /// <summary>
    /// The wrists sit 0.3 below the reference, and there is no ankle.
    /// </summary>
    private static readonly BodyPoseResult Wrong = Pose(("leftWrist", 0.3f, 0.6f), ("rightWrist", 0.7f, 0.6f));

    private static BodyPoseResult Pose(params (string Name, float X, float Y)[] points) =>
        new(points.Select(point => new BodyLandmark(point.Name, point.X, point.Y, 0.9f)).ToList(), 0.3f);

    // As the page loads a level: the pose file's text, and DefaultScoringLandmarks for imported videos.
    private static DanceScoringEngine LoadedEngine()
    {
        var engine = new DanceScoringEngine();
        // The snake_case names choose which camelCase landmarks are scored; right_ankle has no
        // reference point, so three targets remain.
        engine.LoadReferencePoses(JsonSerializer.Deserialize<VideoPoseData>(PoseJson)!, ["left_wrist", "right_wrist", "left_ankle", "right_ankle"]);
        return engine;
    }

    [Theory]
    [InlineData(0.3f, true, 0, 1, 100)]       // matching pose, y flipped back
    [InlineData(0.6f, true, 0, 0.33, 33.33)]  // wrists wrong, ankle right
    [InlineData(0.3f, false, 0, 0.67, 100)]   // ankle missing: its target is not compared
    [InlineData(0.3f, true, 0.9, 0, 0)]       // nearest frame has no pose
    public void EvaluateFrameScoresLivePoseAgainstReference(float wristY, bool withAnkle, double at, double frameScore, double match)
    {
        var engine = LoadedEngine();
        var pose = Pose(new[] { ("leftWrist", 0.3f, wristY), ("rightWrist", 0.7f, wristY), ("leftAnkle", 0.4f, 0.9f) }[..(withAnkle ? 3 : 2)]);

        // FrameScore is over all three targets, while MatchPercentage counts only the targets
        // compared, so a missing ankle gives 0.67 but 100.
        Assert.Equal(frameScore, engine.EvaluateFrame(pose, at, T0).FrameScore, 2);
        Assert.Equal(match, engine.MatchPercentage, 2);
    }

    [Fact]
    public void CalibrateScalesASmallerPlayerUpToTheReference()
    {
        var engine = LoadedEngine();
        // The reference scaled by 1/1.6 about the hip midpoint: 0.5 tall against the reference's 0.8.
        var small = Pose(("nose", 0.5f, 0.25f), ("leftHip", 0.45f, 0.5f), ("rightHip", 0.55f, 0.5f),
            ("leftWrist", 0.375f, 0.375f), ("rightWrist", 0.625f, 0.375f), ("leftAnkle", 0.4375f, 0.75f));

        Assert.Equal(0, engine.EvaluateFrame(small, 0, T0).FrameScore);
        // Nose to ankle is 0.5 here and 0.8 in the reference, so the scale is 1.6. The wrist at y
        // 0.375 maps to 0.5 + (0.375 − 0.5) × 1.6 = 0.3.
        Assert.True(engine.Calibrate(small));
        Assert.Equal(1, engine.EvaluateFrame(small, 0, T0).FrameScore);
        Assert.False(engine.Calibrate(Wrong));
        // The failed calibration leaves the factor at 1, not at the 1.6 of the call before.
        Assert.Equal(1f, engine.LiveScaleFactor);
    }

    [Fact]
    public void ComboCountsScoringHitsAndRestartClearsTheRound()
    {
        var engine = LoadedEngine();

        Assert.Equal(3, engine.EvaluateFrame(Matching, 0, T0).Combo);
        // A frame 100 ms after a scoring one adds no score, while the one 400 ms after does and
        // raises the combo to 6.
        Assert.Equal(3, engine.EvaluateFrame(Matching, 0, T0.AddMilliseconds(100)).Score);
        Assert.Equal(6, engine.EvaluateFrame(Matching, 0, T0.AddMilliseconds(400)).Combo);
        Assert.Equal(0, engine.EvaluateFrame(Wrong, 0, T0.AddSeconds(2.5)).Combo);
        // Three scoring frames at 3 points each give 9; the wrong pose reset the combo, and the
        // highest combo of 6 is kept.
        Assert.Equal((9, 3, 6), (engine.EvaluateFrame(Matching, 0, T0.AddSeconds(3)).Score, engine.Combo, engine.HighestCombo));

        engine.LoadReferencePoses(JsonSerializer.Deserialize<VideoPoseData>(PoseJson)!);
        Assert.Equal((0, 0, 0d), (engine.Score, engine.HighestCombo, engine.MatchPercentage));
    }
}
