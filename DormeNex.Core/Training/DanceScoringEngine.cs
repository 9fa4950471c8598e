/*
 * Scores a live body pose against recorded reference poses, one frame at a time.
 * LoadReferencePoses installs the clip and an optional landmark filter and resets every counter;
 * until it is called, EvaluateFrame returns only the empty result. Calibrate can optionally
 * compare body heights and store a factor, which EvaluateFrame uses to scale live points around
 * the hips. Each evaluation takes the reference frame nearest in time and marks target landmarks
 * that lie within a fixed radius of a live landmark in the same collision slot. Score, combo and
 * match counts accumulate across calls until the next load.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

public sealed class DanceScoringEngine
{
    /// <summary>
    /// Hit radius in normalized screen units.
    /// </summary>
    private const float CollisionRadius = 0.075f;
    /// <summary>
    /// Landmarks below this confidence are dropped from both reference and live poses.
    /// </summary>
    private const float ConfidenceThreshold = 0.20f;
    /// <summary>
    /// A landmark hit again within this window still counts as a hit but adds no score or combo.
    /// </summary>
    private static readonly TimeSpan ScoreCooldown = TimeSpan.FromMilliseconds(350);
    private static readonly TimeSpan ComboResetWindow = TimeSpan.FromSeconds(1.5);
    /// <summary>
    /// Keyed by normalized landmark name.
    /// </summary>
    private readonly Dictionary<string, DateTime> _lastScoredAt = [];
    private VideoPoseData? _referencePoses;
    /// <summary>
    /// An empty set means every landmark is scored.
    /// </summary>
    private HashSet<string> _scoringLandmarks = [];
    private int _hitComparisons;
    private int _totalComparisons;
    private DateTime _lastComboHit = DateTime.MinValue;
    private float _liveScaleFactor = 1f;
    public bool ScalingEnabled { get; set; } = true;

    public double MatchPercentage =>
        _totalComparisons <= 0 ? 0 : (double)_hitComparisons / _totalComparisons * 100;

    public int Score { get; private set; }
    public int Combo { get; private set; }
    public int HighestCombo { get; private set; }
    /// <summary>Estimated ratio between the reference's body scale and the player's
    /// scale (>1 = player's body is smaller in frame). Set by <see cref="Calibrate"/>;
    /// reset to 1 whenever reference poses are loaded.</summary>
    public float LiveScaleFactor => _liveScaleFactor;

    public void LoadReferencePoses(VideoPoseData data, IEnumerable<string>? scoringLandmarks = null)
    {
        _referencePoses = data;
        _scoringLandmarks = scoringLandmarks?.Select(PoseLandmarkNames.Normalize).ToHashSet() ?? [];
        _lastScoredAt.Clear();
        _hitComparisons = 0;
        _totalComparisons = 0;
        _lastComboHit = DateTime.MinValue;
        _liveScaleFactor = 1f;
        Score = 0;
        Combo = 0;
        HighestCombo = 0;
    }

    /// <summary>Calibrate body size only — call while the player is holding
    /// still (e.g. during a countdown). Measures the live body height vs the
    /// reference's and stores the ratio; no scoring. Returns false when a
    /// body height couldn't be measured for both the live pose and the reference.</summary>
    public bool Calibrate(BodyPoseResult userPose)
    {
        var live = ToLivePoints(userPose);
        var liveH = BodyHeight(live);
        var refH = ReferenceHeight();
        if (liveH <= 0f || refH <= 0f)
        {
            _liveScaleFactor = 1f;
            return false;
        }
        // E.g. a reference height of 0.5 and a live height of 0.4 gives 1.25, which enlarges the
        // live points; the result is held within 0.6 to 1.8.
        _liveScaleFactor = Math.Clamp(refH / liveH, 0.6f, 1.8f);
        return true;
    }

    public double CompareFrame(BodyPoseResult userPose, double timestamp) =>
        EvaluateFrame(userPose, timestamp, DateTime.UtcNow).FrameScore;

    public FollowAlongFrameResult EvaluateFrame(BodyPoseResult userPose, double timestamp, DateTime now)
    {
        if (_referencePoses == null) return FollowAlongFrameResult.Empty;
        // Picks the reference frame nearest the timestamp; MinBy yields null for a clip with no
        // frames, and the next line handles that.
        var frame = _referencePoses.Frames
            .MinBy(frame => Math.Abs(frame.Timestamp - timestamp));
        if (frame == null || frame.Poses.Count == 0) return FollowAlongFrameResult.Empty;

        // Only the first reference pose is used, and its Y is flipped to 1 - Y while live Y is
        // not; when names repeat, the first one is kept.
        var targets = frame.Poses[0].Landmarks
            .Where(landmark => landmark.Confidence >= ConfidenceThreshold)
            .Select(landmark => new FollowAlongPoint(PoseLandmarkNames.Normalize(landmark.Name), landmark.X, 1 - landmark.Y, landmark.Confidence))
            .Where(point => _scoringLandmarks.Count == 0 || _scoringLandmarks.Contains(point.Name))
            .GroupBy(point => point.Name)
            .Select(group => group.First())
            .ToList();
        var live = ScaleLivePoints(ToLivePoints(userPose), ScalingEnabled ? _liveScaleFactor : 1f);
        // Grouping by collision slot lets a target match any live landmark that shares its slot,
        // not only the one with the same name.
        var liveBySlot = live.GroupBy(point => PoseLandmarkNames.CollisionType(point.Name))
            .ToDictionary(group => group.Key, group => group.ToList());
        var hits = new HashSet<string>();

        foreach (var target in targets)
        {
            var slot = PoseLandmarkNames.CollisionType(target.Name);
            // A target with no live point in its slot is left out of the comparison count but
            // still counts in the frame score's denominator.
            if (!liveBySlot.TryGetValue(slot, out var candidates)) continue;
            _totalComparisons++;
            if (candidates.Min(candidate => Distance(candidate, target)) > CollisionRadius) continue;

            hits.Add(target.Name);
            _hitComparisons++;
            // Inside the cooldown the hit still counts toward Hits and MatchPercentage.
            if (_lastScoredAt.TryGetValue(target.Name, out var lastScored) && now - lastScored < ScoreCooldown) continue;

            _lastScoredAt[target.Name] = now;
            Score++;
            // The combo goes on if the previous scoring hit was within 1.5 s; otherwise it
            // restarts at 1.
            Combo = now - _lastComboHit <= ComboResetWindow ? Combo + 1 : 1;
            HighestCombo = Math.Max(HighestCombo, Combo);
            _lastComboHit = now;
        }

        // Resets the combo when no hit has scored recently, including frames with no hits.
        if (now - _lastComboHit > ComboResetWindow) Combo = 0;
        // E.g. 3 of 4 targets hit gives 0.75.
        var frameScore = targets.Count == 0 ? 0 : (double)hits.Count / targets.Count;
        return new(targets, live, hits, frameScore, Score, Combo);
    }

    /// <summary>Body-height proxy (nose/eyes → ankles, in normalized screen
    /// units) of the reference's person: tallest usable frame, so it covers the
    /// biggest vertical travel in the clip.</summary>
    private float ReferenceHeight()
    {
        if (_referencePoses == null) return 0f;
        // Keeps the largest height found in any frame.
        float best = 0f;
        foreach (var frame in _referencePoses.Frames)
        {
            if (frame.Poses.Count == 0) continue;
            var points = frame.Poses[0].Landmarks
                .Where(landmark => landmark.Confidence >= ConfidenceThreshold)
                .Select(landmark => new FollowAlongPoint(PoseLandmarkNames.Normalize(landmark.Name), landmark.X, landmark.Y, landmark.Confidence))
                .ToList();
            best = Math.Max(best, BodyHeight(points));
        }
        return best;
    }

    private static List<FollowAlongPoint> ToLivePoints(BodyPoseResult pose) =>
        pose.Landmarks
            .Where(landmark => landmark.Confidence >= ConfidenceThreshold)
            .Select(landmark => new FollowAlongPoint(PoseLandmarkNames.Normalize(landmark.Name), landmark.X, landmark.Y, landmark.Confidence))
            .ToList();

    private static IReadOnlyList<FollowAlongPoint> ScaleLivePoints(IReadOnlyList<FollowAlongPoint> points, float factor)
    {
        // A factor within 0.01 of 1 returns the input list unchanged.
        if (Math.Abs(factor - 1f) <= 0.01f) return points;
        var leftHip = points.FirstOrDefault(point => point.Name == "left_hip_1");
        var rightHip = points.FirstOrDefault(point => point.Name == "right_hip_1");
        // Anchors at the mid-hip when both hips are present, otherwise at the first point, and at
        // 0.5 when the list is empty.
        var anchorX = leftHip != null && rightHip != null
            ? (leftHip.X + rightHip.X) / 2f
            : points.FirstOrDefault()?.X ?? 0.5f;
        var anchorY = leftHip != null && rightHip != null
            ? (leftHip.Y + rightHip.Y) / 2f
            : points.FirstOrDefault()?.Y ?? 0.5f;
        // E.g. with anchor Y 0.6, point Y 0.2 and factor 1.25, the point moves to 0.6 + (-0.4 ×
        // 1.25) = 0.1.
        return points.Select(point => point with
        {
            X = anchorX + (point.X - anchorX) * factor,
            Y = anchorY + (point.Y - anchorY) * factor,
        }).ToList();
    }

    private static float BodyHeight(IReadOnlyList<FollowAlongPoint> points)
    {
        // Uses the midpoint of the eyes, a single eye if only one is found, or else the nose.
        var head = Midpoint(points, "left_eye_1", "right_eye_1")
                   ?? points.FirstOrDefault(point => point.Name == "nose");
        var ankles = Midpoint(points, "left_ankle_1", "right_ankle_1");
        // Returns 0 when the head or the ankles are missing, which Calibrate treats as failure.
        return head != null && ankles != null ? MathF.Abs(head.Y - ankles.Y) : 0f;
    }

    private static FollowAlongPoint? Midpoint(IReadOnlyList<FollowAlongPoint> points, string firstName, string secondName)
    {
        var first = points.FirstOrDefault(point => point.Name == firstName);
        var second = points.FirstOrDefault(point => point.Name == secondName);
        // With only one point found, returns that point unchanged; with neither, returns null.
        if (first == null) return second;
        if (second == null) return first;
        // The midpoint takes the first name and the lower of the two confidences.
        return new(firstName, (first.X + second.X) / 2f, (first.Y + second.Y) / 2f, Math.Min(first.Confidence, second.Confidence));
    }

    private static float Distance(FollowAlongPoint first, FollowAlongPoint second) =>
        MathF.Sqrt(MathF.Pow(first.X - second.X, 2) + MathF.Pow(first.Y - second.Y, 2));
}

public sealed record FollowAlongPoint(string Name, float X, float Y, float Confidence);

public sealed record FollowAlongFrameResult(
    IReadOnlyList<FollowAlongPoint> Targets,
    IReadOnlyList<FollowAlongPoint> LivePoints,
    IReadOnlySet<string> Hits,
    double FrameScore,
    int Score,
    int Combo)
{
    /// <summary>
    /// Returned whenever no reference or no usable frame exists.
    /// </summary>
    public static FollowAlongFrameResult Empty { get; } = new([], [], new HashSet<string>(), 0, 0, 0);
}
