/*
 * Simulates one endless-runner session on a generated track of fixed-length segments. Tick
 * advances the simulation, Enqueue and SetHeld take player input, and Snapshot is rebuilt after
 * every public call that changes state. On the Classic course the track turns left or right at
 * seed-dependent segments, and each turn must be pressed near the segment's end. On the Shenzhen
 * course the track stays straight, turn inputs switch among three lanes, speed follows
 * SetRunningSpeed, and the run ends at route distance 42195. Segment lookup, obstacle checks and
 * scoring all use route distance rather than world position. Every failure goes through
 * BeginFailure into a timed fall, then GameOver.
 */
namespace DormeNex.Core.Training;

public sealed class MarathonRunEngine
{
    /// <summary>
    /// Its parity picks turn directions and which obstacle type comes first, so the same seed
    /// always builds the same track.
    /// </summary>
    private readonly ulong _seed;
    private readonly MarathonCourse _course;
    /// <summary>
    /// Target speed for the Shenzhen course, set by SetRunningSpeed and held within 0 to 10.
    /// </summary>
    private double _requestedSpeed;
    /// <summary>
    /// Speed captured when a jump or crouch begins, so that the pose keeps the runner at least this
    /// fast while the requested speed drops.
    /// </summary>
    private double _poseCarrySpeed;
    /// <summary>
    /// Shenzhen lane index, from -1 to 1; the player's X position eases toward lane × 2.7.
    /// </summary>
    private int _lane;
    /// <summary>
    /// While true on the Shenzhen course, running ticks and new inputs are ignored and the snapshot
    /// reports speed 0.
    /// </summary>
    private bool _presentationHeld;
    private readonly List<MarathonTrackSegment> _segments = [];
    private readonly List<MarathonObstacle> _obstacles = [];
    /// <summary>
    /// Ids of turn segments whose turn was executed; FailIfRequiredTurnWasMissed uses it to tell a
    /// taken turn from a missed one.
    /// </summary>
    private readonly HashSet<int> _turnedSegmentIds = [];

    private MarathonRunPhase _phase;
    /// <summary>
    /// Only set while paused for tracking loss, so resuming returns to that phase.
    /// </summary>
    private MarathonRunPhase? _phaseBeforeTrackingLoss;
    /// <summary>
    /// Generation cursor: the start point, heading and route distance for the next appended
    /// segment, each advanced by AppendNextSegment.
    /// </summary>
    private MarathonVector3 _nextSegmentStart;
    private double _nextSegmentHeading;
    private double _nextSegmentDistance;
    private double _routeDistance;
    private double _speed;
    private int _score;
    private int _clearedObstacles;
    private MarathonPlayerState _player;
    private MarathonRunnerAction? _queuedTurn;
    private double _turnCooldownRemaining;
    /// <summary>
    /// Seconds since the jump began, or null when the runner is on the ground; a non-null value
    /// blocks new jumps and crouches.
    /// </summary>
    private double? _jumpElapsed;
    /// <summary>
    /// Countdown for a tap crouch; a held crouch sets it to 0 and relies on _isCrouchHeld instead.
    /// </summary>
    private double _crouchTimeRemaining;
    private bool _isCrouchHeld;
    private double _fallingElapsed;
    private MarathonRunGameOverReason? _gameOverReason;

    public MarathonRunSnapshot Snapshot { get; private set; }

    /// <summary>
    /// A null seed becomes 1. Reset replaces the placeholder snapshot and generates the first
    /// segments.
    /// </summary>
    public MarathonRunEngine(ulong? seed = null, MarathonCourse course = MarathonCourse.Classic)
    {
        _seed = seed ?? 1;
        _course = course;
        _player = EmptyPlayer();
        Snapshot = EmptySnapshot();
        Reset();
    }

