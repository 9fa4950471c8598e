/*
 * Turns a stream of timestamped body poses into ski-control frames: a steering direction, a crouch
 * state, a jump trigger and a posture label. Each call filters landmarks, admitting weak ones only
 * once they hold steady, records arm-joint offsets and estimates a hip center, falling back to one
 * hip or to shoulder motion when hips drop out. Until a standing hip height and torso length are
 * calibrated from 20 steady frames, calls only report Calibrating. Timestamps must rise; a
 * backward step or a gap over .65 s since the last reliable frame clears all state.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

public sealed class SkiBody2DActionClassifier
{
    private readonly MarathonHipJumpRecognizer _jump = new();
    private readonly List<double> _hips = new(), _torsos = new();
    private readonly Dictionary<string, Observation> _weak = new();
    private readonly Dictionary<string, ArmMemory> _arms = new();
    private (BodyLandmark Left, BodyLandmark Right)? _hipPair;
    /// <summary>
    /// Last hip center with its time and the shoulders seen then, so a frame without hips can shift
    /// that center by how far the shoulders moved.
    /// </summary>
    private (BodyLandmark Point, double Time, Dictionary<string, BodyLandmark> Shoulders)? _lastHip;
    private double? _lastTime, _lastReliable, _crouchSince, _candidateSince, _lastJump;
    /// <summary>
    /// Torso length (hip Y minus shoulder Y); .25 until calibration sets the average, and it scales
    /// every distance threshold.
    /// </summary>
    private double _torso = .25;
    private bool _crouched, _rightIsScreenRight = true;
    /// <summary>
    /// _direction is the debounced steering output (-1, 0, 1); _candidate is a pending change
    /// waiting to last .1 s.
    /// </summary>
    private int _direction, _candidate;

    public double? StandingHipY { get; private set; }
    /// <summary>
    /// Fraction of the 20 calibration samples collected, e.g. 5 samples gives .25.
    /// </summary>
    public double CalibrationProgress => StandingHipY is null ? _hips.Count / 20d : 1;

    public void Reset()
    {
        _jump.Reset();
        _hips.Clear();
        _torsos.Clear();
        _weak.Clear();
        _arms.Clear();
        _hipPair = null;
        _lastHip = null;
        _lastTime = _lastReliable = _crouchSince = _candidateSince = _lastJump = StandingHipY = null;
        _torso = .25;
        _crouched = false;
        _rightIsScreenRight = true;
        _direction = _candidate = 0;
    }

    public SkiCameraFrame Classify(BodyPoseResult pose, double timestamp, bool mirrorControls = false)
    {
        if (!double.IsFinite(timestamp)) { Reset(); return new SkiCameraFrame(MarathonBodyAction.NoPose, 0, false, false); }
        // A null _lastReliable makes the gap test false, so early frames never trigger this reset.
        if (_lastTime is { } last && timestamp <= last || timestamp - _lastReliable > .65) Reset();
        _lastTime = timestamp;
        var points = Points(pose, .5);
        var seen = Observations(pose, timestamp);
        RememberArms(seen, timestamp);
        var center = HipCenter(seen, timestamp);
        if (StandingHipY is null)
        {
            // Calibration needs both shoulders and both hips at confidence .5; anything less
            // discards collected samples via Unavailable.
            if (!points.TryGetValue("leftShoulder", out var leftShoulder) || !points.TryGetValue("rightShoulder", out var rightShoulder) || !points.TryGetValue("leftHip", out var leftHip) || !points.TryGetValue("rightHip", out var rightHip)) return Unavailable(timestamp);
            _lastReliable = timestamp;
            _jump.Update(pose, timestamp);
            var midHip = (leftHip.Y + rightHip.Y) / 2; var torso = midHip - (leftShoulder.Y + rightShoulder.Y) / 2;
            // Y grows downward, so torso is positive when hips sit below shoulders; a torso under
            // .08 or shoulders under .06 apart is rejected.
            if (torso <= .08 || Math.Abs(leftShoulder.X - rightShoulder.X) <= .06) return new(MarathonBodyAction.Calibrating, 0, false, false);
            _hips.Add(midHip); _torsos.Add(torso);
            if (_hips.Count >= 20)
            {
                // Accepts only if hip height varied less than 15% of the latest torso, e.g. torso
                // .3 allows a spread under .045; otherwise collection restarts.
                if (_hips.Max() - _hips.Min() < torso * .15) { StandingHipY = _hips.Average(); _torso = _torsos.Average(); _rightIsScreenRight = rightHip.X > leftHip.X; }
                else { _hips.Clear(); _torsos.Clear(); }
            }
            return new(MarathonBodyAction.Calibrating, 0, false, false);
        }
        var core = new[] { "nose", "leftShoulder", "rightShoulder", "leftElbow", "rightElbow", "leftWrist", "rightWrist" };
        if (center is null || !core.Any(seen.ContainsKey)) return Unavailable(timestamp);
        if (!center.Value.WasWeak) _lastReliable = timestamp;
        var arms = CompleteArms(seen, timestamp);
        // True when the joint, possibly rebuilt, lies beyond the hip center's X by the margin on
        // the requested side.
        bool Across(string name, bool toLeft, double margin) => arms.TryGetValue(name, out var j) && (toLeft ? j.X < center.Value.Point.X - margin : j.X > center.Value.Point.X + margin);
        var jump = _jump.Update(new[] { "leftShoulder", "rightShoulder", "leftHip", "rightHip" }.All(points.ContainsKey) ? pose : null, timestamp);
        var shoulder = points.TryGetValue("leftShoulder", out var left) && points.TryGetValue("rightShoulder", out var right) ? (left.Y + right.Y) / 2 : double.NegativeInfinity;
        var nose = points.TryGetValue("nose", out var n) ? n.Y : double.NegativeInfinity;
        // A missing shoulder pair and nose give negative infinity, so no crouch is seen. The line
        // sits .15 torso above standing hip height to enter and .28 to stay, e.g. hip .6 and torso
        // .25 give .5625 then .53, so small rises don't end a crouch.
        var crouching = Math.Max(shoulder, nose) >= StandingHipY - _torso * (_crouched ? .28 : .15) && !jump.Airborne;
        // The crouch must hold .12 s before _crouched turns true.
        if (crouching) { _crouchSince ??= timestamp; _crouched |= timestamp - _crouchSince >= .12; }
        else { _crouchSince = null; _crouched = false; }
        // Maps screen sides to body sides using the hip order seen at calibration.
        var leftSteeringSide = _rightIsScreenRight ? "right" : "left"; var rightSteeringSide = _rightIsScreenRight ? "left" : "right";
        // Elbow and wrist must both cross; the margin drops from .1 to .025 torso once steering
        // that way.
        var leftAction = Across(leftSteeringSide + "Elbow", true, _torso * (_direction == -1 ? .025 : .1)) && Across(leftSteeringSide + "Wrist", true, _torso * (_direction == -1 ? .025 : .1));
        var rightAction = Across(rightSteeringSide + "Elbow", false, _torso * (_direction == 1 ? .025 : .1)) && Across(rightSteeringSide + "Wrist", false, _torso * (_direction == 1 ? .025 : .1));
        var desired = leftAction == rightAction ? 0 : leftAction ? -1 : 1;
        // Returning to 0 is immediate; a new direction must persist .1 s, and a changed candidate
        // restarts its timer.
        if (desired == 0) { _direction = _candidate = 0; _candidateSince = null; }
        else if (desired != _direction) { if (desired != _candidate || _candidateSince is null) { _candidate = desired; _candidateSince = timestamp; } if (timestamp - _candidateSince >= .1) { _direction = desired; _candidateSince = null; } }
        else _candidateSince = null;
        var action = jump.Airborne ? MarathonBodyAction.Jumping : _crouched ? MarathonBodyAction.Squatting : MarathonBodyAction.Standing;
        // Triggers within .45 s of the previous accepted jump are dropped.
        var triggered = jump.Triggered && (_lastJump is null || timestamp - _lastJump >= .45);
        if (triggered) _lastJump = timestamp;
        // The final flag is true only when standing, not steering or about to, with a center built
        // from real hip points.
        return new(action, mirrorControls ? -_direction : _direction, _crouched, triggered, action == MarathonBodyAction.Standing && _direction == 0 && desired == 0 && !center.Value.WasWeak);
    }

    /// <summary>
    /// Clears crouch and steering; during calibration it also empties samples, so the 20 must come
    /// from consecutive usable frames. _lastReliable is not updated, so long outages end in a full
    /// reset.
    /// </summary>
    private SkiCameraFrame Unavailable(double timestamp) { _jump.Update(null, timestamp); _crouched = false; _crouchSince = _candidateSince = null; _direction = _candidate = 0; if (StandingHipY is null) { _hips.Clear(); _torsos.Clear(); } return new(MarathonBodyAction.NoPose, 0, false, false); }
    /// <summary>
    /// Null pose gives an empty map; duplicate names keep the first landmark.
    /// </summary>
    private static Dictionary<string, BodyLandmark> Points(BodyPoseResult? pose, double confidence) => pose?.Landmarks.Where(p => CameraPosePoints.Get(pose, p.Name, confidence) is not null).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First()) ?? [];
    private Dictionary<string, BodyLandmark> Observations(BodyPoseResult? pose, double timestamp)
    {
        var visible = Points(pose, .2); var result = new Dictionary<string, BodyLandmark>();
        foreach (var (name, p) in visible)
        {
            if (p.Confidence >= .5) { result[name] = p; _weak.Remove(name); continue; }
            var since = timestamp;
            // A weak point keeps its start time only if seen within .12 s and moved at most .3
            // torso; otherwise its track restarts now.
            if (_weak.TryGetValue(name, out var old) && timestamp - old.Time <= .12 && CameraPosePoints.Length(p.X - old.Point.X, p.Y - old.Point.Y) <= _torso * .3) since = old.Since;
            // Weak points pass only after .06 s of steady presence.
            _weak[name] = new(p, timestamp, since); if (timestamp - since >= .06) result[name] = p;
        }
        foreach (var name in _weak.Keys.Where(k => !visible.ContainsKey(k)).ToArray()) _weak.Remove(name);
        return result;
    }
    private (BodyLandmark Point, bool WasWeak)? HipCenter(Dictionary<string, BodyLandmark> points, double timestamp)
    {
        // With both hips the center is their midpoint; the pair and current shoulders are kept for
        // fallbacks.
        if (points.TryGetValue("leftHip", out var leftHip) && points.TryGetValue("rightHip", out var rightHip)) { _hipPair = (leftHip, rightHip); var center = new BodyLandmark("center", (leftHip.X + rightHip.X) / 2, (leftHip.Y + rightHip.Y) / 2, 1f); _lastHip = (center, timestamp, points.Where(p => p.Key is "leftShoulder" or "rightShoulder").ToDictionary(p => p.Key, p => p.Value)); return (center, false); }
        // With one hip, the center is that hip plus its offset to the midpoint in the last full
        // pair.
        if (_hipPair is { } pair && (points.ContainsKey("leftHip") || points.ContainsKey("rightHip"))) { var anchor = points.GetValueOrDefault("leftHip") ?? points["rightHip"]; var seen = points.ContainsKey("leftHip") ? pair.Left : pair.Right; var center = anchor with { X = anchor.X + (pair.Left.X + pair.Right.X) / 2 - seen.X, Y = anchor.Y + (pair.Left.Y + pair.Right.Y) / 2 - seen.Y }; _lastHip = (center, timestamp, points.Where(p => p.Key is "leftShoulder" or "rightShoulder").ToDictionary(p => p.Key, p => p.Value)); return (center, false); }
        // Without hips, within .3 s the last center moves by the average shoulder displacement and
        // is marked weak; no matching shoulders gives null.
        if (_lastHip is { } old && timestamp - old.Time <= .3) { var offsets = old.Shoulders.Where(p => points.ContainsKey(p.Key)).Select(p => (points[p.Key].X - p.Value.X, points[p.Key].Y - p.Value.Y)).ToArray(); return offsets.Length == 0 ? null : (old.Point with { X = old.Point.X + offsets.Average(p => p.Item1), Y = old.Point.Y + offsets.Average(p => p.Item2) }, true); }
        return null;
    }
    private sealed record Observation(BodyLandmark Point, double Time, double Since);
    private sealed record ArmMemory(double Time, Dictionary<string, BodyLandmark> Offsets);
    private static readonly string[] ArmJoints = ["leftElbow", "rightElbow", "leftWrist", "rightWrist"];
    /// <summary>
    /// Anchors are the other joint on the same arm and that side's shoulder, e.g. leftWrist gives
    /// leftElbow and leftShoulder.
    /// </summary>
    private static string[] Anchors(string name) => [name.StartsWith("left", StringComparison.Ordinal) ? "left" + (name.EndsWith("Elbow", StringComparison.Ordinal) ? "Wrist" : "Elbow") : "right" + (name.EndsWith("Elbow", StringComparison.Ordinal) ? "Wrist" : "Elbow"), name.StartsWith("left", StringComparison.Ordinal) ? "leftShoulder" : "rightShoulder"];
    /// <summary>
    /// BodyLandmark here holds X and Y offsets from each anchor seen in the same frame.
    /// </summary>
    private void RememberArms(Dictionary<string, BodyLandmark> points, double timestamp) { foreach (var name in ArmJoints) if (points.TryGetValue(name, out var j)) _arms[name] = new(timestamp, Anchors(name).Where(points.ContainsKey).ToDictionary(a => a, a => j with { X = j.X - points[a].X, Y = j.Y - points[a].Y })); }
    private Dictionary<string, BodyLandmark> CompleteArms(Dictionary<string, BodyLandmark> points, double timestamp)
    {
        var result = new Dictionary<string, BodyLandmark>(points);
        foreach (var name in ArmJoints) if (!points.ContainsKey(name) && _arms.TryGetValue(name, out var memory) && timestamp - memory.Time <= .3)
        {
            // Only anchors observed this frame are used, not joints rebuilt here.
            var candidates = memory.Offsets.Where(p => points.ContainsKey(p.Key)).Select(p => p.Value with { X = points[p.Key].X + p.Value.X, Y = points[p.Key].Y + p.Value.Y }).ToArray();
            if (candidates.Length is 0) continue; var x = candidates.Average(p => p.X); var y = candidates.Average(p => p.Y);
            // Positions outside 0..1 are discarded; rebuilt joints get confidence .2.
            if (x is >= 0 and <= 1 && y is >= 0 and <= 1) result[name] = new(name, x, y, .2f);
        }
        return result;
    }
}
