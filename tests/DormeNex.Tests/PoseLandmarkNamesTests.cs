using DormeNex.Core.Models;

namespace DormeNex.Tests;

public class PoseLandmarkNamesTests
{
    [Theory]
    [InlineData("LEFTEYE", "left_eye_1")]
    [InlineData("nose", "nose")]
    [InlineData("left_wrist", "left_wrist_1")]
    [InlineData("right_hand_joint", "right_wrist_1")]
    [InlineData("left_forearm", "left_elbow_1")]
    [InlineData("Left-UpLeg", "left_hip_1")]
    [InlineData("right_leg", "right_knee_1")]
    [InlineData("left_foot", "left_ankle_1")]
    [InlineData("Neck", "neck_1")]
    [InlineData(" Spine ", "spine")]
    public void NormalizeMapsTrackerNamesOntoOneScheme(string raw, string expected)
        => Assert.Equal(expected, PoseLandmarkNames.Normalize(raw));
}
