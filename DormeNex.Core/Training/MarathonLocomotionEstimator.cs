/*
 * Turns a stream of body poses into a smoothed running-in-place speed. Each Update places six limb
 * joints in a torso-relative frame, keeps the last 0.45 seconds of these samples, and scores how
 * far each joint travels per second when its motion is wide enough. The weighted score becomes a
 * target that Speed eases toward. Jumps, squats, missing torso points and timestamp gaps call
 * Reset, which clears the history.
 */
namespace DormeNex.Core.Training;

public sealed class MarathonLocomotionEstimator
{
    readonly List<Sample> _samples = [];
    double? _lastTimestamp;

    public double Speed { get; private set; }

    public void Reset() { Speed = 0; _samples.Clear(); _lastTimestamp = null; }

    public double Update(Models.BodyPoseResult pose, MarathonBodyAction action, double timestamp)
    {
        var leftShoulder = CameraPosePoints.Get(pose, "leftShoulder", 0.5);
        var rightShoulder = CameraPosePoints.Get(pose, "rightShoulder", 0.5);
        var leftHip = CameraPosePoints.Get(pose, "leftHip", 0.5);
        var rightHip = CameraPosePoints.Get(pose, "rightHip", 0.5);
        if (!double.IsFinite(timestamp) || action is MarathonBodyAction.Jumping or MarathonBodyAction.Squatting || leftShoulder is null || rightShoulder is null || leftHip is null || rightHip is null)
        { Reset(); return 0; }

        // The first frame after a reset gets a zero delta, so Speed does not move on that frame.
        var delta = _lastTimestamp is { } last ? timestamp - last : 0;
        // A backward step or a gap over 0.3 s drops the history, but delta still feeds the
        // smoothing below.
        if (delta is < 0 or > 0.3) Reset();
        _lastTimestamp = timestamp;

        var cx = (leftHip.X + rightHip.X) / 2;
        var cy = (leftHip.Y + rightHip.Y) / 2;
        var forwardX = (leftShoulder.X + rightShoulder.X) / 2 - cx;
        var forwardY = (leftShoulder.Y + rightShoulder.Y) / 2 - cy;
        var scale = CameraPosePoints.Length(forwardX, forwardY);
        // A torso shorter than 0.06 is too small to normalize against.
        if (scale <= 0.06) { Reset(); return 0; }
        var ux = forwardX / scale;
        var uy = forwardY / scale;

        var joints = new[] { "leftWrist", "rightWrist", "leftKnee", "rightKnee", "leftAnkle", "rightAnkle" }
            .Select(name =>
            {
                var point = CameraPosePoints.Get(pose, name, 0.5);
                // The two coordinates run across and along the torso axis, measured in torso
                // lengths, so body size and camera distance cancel out.
                return point is null ? null : new Point(((point.X - cx) * uy - (point.Y - cy) * ux) / scale,
                    ((point.X - cx) * ux + (point.Y - cy) * uy) / scale);
            })
            .ToArray();

        _samples.Add(new Sample(timestamp, joints));
        _samples.RemoveAll(s => timestamp - s.Time > 0.45);
        double weightedRate = 0, totalWeight = 0;
        for (var joint = 0; joint < 6; joint++)
        {
            if (joints[joint] is null) continue;
            // Wrists and knees weigh 0.175 and ankles 0.15. A visible joint that is skipped below
            // still counts in totalWeight, which lowers the average.
            var weight = joint < 4 ? 0.25 * 0.7 : 0.25 * 0.6;
            totalWeight += weight;
            var samples = _samples.Where(s => s.Joints[joint] is not null).ToArray();
            // Needs at least four samples covering 0.1 s or more.
            if (samples.Length < 4 || samples[^1].Time - samples[0].Time < 0.1) continue;
            var span = CameraPosePoints.Length(
                samples.Max(s => s.Joints[joint]!.X) - samples.Min(s => s.Joints[joint]!.X),
                samples.Max(s => s.Joints[joint]!.Y) - samples.Min(s => s.Joints[joint]!.Y));
            if (span <= 0.12) continue;
            double path = 0;
            for (var i = 1; i < samples.Length; i++)
            {
                // A step across a gap of 0.12 s or more adds no path.
                if (samples[i].Time - samples[i - 1].Time >= 0.12) continue;
                path += CameraPosePoints.Length(samples[i].Joints[joint]!.X - samples[i - 1].Joints[joint]!.X,
                    samples[i].Joints[joint]!.Y - samples[i - 1].Joints[joint]!.Y);
            }
            // The rate is capped at 5 torso lengths per second and scaled by how far span exceeds
            // 0.12: a span of 0.21 gives half weight, and 0.30 or more gives full weight.
            weightedRate += weight * Math.Min(5, path / (samples[^1].Time - samples[0].Time)) * Math.Min(1, (span - 0.12) / 0.18);
        }
        var target = totalWeight > 0 ? weightedRate / totalWeight : 0;
        // A target of 0.12 or less counts as standing. Otherwise a target of 1 maps to 4.8, capped
        // at 10.
        var clamped = target > 0.12 ? Math.Min(10, target * 4.8) : 0;
        var dt = Math.Clamp(delta, 0, 0.1);
        // Rises at rate 8 and falls at rate 14. At dt 0.1, Speed closes about 55% or 75% of the
        // gap.
        Speed += (clamped - Speed) * (1 - Math.Exp(-dt * (clamped > Speed ? 8 : 14)));
        // Snaps any small leftover to zero once the target is zero.
        if (clamped == 0 && Speed < 0.08) Speed = 0;
        return Speed;
    }

    sealed record Point(double X, double Y);
    sealed record Sample(double Time, Point?[] Joints);
}