    public void Reset()
    {
        _phase = MarathonRunPhase.Running;
        _phaseBeforeTrackingLoss = null;
        _segments.Clear();
        _obstacles.Clear();
        _turnedSegmentIds.Clear();
        _nextSegmentStart = new MarathonVector3(0, 0, 0);
        _nextSegmentHeading = 0;
        _nextSegmentDistance = 0;
        _routeDistance = 0;
        // On the Shenzhen course the runner starts still and only moves once SetRunningSpeed asks
        // for a speed.
        _speed = _course == MarathonCourse.Shenzhen ? 0 : MarathonRunTuning.InitialSpeed;
        _requestedSpeed = 0;
        _poseCarrySpeed = 0;
        _lane = 0;
        _presentationHeld = false;
        _score = 0;
        _clearedObstacles = 0;
        _player = EmptyPlayer();
        _queuedTurn = null;
        _turnCooldownRemaining = 0;
        _jumpElapsed = null;
        _crouchTimeRemaining = 0;
        _isCrouchHeld = false;
        _fallingElapsed = 0;
        _gameOverReason = null;
        GenerateSegments(MarathonRunTuning.GeneratedAheadSegmentCount);
        RebuildSnapshot();
    }

    /// <summary>
    /// Ignored outside Running or while presentation is held. A jump ends any crouch, and a crouch
    /// is refused mid-jump.
    /// </summary>
    public void Enqueue(MarathonRunnerAction action)
    {
        if (_phase != MarathonRunPhase.Running || _presentationHeld)
        {
            return;
        }

        switch (action)
        {
            case MarathonRunnerAction.Jump:
                if (_jumpElapsed is null)
                {
                    // Keeps the current speed as a floor for the pose, so that the Shenzhen speed
                    // target does not fall during the jump.
                    _poseCarrySpeed = _speed;
                    _player = _player with { IsCrouching = false, IsJumping = true };
                    _isCrouchHeld = false;
                    _crouchTimeRemaining = 0;
                    _jumpElapsed = 0;
                }
                break;
            case MarathonRunnerAction.Crouch:
                if (_jumpElapsed is null)
                {
                    if (!_player.IsCrouching)
                    {
                        _poseCarrySpeed = _speed;
                    }
                    _player = _player with { IsCrouching = true };
                    _crouchTimeRemaining = MarathonRunTuning.TimedCrouchDuration;
                }
                break;
            case MarathonRunnerAction.TurnLeft:
            case MarathonRunnerAction.TurnRight:
                HandleTurnInput(action);
                break;
        }

        RebuildSnapshot();
    }

    /// <summary>
    /// Handles press and release. A release still passes while presentation is held, so that a
    /// crouch can end, but a new press does not.
    /// </summary>
    public void SetHeld(MarathonRunnerAction action, bool isHeld)
    {
        if (_phase != MarathonRunPhase.Running || (_presentationHeld && isHeld))
        {
            return;
        }

        switch (action)
        {
            case MarathonRunnerAction.Crouch:
                _isCrouchHeld = isHeld;
                if (isHeld)
                {
                    if (_jumpElapsed is null)
                    {
                        if (!_player.IsCrouching)
                        {
                            _poseCarrySpeed = _speed;
                        }
                        _player = _player with { IsCrouching = true };
                        // Zero so that the timed countdown cannot end a held crouch;
                        // UpdatePoseTimers keeps it crouching while _isCrouchHeld is true.
                        _crouchTimeRemaining = 0;
                    }
                }
                else
                {
                    _player = _player with { IsCrouching = false };
                }
                break;
            case MarathonRunnerAction.TurnLeft:
            case MarathonRunnerAction.TurnRight:
                if (isHeld)
                {
                    HandleTurnInput(action);
                }
                break;
            case MarathonRunnerAction.Jump:
                if (isHeld)
                {
                    // Enqueue rebuilds the snapshot itself, so this returns early to skip a second
                    // rebuild.
                    Enqueue(action);
                    return;
                }
                break;
        }

        RebuildSnapshot();
    }

    /// <summary>
    /// Non-finite or non-positive deltas are dropped. Paused and GameOver phases only rebuild the
    /// snapshot.
    /// </summary>
    public void Tick(double deltaSeconds)
    {
        if (!double.IsFinite(deltaSeconds) || deltaSeconds <= 0 || (_presentationHeld && _phase == MarathonRunPhase.Running))
        {
            return;
        }

        switch (_phase)
        {
            case MarathonRunPhase.Running:
                var remaining = deltaSeconds;
                // Splits a long frame into steps no longer than MaxSimulationStep. For example, if
                // that step were 0.02, a delta of 0.05 would run as 0.02, 0.02 and 0.01. The loop
                // stops at once when a step leaves Running.
                while (remaining > 0 && _phase == MarathonRunPhase.Running)
                {
                    var step = Math.Min(MarathonRunTuning.MaxSimulationStep, remaining);
                    TickRunningStep(step);
                    remaining -= step;
                }
                break;
            case MarathonRunPhase.OffTrackFalling:
                TickFalling(deltaSeconds);
                break;
        }

        RebuildSnapshot();
    }

