/*
 * Builds synthetic BodyPoseResult values from one standing skeleton of fifteen named joints, head
 * near y 0.2 and feet near 0.9. Body shifts and edits a copy of it, and Without drops joints from
 * a pose.
 */
using DormeNex.Core.Models;

namespace DormeNex.Tests;

/// <summary>Synthetic whole-body poses for the body-steered game tests.</summary>
internal static class BodyPoses
{
    private static readonly (string Name, double X, double Y)[] Standing =
    [
        ("nose", .5, .2), ("leftShoulder", .4, .3), ("rightShoulder", .6, .3), ("leftElbow", .38, .42),
        ("rightElbow", .62, .42), ("leftWrist", .37, .52), ("rightWrist", .63, .52), ("leftHip", .43, .6),
        ("rightHip", .57, .6), ("leftKnee", .44, .75), ("rightKnee", .56, .75), ("leftAnkle", .44, .88),
        ("rightAnkle", .56, .88), ("leftFootIndex", .43, .92), ("rightFootIndex", .57, .92),
    ];

    /// <summary>The standing body shifted down by dy, with the named joints moved to new places.</summary>
    public static BodyPoseResult Body(double dy = 0, params (string Name, double X, double Y)[] moved)
    {
        // dy goes to every joint first, and a moved joint is then overwritten with its given
        // place, so dy does not apply to it: Body(.1, ("nose", .5, .2)) puts the hips at 0.7 but
        // leaves the nose at 0.2.
        var joints = Standing.ToDictionary(j => j.Name, j => (j.X, Y: j.Y + dy));
        foreach (var (name, x, y) in moved) joints[name] = (x, y);
        return new(joints.Select(j => new BodyLandmark(j.Key, (float)j.Value.X, (float)j.Value.Y, .9f)).ToArray(), .3f);
    }

    public static BodyPoseResult Without(this BodyPoseResult pose, params string[] names) =>
        pose with { Landmarks = pose.Landmarks.Where(p => !names.Contains(p.Name)).ToArray() };
}
