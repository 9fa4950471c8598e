using DormeNex.Core.Models;
using DormeNex.Core.Monitoring;
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class PoseHeadPostureEstimatorTests
{
    [Theory]
    [InlineData(0.50f, 0.344f, HeadDirection.None)]
    [InlineData(0.50f, 0.392f, HeadDirection.Down)]
    [InlineData(0.50f, 0.296f, HeadDirection.Up)]
    [InlineData(0.44f, 0.344f, HeadDirection.Left)]
    [InlineData(0.56f, 0.344f, HeadDirection.Right)]
    public void HeadPoseGivesTheStateNamedForIt(float noseX, float noseY, HeadDirection expected)
    {
        var metrics = PoseHeadPostureEstimator.Estimate(Pose(noseX, noseY, 0.9f));

        var state = CervicalPostureGeometry.Classify(metrics!.PitchScore, metrics.YawScore);
        Assert.Equal(expected, HeadDirectionMapper.Map(state));
        Assert.Equal(expected == HeadDirection.None, state == CervicalPostureState.LookingStraightCenter);
    }

    [Fact]
    public void NoPoseOrHiddenHeadGivesNull()
    {
        Assert.Null(PoseHeadPostureEstimator.Estimate(null));
        Assert.Null(PoseHeadPostureEstimator.Estimate(Pose(0.5f, 0.344f, 0.1f)));
    }

    // Mirrored X: the user's left ear lies at the smaller X; Y grows downwards.
    private static BodyPoseResult Pose(float noseX, float noseY, float headVisibility) => new(
    [
        new("nose", noseX, noseY, headVisibility),
        new("leftEye", 0.46f, 0.28f, headVisibility),
        new("rightEye", 0.54f, 0.28f, headVisibility),
        new("leftEar", 0.40f, 0.30f, headVisibility),
        new("rightEar", 0.60f, 0.30f, headVisibility),
        new("leftShoulder", 0.30f, 0.60f, 0.9f),
        new("rightShoulder", 0.70f, 0.60f, 0.9f),
    ], 0.2f);
}