    public void SetRunningSpeed(double value)
    {
        if (_course != MarathonCourse.Shenzhen) return;
        // NaN and infinities become 0. For example, 12 is clamped to 10 and -3 to 0.
        _requestedSpeed = double.IsFinite(value) ? Math.Clamp(value, 0, 10) : 0;
    }
    /// <summary>
    /// Clears both the requested speed and the pose floor. Only the Shenzhen course also zeroes the
    /// actual speed, so Classic keeps running.
    /// </summary>
    public void StopLocomotion() { _requestedSpeed = _poseCarrySpeed = 0; if (_course == MarathonCourse.Shenzhen) _speed = 0; RebuildSnapshot(); }
    public void SetPresentationHeld(bool held)
    {
        // Holding can only start while Running; releasing is allowed in any phase.
        if (_course != MarathonCourse.Shenzhen || (held && _phase != MarathonRunPhase.Running)) return;
        _presentationHeld = held;
        RebuildSnapshot();
    }
    public void PauseForTrackingLoss()
    {
        if (_phase != MarathonRunPhase.Running) return;
        _phaseBeforeTrackingLoss = _phase;
        _phase = MarathonRunPhase.PausedForTrackingLoss;
        RebuildSnapshot();
    }
    public void ResumeAfterTrackingLoss()
    {
        if (_phase != MarathonRunPhase.PausedForTrackingLoss) return;
        _phase = _phaseBeforeTrackingLoss ?? MarathonRunPhase.Running;
        _phaseBeforeTrackingLoss = null;
        RebuildSnapshot();
    }

    /// <summary>
    /// Order matters: pose timers, then movement and score, then segment generation, queued-turn
    /// execution, the missed-turn check, obstacles, and finally the finish check. A turn queued
    /// earlier can therefore fire in the same step that reaches its threshold.
    /// </summary>
    private void TickRunningStep(double deltaSeconds)
    {
        UpdatePoseTimers(deltaSeconds);
        double step;
        if (_course == MarathonCourse.Shenzhen)
        {
            // While jumping or crouching, the target never drops below the speed captured when the
            // pose began.
            var target = _player.IsCrouching || _player.IsJumping ? Math.Max(_requestedSpeed, _poseCarrySpeed) : _requestedSpeed;
            // Exponential approach with rate 6 when speeding up and 10 when slowing. For example,
            // target 4 from speed 0 over 0.1 s gives 4 × (1 − e^−0.6) ≈ 1.80.
            _speed += (target - _speed) * (1 - Math.Exp(-deltaSeconds * (target > _speed ? 6 : 10)));
            // Snaps to a full stop, because the exponential approach alone would never reach
            // exactly 0.
            if (target == 0 && _speed < 0.08) _speed = 0;
            // Eases X toward the lane centre at rate 14. Shenzhen segments all keep heading 0,
            // whose forward vector has no X part, so forward motion does not disturb this.
            _player = _player with { Position = _player.Position with { X = _player.Position.X + (_lane * 2.7 - _player.Position.X) * (1 - Math.Exp(-deltaSeconds * 14)) } };
            // Caps the step so that route distance stops exactly at 42195.
            step = Math.Min(_speed * deltaSeconds, Math.Max(0, 42195 - _routeDistance));
        }
        else { step = _speed * deltaSeconds; }
        _routeDistance += step;
        // The score is the whole metres of route distance covered.
        _score = (int)Math.Floor(_routeDistance);
        _player = _player with { Position = _player.Position + ForwardVector(_player.DirectionRadians) * step };
        GenerateSegments(RequiredGeneratedSegmentCount());
        ExecuteQueuedTurnIfReady();
        FailIfRequiredTurnWasMissed();
        CheckObstacleCollisionsAndClears();
        KeepPlayerAboveGround();
        if (_course == MarathonCourse.Shenzhen && _routeDistance >= 42195 && _phase == MarathonRunPhase.Running) { _speed = 0; _phase = MarathonRunPhase.GameOver; }
    }

