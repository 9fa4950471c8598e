/*
 * Turns a stream of body pose frames into runner-game actions: jump, crouch, and left or right
 * turns. Classify is called once per frame. It first feeds the frame to a
 * MarathonHipJumpRecognizer, then reads both shoulders, spends the first frames building a
 * standing baseline, and afterwards compares shoulder height and tilt against that baseline. A
 * jump comes from a large shoulder rise, a rise out of a recent dip, or the hip recognizer
 * reporting airborne; a squat is a held drop, and a turn is a tilt filtered by hysteresis and a
 * frame count. All state is kept between calls, so frames are expected in time order and Reset
 * starts everything over.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

/// <summary>긴달리기 게임의 전신 동작 인식기.</summary>
public sealed class MarathonBodyPoseActionClassifier
{
    // MediaPipe Pose 원본 landmark 이름.
    private const string MediaPipeLeftShoulder = "leftShoulder";
    private const string MediaPipeRightShoulder = "rightShoulder";
    private readonly MarathonBodyPoseActionTuning _tuning;
    /// <summary>
    /// Standing baseline set by calibration. The height moves later through slow smoothing; the
    /// tilt stays fixed until Reset.
    /// </summary>
    private double? _baseShoulderY;
    private double? _baseShoulderAngle;
    private MarathonDirectionAction _stableDirection = MarathonDirectionAction.KeepMiddle;
    private MarathonDirectionAction? _pendingDirection;
    private int _pendingDirectionFrames;
    private int _neutralDirectionFrames;
    private int _standingFrames;
    private bool _directionArmed;
    /// <summary>
    /// Time of the last triggered jump, used for the cooldown between triggers.
    /// </summary>
    private DateTime? _lastJumpAt;
    /// <summary>
    /// Start of the current or most recent shoulder dip, with the lowest shoulder point (largest Y)
    /// reached during it.
    /// </summary>
    private DateTime? _lastJumpPrepAt;
    private double? _recentPreparedLowY;
    private DateTime? _squatCandidateSince;
    private readonly MarathonHipJumpRecognizer _jump = new();
    /// <summary>
    /// Raw shoulder samples gathered until calibration completes. They are only cleared by Reset.
    /// </summary>
    private readonly List<double> _calibrationY = [];
    private readonly List<double> _calibrationAngles = [];
    private MarathonBodyAction _previousBodyAction = MarathonBodyAction.NoPose;

    public MarathonBodyPoseActionClassifier(MarathonBodyPoseActionTuning? tuning = null)
    {
        var requested = tuning ?? new MarathonBodyPoseActionTuning(
            CalibrationFrames: 30,
            JumpThresholdMultiplier: 0.40,
            SquatThresholdMultiplier: 0.50,
            JumpPrepThresholdMultiplier: 0.20,
            JumpRiseThresholdMultiplier: 0.18,
            JumpPrepWindowSeconds: 0.35,
            SquatConfirmSeconds: 0.12,
            DirectionEnterAngleDegrees: 15,
            DirectionReleaseAngleDegrees: 6,
            BaseYAlpha: 0.05,
            DirectionStabilityFrames: 3,
            StandingStableFrames: 3,
            JumpCooldownSeconds: 0.45,
            MinimumConfidence: 0.5);
        // Clamps the requested tuning to usable ranges. The release angle can never exceed the
        // enter angle: with enter 15 and release 20, release becomes 15.
        _tuning = requested with
        {
            CalibrationFrames = Math.Max(1, requested.CalibrationFrames),
            JumpPrepWindowSeconds = Math.Max(0, requested.JumpPrepWindowSeconds),
            SquatConfirmSeconds = Math.Max(0, requested.SquatConfirmSeconds),
            DirectionEnterAngleDegrees = Math.Max(0, requested.DirectionEnterAngleDegrees),
            DirectionReleaseAngleDegrees = Math.Max(0, Math.Min(requested.DirectionReleaseAngleDegrees, requested.DirectionEnterAngleDegrees)),
            DirectionStabilityFrames = Math.Max(1, requested.DirectionStabilityFrames),
            StandingStableFrames = Math.Max(1, requested.StandingStableFrames)
        };
    }

    public bool IsCalibrated { get; private set; }

    /// <summary>
    /// For example, 15 of 30 calibration frames gives 0.5. The value stays at 1 once calibrated,
    /// because the list no longer grows.
    /// </summary>
    public double CalibrationProgress =>
        Math.Clamp((double)_calibrationY.Count / _tuning.CalibrationFrames, 0, 1);

    public void Reset()
    {
        IsCalibrated = false;
        _jump.Reset();
        _baseShoulderY = null;
        _baseShoulderAngle = null;
        _calibrationY.Clear();
        _calibrationAngles.Clear();
        ResetDirectionRecognition();
        _standingFrames = 0;
        _previousBodyAction = MarathonBodyAction.NoPose;
        _lastJumpAt = null;
        ClearJumpPreparation();
        _squatCandidateSince = null;
    }

    /// <summary>
    /// The first CalibrationFrames frames with both shoulders set the standing baseline (medians of
    /// the shoulder height and tilt). After that, heights are read against the baseline in
    /// shoulder widths: rising past JumpThresholdMultiplier, or rising JumpRiseThresholdMultiplier
    /// from a recent dip, is a jump (triggered once, then JumpCooldownSeconds apart); sinking past
    /// SquatThresholdMultiplier for SquatConfirmSeconds is a squat. A null pose or missing shoulder
    /// gives NoPose and drops held direction and standing, but keeps the calibration.
    /// </summary>
    public MarathonBodyActionFrame Classify(BodyPoseResult? pose, DateTime timestamp)
    {
        // Runs on every frame, including ones without shoulders or during calibration, so the hip
        // recognizer's timing and ground estimate stay continuous.
        var hipJump = _jump.Update(pose, (timestamp - DateTime.UnixEpoch).TotalSeconds);
        if (!TryMeasure(pose, out var measurement))
        {
            ResetDirectionRecognition();
            _standingFrames = 0;
            _squatCandidateSince = null;
            ClearJumpPreparation();
            _previousBodyAction = MarathonBodyAction.NoPose;
            return Frame(MarathonBodyAction.NoPose);
        }

        if (!IsCalibrated)
        {
            _calibrationY.Add(measurement.ShoulderCenterY);
            _calibrationAngles.Add(measurement.ShoulderAngleDegrees);
            if (_calibrationY.Count >= _tuning.CalibrationFrames)
            {
                _baseShoulderY = Median(_calibrationY);
                _baseShoulderAngle = Median(_calibrationAngles);
                IsCalibrated = true;
            }
            _previousBodyAction = MarathonBodyAction.Calibrating;
            return Frame(MarathonBodyAction.Calibrating);
        }

        var width = measurement.ShoulderWidth;
        // Image Y grows downward, so a positive difference means the shoulders sit lower than the
        // standing baseline.
        var differenceY = measurement.ShoulderCenterY - _baseShoulderY!.Value;
        var angle = measurement.ShoulderAngleDegrees - _baseShoulderAngle!.Value;
        UpdateJumpPreparation(differenceY, measurement.ShoulderCenterY, _tuning.JumpPrepThresholdMultiplier * width, timestamp);
        // With a shoulder width of 0.2, the default multipliers need the shoulders 0.08 above the
        // baseline, or 0.036 above the lowest point of a dip that began within the prep window.
        var jumping = -differenceY > _tuning.JumpThresholdMultiplier * width
            || IsInsideJumpPrepWindow(timestamp) && _recentPreparedLowY - measurement.ShoulderCenterY > _tuning.JumpRiseThresholdMultiplier * width
            || hipJump.Airborne;
        // `??=` keeps the first frame of the drop, so the confirm time counts from there. With
        // 0.12 s and frames at 0, 0.05, 0.10 and 0.15 s, Squatting first appears at 0.15 s.
        if (differenceY > _tuning.SquatThresholdMultiplier * width) _squatCandidateSince ??= timestamp;
        else _squatCandidateSince = null;
        var action = jumping ? MarathonBodyAction.Jumping
            : _squatCandidateSince is { } since && timestamp - since >= TimeSpan.FromSeconds(_tuning.SquatConfirmSeconds) ? MarathonBodyAction.Squatting
            : MarathonBodyAction.Standing;

        MarathonRunnerAction? triggered = null;
        // Triggers only on the frame that enters Jumping, and only if the cooldown has passed.
        // Clearing the dip record stops the same dip from feeding a second rise-jump.
        if (action == MarathonBodyAction.Jumping && _previousBodyAction != MarathonBodyAction.Jumping &&
            (_lastJumpAt is not { } lastJump || timestamp - lastJump >= TimeSpan.FromSeconds(_tuning.JumpCooldownSeconds)))
        {
            triggered = MarathonRunnerAction.Jump;
            _lastJumpAt = timestamp;
            ClearJumpPreparation();
        }
        // The baseline follows slow drift (the player stepping closer or away) only on calm
        // standing frames.
        if (action == MarathonBodyAction.Standing && _squatCandidateSince is null && _lastJumpPrepAt is null)
            _baseShoulderY += _tuning.BaseYAlpha * differenceY;
        _previousBodyAction = action;

        var direction = StabilizeDirection(DirectionForAngle(angle), angle);
        var isStanding = action == MarathonBodyAction.Standing;
        // Upright also requires the tilt to stay within the release angle. StandingStableFrames
        // consecutive upright frames are needed before the frame reports stable standing.
        var isUpright = isStanding && Math.Abs(angle) <= _tuning.DirectionReleaseAngleDegrees;
        _standingFrames = isUpright ? _standingFrames + 1 : 0;
        var continuous = new List<MarathonRunnerAction>();
        if (action == MarathonBodyAction.Squatting) continuous.Add(MarathonRunnerAction.Crouch);
        if (direction == MarathonDirectionAction.MoveLeft) continuous.Add(MarathonRunnerAction.TurnLeft);
        if (direction == MarathonDirectionAction.MoveRight) continuous.Add(MarathonRunnerAction.TurnRight);
        return new MarathonBodyActionFrame(action, direction, isStanding, isUpright,
            _standingFrames >= _tuning.StandingStableFrames, triggered, continuous);
    }

    /// <summary>
    /// Hysteresis on the tilt relative to the baseline; a positive angle maps to MoveLeft. With
    /// enter 15 and release 6, a held MoveLeft survives at 10°, returns to KeepMiddle at 5°, and
    /// jumps straight to MoveRight below -15°.
    /// </summary>
    private MarathonDirectionAction DirectionForAngle(double angle) => _stableDirection switch
    {
        MarathonDirectionAction.KeepMiddle when angle > _tuning.DirectionEnterAngleDegrees => MarathonDirectionAction.MoveLeft,
        MarathonDirectionAction.KeepMiddle when angle < -_tuning.DirectionEnterAngleDegrees => MarathonDirectionAction.MoveRight,
        MarathonDirectionAction.MoveLeft when angle < -_tuning.DirectionEnterAngleDegrees => MarathonDirectionAction.MoveRight,
        MarathonDirectionAction.MoveLeft when angle < _tuning.DirectionReleaseAngleDegrees => MarathonDirectionAction.KeepMiddle,
        MarathonDirectionAction.MoveRight when angle > _tuning.DirectionEnterAngleDegrees => MarathonDirectionAction.MoveLeft,
        MarathonDirectionAction.MoveRight when angle > -_tuning.DirectionReleaseAngleDegrees => MarathonDirectionAction.KeepMiddle,
        _ => _stableDirection
    };

    private MarathonDirectionAction StabilizeDirection(MarathonDirectionAction raw, double angle)
    {
        // After a reset or lost pose, turning stays disarmed until DirectionStabilityFrames
        // consecutive near-level frames are seen. This prevents a tilt that was already held from
        // firing a turn as soon as tracking resumes.
        if (!_directionArmed)
        {
            _stableDirection = MarathonDirectionAction.KeepMiddle;
            _pendingDirection = null;
            _pendingDirectionFrames = 0;
            _neutralDirectionFrames = Math.Abs(angle) <= _tuning.DirectionReleaseAngleDegrees ? _neutralDirectionFrames + 1 : 0;
            if (_neutralDirectionFrames >= _tuning.DirectionStabilityFrames)
            {
                _directionArmed = true;
                _neutralDirectionFrames = 0;
            }
            return MarathonDirectionAction.KeepMiddle;
        }
        if (raw == _stableDirection)
        {
            _pendingDirection = null;
            _pendingDirectionFrames = 0;
            return _stableDirection;
        }
        // A new direction must repeat on consecutive frames. With 3 frames, Left, Left, Left
        // switches on the third, while Left, Middle, Left restarts the count at 1.
        _pendingDirectionFrames = _pendingDirection == raw ? _pendingDirectionFrames + 1 : 1;
        _pendingDirection = raw;
        if (_pendingDirectionFrames >= _tuning.DirectionStabilityFrames)
        {
            _stableDirection = raw;
            _pendingDirection = null;
            _pendingDirectionFrames = 0;
        }
        return _stableDirection;
    }

    private void ResetDirectionRecognition()
    {
        _stableDirection = MarathonDirectionAction.KeepMiddle;
        _pendingDirection = null;
        _pendingDirectionFrames = 0;
        _neutralDirectionFrames = 0;
        _directionArmed = false;
    }

    /// <summary>
    /// Records when a dip below the prep threshold starts, and tracks its lowest point while it
    /// lasts. After the shoulders come back up, the record is kept only while the window measured
    /// from the dip's start is still open. With a 0.35 s window and a dip starting at 1.00 s, a
    /// rise at 1.20 s can still count, but by 1.40 s the record is cleared.
    /// </summary>
    private void UpdateJumpPreparation(double differenceY, double shoulderCenterY, double jumpPrepThreshold, DateTime timestamp)
    {
        if (differenceY > jumpPrepThreshold)
        {
            if (_lastJumpPrepAt is null)
            {
                _lastJumpPrepAt = timestamp;
                _recentPreparedLowY = shoulderCenterY;
            }
            else
            {
                _recentPreparedLowY = Math.Max(_recentPreparedLowY ?? shoulderCenterY, shoulderCenterY);
            }

            return;
        }

        if (!IsInsideJumpPrepWindow(timestamp))
        {
            ClearJumpPreparation();
        }
    }

    private bool IsInsideJumpPrepWindow(DateTime timestamp)
    {
        return _lastJumpPrepAt is { } at && timestamp - at <= TimeSpan.FromSeconds(_tuning.JumpPrepWindowSeconds);
    }

    private void ClearJumpPreparation()
    {
        _lastJumpPrepAt = null;
        _recentPreparedLowY = null;
    }

    private bool TryMeasure(BodyPoseResult? pose, out Measurement measurement)
    {
        measurement = default;
        // Takes the first landmark with the expected name that meets the confidence floor. If
        // either shoulder is missing, the frame is treated as no pose.
        var left = pose?.Landmarks.FirstOrDefault(landmark =>
            landmark.Name == MediaPipeLeftShoulder && landmark.Confidence >= _tuning.MinimumConfidence);
        var right = pose?.Landmarks.FirstOrDefault(landmark =>
            landmark.Name == MediaPipeRightShoulder && landmark.Confidence >= _tuning.MinimumConfidence);
        if (left is null || right is null)
        {
            return false;
        }

        var centerY = (left.Y + right.Y) / 2;
        var dx = left.X - right.X;
        var dy = left.Y - right.Y;
        // The shoulder distance is floored at a tiny positive value, so the thresholds scaled by
        // it stay positive.
        var width = Math.Max(0.000001, Math.Sqrt((dx * dx) + (dy * dy)));
        // The shoulders are ordered by image X, so the angle does not depend on which side the
        // model labels left. For leftmost (0.4, 0.5) and rightmost (0.6, 0.55), the angle is
        // atan2(0.05, 0.2), about 14°, positive when the right-hand point in the image sits lower.
        var leftmost = left.X <= right.X ? left : right;
        var rightmost = left.X <= right.X ? right : left;
        var angle = Math.Atan2(rightmost.Y - leftmost.Y, Math.Max(0.000001, rightmost.X - leftmost.X)) * 180 / Math.PI;
        measurement = new Measurement(centerY, width, angle);
        return true;
    }

    /// <summary>
    /// Median resists a few bad calibration frames. For example, [3, 1, 2] gives 2 and [4, 1, 3, 2]
    /// gives 2.5. It returns null only when empty, which Classify never passes because
    /// CalibrationFrames is at least 1.
    /// </summary>
    private static double? Median(IEnumerable<double> samples)
    {
        var ordered = samples.Order().ToArray();
        if (ordered.Length == 0)
        {
            return null;
        }

        var midpoint = ordered.Length / 2;
        return ordered.Length % 2 == 0 ? (ordered[midpoint - 1] + ordered[midpoint]) / 2 : ordered[midpoint];
    }

    /// <summary>
    /// Frames for NoPose and Calibrating carry no direction, standing flags or actions.
    /// </summary>
    private static MarathonBodyActionFrame Frame(MarathonBodyAction action) => new(
        action,
        MarathonDirectionAction.KeepMiddle,
        false,
        false,
        false,
        null,
        Array.Empty<MarathonRunnerAction>());

    private readonly record struct Measurement(
        double ShoulderCenterY,
        double ShoulderWidth,
        double ShoulderAngleDegrees);
}

/// <summary>엉덩이 높이 변화로 점프를 인식하는 상태머신.</summary>
public sealed class MarathonHipJumpRecognizer
{
    /// <summary>
    /// Hip samples hold the time, the torso length used as scale, and the mean hip Y. The ground is
    /// the learned standing level.
    /// </summary>
    private Sample? _latest;
    private Sample? _ground;
    private double? _candidateSince;
    private double? _airborneSince;
    private double? _landingSince;
    private double? _lastReliableTime;
    /// <summary>
    /// Recent steady samples (up to 0.4 s) used to learn the ground.
    /// </summary>
    private readonly List<Sample> _history = [];
    private readonly List<Sample> _running = [];
    private int _candidateFrames;

    public void Reset()
    {
        _latest = _ground = null;
        _candidateSince = _airborneSince = _landingSince = _lastReliableTime = null;
        _candidateFrames = 0;
        _history.Clear();
        _running.Clear();
    }

    /// <summary>
    /// The ground is the mean hip height of steady standing frames; a rise of more than 0.15 of the
    /// torso length on two frames in a row is a jump, airborne until the hips come back within 0.06
    /// of it, and only the frame that confirms the rise is Triggered. A pose lost for over 0.5 s
    /// forgets the ground.
    /// </summary>
    public Result Update(BodyPoseResult? pose, double timestamp)
    {
        var leftShoulder = CameraPosePoints.Get(pose, "leftShoulder");
        var rightShoulder = CameraPosePoints.Get(pose, "rightShoulder");
        var leftHip = CameraPosePoints.Get(pose, "leftHip");
        var rightHip = CameraPosePoints.Get(pose, "rightHip");
        if (leftShoulder is null || rightShoulder is null || leftHip is null || rightHip is null)
        {
            // Short gaps keep all state. Only a gap longer than 0.5 s after the last full frame
            // resets the recognizer; the current state is still reported without any trigger.
            if (_lastReliableTime is { } last && timestamp - last > 0.5) Reset();
            return new(_ground is not null, false, _airborneSince is not null);
        }

        _lastReliableTime = timestamp;
        var hip = (leftHip.Y + rightHip.Y) / 2.0;
        // The scale is the distance from the shoulder midpoint to the hip midpoint, floored at
        // 0.05 so that rise and steadiness checks stay bounded.
        var scale = Math.Max(0.05, CameraPosePoints.Length((leftHip.X + rightHip.X - leftShoulder.X - rightShoulder.X) / 2.0, hip - (leftShoulder.Y + rightShoulder.Y) / 2.0));
        _latest = new Sample(timestamp, scale, hip);
        // Rise is measured in ground torso lengths, positive when the hips are higher in the
        // image. With ground hip 0.70, scale 0.25 and hip 0.65, the rise is 0.2.
        var rise = _ground is { } ground ? (ground.Hip - hip) / ground.Scale : 0;
        var triggered = false;

        if (_airborneSince is not null)
        {
            // Back down near the ground, or a jump that never ends (the player stepped closer).
            if (rise < 0.06 || timestamp - _airborneSince > 1.5)
            {
                // If the airborne state ends by timeout while the hips are still high, the ground
                // is dropped so a new level is learned.
                if (rise >= 0.06) _ground = null;
                _airborneSince = null;
                _landingSince = timestamp;
            }
        }
        else if (_ground is not null && rise > 0.15)
        {
            _candidateSince ??= timestamp;
            // Two consecutive rising frames are required. The airborne time starts at the first of
            // them, and history is cleared so samples from before the jump cannot shape the next
            // ground.
            if (++_candidateFrames >= 2)
            {
                _airborneSince = _candidateSince;
                _candidateSince = null;
                _candidateFrames = 0;
                _history.Clear();
                triggered = true;
            }
        }
        else
        {
            _candidateSince = null;
            _candidateFrames = 0;
            _history.Add(_latest);
            _history.RemoveAll(s => timestamp - s.Time > 0.4);
            // A steady level more than 0.15 of the torso below the ground is a held squat, not standing.
            var level = _history.Average(s => s.Hip);
            // The ground updates when at least five samples span under 0.04 scale; with scale 0.25
            // that is a spread under 0.01. A level far below the current ground is refused.
            if (_history.Count >= 5 && _history.Max(s => s.Hip) - _history.Min(s => s.Hip) < 0.04 * scale &&
                (_ground is null || level - _ground.Hip < 0.15 * _ground.Scale))
                _ground = new Sample(timestamp, _history.Average(s => s.Scale), level);
        }

        return new(_ground is not null, _candidateFrames > 0, _airborneSince is not null, triggered);
    }

    /// <summary>
    /// Ready means a ground is known, and Rising means a candidate rise has started but is not yet
    /// confirmed.
    /// </summary>
    public readonly record struct Result(
        bool Ready = false,
        bool Rising = false,
        bool Airborne = false,
        bool Triggered = false);

    private sealed record Sample(double Time, double Scale, double Hip);
}

internal static class CameraPosePoints
{
    /// <summary>
    /// Accepts a landmark only if its confidence is finite and meets the minimum, and both
    /// coordinates are finite and strictly between 0 and 1. Any landmark touching the frame edge is
    /// rejected.
    /// </summary>
    public static BodyLandmark? Get(BodyPoseResult? pose, string name, double confidence = .5) =>
        pose?.Landmarks.FirstOrDefault(p => p.Name == name && float.IsFinite(p.Confidence) &&
            p.Confidence >= confidence && float.IsFinite(p.X) && float.IsFinite(p.Y) && p.X > 0 && p.X < 1 && p.Y > 0 && p.Y < 1);
    public static double Length(double x, double y) => Math.Sqrt(x * x + y * y);
}
