/*
 * Picks one framing prompt for a pose by checking, in order, that a pose exists, then the head,
 * feet and hands, and returns the message for the first missing part or the all-in-frame message.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

public static class FullBodyFraming
{
    public static string Hint(BodyPoseResult? pose)
    {
        if (pose is null)
            return "请全身入镜";
        if (!Visible("nose"))
            return "请露出头部";
        if (!Visible("leftAnkle", "rightAnkle", "leftFootIndex", "rightFootIndex"))
            return "请露出双脚";
        if (!Visible("leftWrist", "rightWrist"))
            return "请露出双手";
        return "全身已入镜";

        // Every name must match a landmark with confidence of at least 0.5 and finite X and Y
        // strictly between 0.01 and 0.99.
        bool Visible(params string[] names) => names.All(name => pose.Landmarks.Any(p =>
            p.Name == name &&
            p.Confidence >= .5f &&
            float.IsFinite(p.X) &&
            float.IsFinite(p.Y) &&
            p.X > .01f &&
            p.X < .99f &&
            p.Y > .01f &&
            p.Y < .99f));
    }
}