    /// <summary>
    /// Advances the turn cooldown, the jump arc and crouch timing. Each is clamped so that large
    /// deltas cannot go negative.
    /// </summary>
    private void UpdatePoseTimers(double deltaSeconds)
    {
        _turnCooldownRemaining = Math.Max(0, _turnCooldownRemaining - deltaSeconds);

        if (_jumpElapsed is { } elapsed)
        {
            var next = elapsed + deltaSeconds;
            if (next >= MarathonRunTuning.JumpDuration)
            {
                _jumpElapsed = null;
                _player = _player with { IsJumping = false, Position = _player.Position with { Y = 0 } };
            }
            else
            {
                _jumpElapsed = next;
                var progress = next / MarathonRunTuning.JumpDuration;
                // Parabolic arc 13 × p × (1 − p). It peaks at p = 0.5 with height 3.25 and returns
                // to 0 when the jump ends.
                _player = _player with
                {
                    Position = _player.Position with
                    {
                        Y = 13.0 * progress * (1 - progress)
                    }
                };
            }
        }

        KeepPlayerAboveGround();

        // A held crouch resumes automatically once a jump lands. Otherwise a tap crouch ends when
        // its countdown reaches 0.
        if (_isCrouchHeld)
        {
            _player = _player with { IsCrouching = _jumpElapsed is null };
        }
        else if (_player.IsCrouching)
        {
            _crouchTimeRemaining = Math.Max(0, _crouchTimeRemaining - deltaSeconds);
            if (_crouchTimeRemaining == 0)
            {
                _player = _player with { IsCrouching = false };
            }
        }
    }

    /// <summary>
    /// The fall drifts forward at 35% of the run speed along the heading. After
    /// OffTrackFallDuration seconds the phase becomes GameOver and IsFalling is cleared.
    /// </summary>
    private void TickFalling(double deltaSeconds)
    {
        _fallingElapsed += deltaSeconds;
        _player = _player with
        {
            Position = _player.Position + ForwardVector(_player.DirectionRadians) * (_speed * 0.35 * deltaSeconds)
        };
        KeepPlayerAboveGround();
        if (_fallingElapsed >= MarathonRunTuning.OffTrackFallDuration)
        {
            _phase = MarathonRunPhase.GameOver;
            _player = _player with { IsFalling = false };
        }
    }

    /// <summary>
    /// On the Shenzhen course a turn only moves one lane, clamped so that extra presses at the edge
    /// do nothing.
    /// </summary>
    private void HandleTurnInput(MarathonRunnerAction action)
    {
        if (!action.IsTurn()) return;
        if (_course == MarathonCourse.Shenzhen) {
            _lane = Math.Clamp(_lane + (action == MarathonRunnerAction.TurnLeft ? -1 : 1), -1, 1);
            return;
        }
        // During the cooldown after a turn, turn presses are ignored and do not fail the run.
        if (_turnCooldownRemaining > 0) return;
        if (CurrentSegmentByRouteDistance() is not { } segment)
        {
            BeginFailure(MarathonRunGameOverReason.OffTrack());
            return;
        }

        // Pressing a turn on a non-turn segment is a failure, and the player is first rotated
        // toward the pressed side so that the fall heads that way.
        if (!segment.Type.IsTurn())
        {
            ApplyFailedTurnHeading(action, segment);
            BeginFailure(MarathonRunGameOverReason.OffTrack());
            return;
        }

        var expected = ExpectedTurnAction(segment);
        if (expected is null)
        {
            BeginFailure(MarathonRunGameOverReason.OffTrack());
            return;
        }

        var remaining = segment.DistanceStart + segment.Length - _routeDistance;
        // A press outside the last TurnToleranceDistance of the turn segment is ignored rather
        // than failed. For example, with a tolerance of 5, a press with 7 m left does nothing.
        if (remaining is < 0 or > MarathonRunTuning.TurnToleranceDistance)
        {
            return;
        }
        if (action != expected.Value)
        {
            ApplyFailedTurnHeading(action, segment);
            BeginFailure(MarathonRunGameOverReason.WrongTurn(expected.Value, action));
            return;
        }

        // A correct turn is only queued. It executes within the last 1 m of the segment, at once
        // when pressed there, so the next step cannot carry the player past the segment's end.
        _queuedTurn = action;
        ExecuteQueuedTurnIfReady();
    }

    private void ExecuteQueuedTurnIfReady()
    {
        if (_queuedTurn is not { } queued)
        {
            return;
        }
        if (CurrentSegmentByRouteDistance() is not { } segment || ExpectedTurnAction(segment) != queued || segment.DistanceStart + segment.Length - _routeDistance > MarathonRunTuning.TurnExecuteThreshold)
        {
            return;
        }

        // Snaps route distance to the segment end, never backward, so the new heading starts
        // exactly at the corner. Max keeps any overshoot already made.
        _routeDistance = Math.Max(_routeDistance, segment.DistanceStart + segment.Length);
        _player = _player with { Position = SegmentEndPosition(segment), DirectionRadians = NormalizeHeading(NextHeading(segment)) };
        _turnedSegmentIds.Add(segment.Id);
        _queuedTurn = null;
        _turnCooldownRemaining = MarathonRunTuning.TurnCooldownDuration;
        // The turn can move the current segment forward, so more segments may be needed ahead.
        GenerateSegments(RequiredGeneratedSegmentCount());
    }

    /// <summary>
    /// Fails the run once route distance is past the end of a turn segment, by at most 3, and that
    /// turn was not executed. Segments are searched from the last one backward.
    /// </summary>
    private void FailIfRequiredTurnWasMissed()
    {
        var passed = _segments.LastOrDefault(candidate =>
            candidate.Type.IsTurn()
            && _routeDistance > candidate.DistanceStart + candidate.Length
            && _routeDistance <= candidate.DistanceStart + candidate.Length + 3);
        if (passed == null) {
            return;
        }
        if (!_turnedSegmentIds.Contains(passed.Id))
        {
            BeginFailure(MarathonRunGameOverReason.OffTrack());
        }
    }

    /// <summary>
    /// Skips work after a failure earlier in the same step, so only the first failure sets the
    /// reason.
    /// </summary>
    private void CheckObstacleCollisionsAndClears()
    {
        if (_phase != MarathonRunPhase.Running) return;
        for (var index = 0; index < _obstacles.Count; index++)
        {
            var obstacle = _obstacles[index];
            if (!obstacle.IsActive)
            {
                continue;
            }

            var obstacleRouteDistance = RouteDistance(obstacle);
            // Once the runner is more than 1 past an obstacle, it is deactivated and counted as
            // cleared, only once. This happens before the collision test, so the effective hit
            // window runs from 1.2 before to 1 after.
            if (_routeDistance > obstacleRouteDistance + 1)
            {
                _obstacles[index] = obstacle with { IsActive = false };
                _clearedObstacles += 1;
                continue;
            }

            // A hit needs both a footprint overlap and a route distance within 1.2 of the
            // obstacle.
            if (!PlayerOverlapsXZ(obstacle) || Math.Abs(_routeDistance - obstacleRouteDistance) > 1.2)
            {
                continue;
            }

            // Only a jump can clear a hurdle. With a hurdle top of 0.9, the arc is above it when
            // 13p(1−p) > 0.9, which is for roughly p from 0.075 to 0.925 of the jump.
            if (obstacle.Type == MarathonObstacleType.LowHurdle && PlayerIntersectsLowHurdle(obstacle))
            {
                BeginFailure(MarathonRunGameOverReason.ObstacleCollision(MarathonObstacleType.LowHurdle));
                return;
            }

            // Only crouching clears a bar. A jump always clears IsCrouching, so jumping into a bar
            // fails.
            if (obstacle.Type == MarathonObstacleType.OverheadBar && !_player.IsCrouching)
            {
                BeginFailure(MarathonRunGameOverReason.ObstacleCollision(MarathonObstacleType.OverheadBar));
                return;
            }
        }
    }

    /// <summary>
    /// Only the first failure while Running is recorded. All pose and turn state is cleared and the
    /// player is dropped to ground level for the fall.
    /// </summary>
    private void BeginFailure(MarathonRunGameOverReason reason)
    {
        if (_phase != MarathonRunPhase.Running)
        {
            return;
        }

        _phase = MarathonRunPhase.OffTrackFalling;
        _gameOverReason = reason;
        _queuedTurn = null;
        _turnCooldownRemaining = 0;
        _jumpElapsed = null;
        _crouchTimeRemaining = 0;
        _isCrouchHeld = false;
        _fallingElapsed = 0;
        _player = _player with
        {
            IsJumping = false,
            IsCrouching = false,
            IsFalling = true,
            Position = _player.Position with { Y = 0 }
        };
    }

    /// <summary>
    /// A left turn subtracts a quarter turn and a right turn adds one, the same convention as
    /// NextHeading.
    /// </summary>
    private void ApplyFailedTurnHeading(MarathonRunnerAction action, MarathonTrackSegment segment)
    {
        var heading = action switch
        {
            MarathonRunnerAction.TurnLeft => segment.HeadingRadians - Math.PI / 2,
            MarathonRunnerAction.TurnRight => segment.HeadingRadians + Math.PI / 2,
            _ => _player.DirectionRadians
        };
        _player = _player with { DirectionRadians = NormalizeHeading(heading) };
    }

    private void KeepPlayerAboveGround()
    {
        _player = _player with { Position = _player.Position with { Y = Math.Max(0, _player.Position.Y) } };
    }

    private void GenerateSegments(int count)
    {
        while (_segments.Count < count)
        {
            AppendNextSegment();
        }
    }

    /// <summary>
    /// Segment ids equal their list index. Each new segment starts where the previous one ended, at
    /// the previous cumulative route distance.
    /// </summary>
    private void AppendNextSegment()
    {
        var id = _segments.Count;
        var type = SegmentType(id);
        var segment = new MarathonTrackSegment(
            id,
            type,
            _nextSegmentStart,
            NormalizeHeading(_nextSegmentHeading),
            MarathonRunTuning.SegmentLength,
            MarathonRunTuning.TrackWidth,
            _nextSegmentDistance);
        _segments.Add(segment);
        AppendObstacleIfNeeded(segment);

        _nextSegmentStart = SegmentEndPosition(segment);
        _nextSegmentHeading = NormalizeHeading(NextHeading(segment));
        _nextSegmentDistance += MarathonRunTuning.SegmentLength;
    }

    /// <summary>
    /// The Classic layout starts straight, bridge, straight; every fourth id from 3 (3, 7, 11, …)
    /// is a turn, and other ids are straight when divisible by 3, otherwise bridges.
    /// </summary>
    private MarathonSegmentType SegmentType(int id)
    {
        if (_course == MarathonCourse.Shenzhen) return MarathonSegmentType.Straight;
        if (id == 0 || id == 2) return MarathonSegmentType.Straight;
        if (id == 1) return MarathonSegmentType.Bridge;
        if ((id - 3) >= 0 && (id - 3) % 4 == 0)
        {
            var turnIndex = (ulong)((id - 3) / 4);
            // The turn direction alternates, with a phase set by the seed. With seed 1, id 3 gives
            // (1 + 0) odd, so TurnLeft; id 7 gives 2, so TurnRight.
            return (_seed + turnIndex) % 2 == 0 ? MarathonSegmentType.TurnRight : MarathonSegmentType.TurnLeft;
        }

        return id % 3 == 0 ? MarathonSegmentType.Straight : MarathonSegmentType.Bridge;
    }

    private void AppendObstacleIfNeeded(MarathonTrackSegment segment)
    {
        // Ids 6, 10, 14, … get obstacles. On Classic these ids are never turns, because turns fall
        // on ids where id % 4 == 3.
        var isObstacleCandidate =
            segment.Id >= 6
            && segment.Id % 4 == 2
            && (segment.Type == MarathonSegmentType.Straight || segment.Type == MarathonSegmentType.Bridge);
        if (!isObstacleCandidate)
        {
            return;
        }

        var id = _obstacles.Count;
        var preferHurdle = _seed % 2 != 0;
        // Classic alternates the two types, starting with a hurdle when the seed is odd. Shenzhen
        // places a bar every fourth obstacle, at id % 4 == 3 when the seed is odd and at id % 4 ==
        // 0 otherwise.
        var type = _course == MarathonCourse.Shenzhen
            ? ((id + (preferHurdle ? 0 : 3)) % 4 == 3 ? MarathonObstacleType.OverheadBar : MarathonObstacleType.LowHurdle)
            : ((id + (preferHurdle ? 0 : 1)) % 2 == 0 ? MarathonObstacleType.LowHurdle : MarathonObstacleType.OverheadBar);
        var size = ObstacleSize(type);
        // Each obstacle sits at its segment's midpoint, so its route distance is DistanceStart +
        // Length/2.
        var position = segment.StartPosition + ForwardVector(segment.HeadingRadians) * (segment.Length * 0.5);
        _obstacles.Add(new MarathonObstacle(id, type, segment.Id, position, segment.HeadingRadians, size, true));
    }

    /// <summary>
    /// Generation is lazy: enough segments to reach GeneratedAheadSegmentCount past the current
    /// one. Segments are only appended, until Reset clears them.
    /// </summary>
    private int RequiredGeneratedSegmentCount()
        => (CurrentSegmentByRouteDistance()?.Id ?? 0) + MarathonRunTuning.GeneratedAheadSegmentCount;

    private void RebuildSnapshot()
    {
        GenerateSegments(RequiredGeneratedSegmentCount());
        var current = CurrentSegmentByRouteDistance();
        var currentId = current?.Id;
        // The visible window runs from KeptBehindSegmentCount segments behind the current one to
        // VisibleSegmentCount ahead. Obstacles are further dropped once they are far enough behind
        // the runner.
        var startId = Math.Max(0, (currentId ?? 0) - MarathonRunTuning.KeptBehindSegmentCount);
        var endId = (currentId ?? 0) + MarathonRunTuning.VisibleSegmentCount;
        var visibleSegments = _segments
            .Where(segment => segment.Id >= startId && segment.Id <= endId)
            .ToArray();
        var visibleIds = visibleSegments.Select(segment => segment.Id).ToHashSet();
        var visibleObstacles = _obstacles
            .Where(obstacle => visibleIds.Contains(obstacle.SegmentId) && !IsObstacleBehindCamera(obstacle))
            .ToArray();

        var turnCueActive = false;
        // The turn cue uses the same window as HandleTurnInput, so it shows exactly while a
        // correct press would be accepted.
        if (current != null && current.Type.IsTurn() && _phase == MarathonRunPhase.Running)
        {
            var remaining = current.DistanceStart + current.Length - _routeDistance;
            turnCueActive = remaining >= 0 && remaining <= MarathonRunTuning.TurnToleranceDistance;
        }

        // The reported speed is 0 while presentation is held. The final flag marks completion: a
        // Shenzhen run that reached 42195 without any failure reason.
        Snapshot = new MarathonRunSnapshot(
            _phase,
            _player,
            visibleSegments,
            visibleObstacles,
            _routeDistance,
            _score,
            _presentationHeld ? 0 : _speed,
            _clearedObstacles,
            currentId,
            _gameOverReason,
            turnCueActive,
            _queuedTurn,
            _course,
            _lane,
            _course == MarathonCourse.Shenzhen && _routeDistance >= 42195 && _gameOverReason == null);
    }

    /// <summary>
    /// Linear search for the segment that contains route distance. Past the last segment this gives
    /// null; otherwise it falls back to the first segment, and to null when the list is empty.
    /// </summary>
    private MarathonTrackSegment? CurrentSegmentByRouteDistance()
    {
        var current = _segments
            .FirstOrDefault(candidate =>
                _routeDistance >= candidate.DistanceStart
                && _routeDistance < candidate.DistanceStart + candidate.Length);

        if (current != null)
        {
            return current;
        }

        var last = _segments.LastOrDefault();
        return last != null && _routeDistance >= last.DistanceStart + last.Length ? null : _segments.FirstOrDefault();
    }

    private static MarathonRunnerAction? ExpectedTurnAction(MarathonTrackSegment segment) => segment.Type switch
    {
        MarathonSegmentType.TurnLeft => MarathonRunnerAction.TurnLeft,
        MarathonSegmentType.TurnRight => MarathonRunnerAction.TurnRight,
        _ => null
    };

    private static double NextHeading(MarathonTrackSegment segment) => segment.Type switch
    {
        MarathonSegmentType.TurnLeft => segment.HeadingRadians - Math.PI / 2,
        MarathonSegmentType.TurnRight => segment.HeadingRadians + Math.PI / 2,
        _ => segment.HeadingRadians
    };

    private static MarathonVector3 SegmentEndPosition(MarathonTrackSegment segment)
        => segment.StartPosition + ForwardVector(segment.HeadingRadians) * segment.Length;

    private double RouteDistance(MarathonObstacle obstacle)
    {
        var segment = _segments.FirstOrDefault(candidate => candidate.Id == obstacle.SegmentId);
        if (segment != null)
        {
            // Projects the obstacle onto its segment's forward axis to get its route distance. If
            // the segment is not found, it returns the runner's own distance.
            return segment.DistanceStart + (obstacle.Position - segment.StartPosition).Dot(ForwardVector(segment.HeadingRadians));
        }

        return _routeDistance;
    }

    private bool IsObstacleBehindCamera(MarathonObstacle obstacle) => _routeDistance - RouteDistance(obstacle) > MarathonRunTuning.ObstacleRenderBehindDistance;

    private bool PlayerOverlapsXZ(MarathonObstacle obstacle)
    {
        var offset = _player.Position - obstacle.Position;
        var forward = offset.Dot(ForwardVector(obstacle.HeadingRadians));
        var right = offset.Dot(RightVector(obstacle.HeadingRadians));
        // The obstacle's footprint is widened by 0.42 on each side to stand in for the runner's
        // width.
        return Math.Abs(right) <= obstacle.Size.X / 2 + 0.42 && Math.Abs(forward) <= obstacle.Size.Z / 2 + 0.42;
    }

    private bool PlayerIntersectsLowHurdle(MarathonObstacle obstacle)
    {
        var playerBottom = _player.Position.Y;
        // The player is 1.6 tall when standing and 0.82 when crouching.
        var playerTop = _player.Position.Y + (_player.IsCrouching ? 0.82 : 1.6);
        var obstacleBottom = obstacle.Position.Y;
        var obstacleTop = obstacle.Position.Y + obstacle.Size.Y;
        // Touching counts as a hit: a bottom exactly at the obstacle top still collides.
        return playerBottom <= obstacleTop && playerTop >= obstacleBottom;
    }

    private static MarathonVector3 ObstacleSize(MarathonObstacleType type) => type == MarathonObstacleType.LowHurdle
        ? new MarathonVector3(7.4, 0.9, 0.8)
        : new MarathonVector3(7.8, 2.35, 0.8);

    /// <summary>
    /// Snaps the heading to the nearest quarter turn before use. Heading 0 faces −Z, and +π/2 faces
    /// +X, which matches RightVector at 0.
    /// </summary>
    private static MarathonVector3 ForwardVector(double heading)
    {
        var snapped = NormalizeHeading(Math.Round(heading / (Math.PI / 2)) * (Math.PI / 2));
        return new MarathonVector3(Math.Sin(snapped), 0, -Math.Cos(snapped));
    }

    private static MarathonVector3 RightVector(double heading)
    {
        var snapped = NormalizeHeading(Math.Round(heading / (Math.PI / 2)) * (Math.PI / 2));
        return new MarathonVector3(Math.Cos(snapped), 0, Math.Sin(snapped));
    }

    /// <summary>
    /// Rounds to a multiple of π/2 without wrapping into a fixed range, so repeated left turns give
    /// −π/2, −π, and so on. Near-zero results become exactly 0.
    /// </summary>
    private static double NormalizeHeading(double heading)
    {
        var quarterTurn = Math.Round(heading / (Math.PI / 2)) * (Math.PI / 2);
        return Math.Abs(quarterTurn) < 0.000001 ? 0 : quarterTurn;
    }

    private static MarathonPlayerState EmptyPlayer() => new(new MarathonVector3(0, 0, 0), 0, false, false, false);

    /// <summary>
    /// A placeholder used only until the constructor's Reset builds the real snapshot.
    /// </summary>
    private static MarathonRunSnapshot EmptySnapshot()
        => new(MarathonRunPhase.Running, EmptyPlayer(), [], [], 0, 0, MarathonRunTuning.InitialSpeed, 0, null, null, false, null, MarathonCourse.Classic, 0, false);
}
