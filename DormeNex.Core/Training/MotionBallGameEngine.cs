/*
 * Turns wrist landmarks from a pose result into a ball that chases randomly spawned targets for
 * points. ApplyPose only records where the ball should go. Update eases the ball toward that
 * point, spawns targets on a countdown, ages them, and scores hits or drops expired ones. Start
 * resets all state and seeds three targets. Update does nothing until Start, and nothing after
 * Stop or while paused.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

public sealed class MotionBallGameEngine
{
    private readonly Random _random;
    private readonly List<MotionBallTarget> _targets = [];
    private const int MaximumTargets = 5;
    private const double SpawnIntervalSeconds = 0.85;
    private const double TargetLifetimeSeconds = 4.0;
    private const float HitDistance = 0.09f;
    private const float MinimumConfidence = 0.35f;

    private double _spawnCountdown;
    private float _desiredBallX = 0.5f;
    private float _desiredBallY = 0.5f;

    public float BallX { get; private set; } = 0.5f;
    public float BallY { get; private set; } = 0.5f;
    public int Score { get; private set; }
    public int Combo { get; private set; }
    public int HighestCombo { get; private set; }
    public bool IsRunning { get; private set; }
    public bool IsPaused { get; set; }
    public bool HasTrackedBody { get; private set; }
    public IReadOnlyList<MotionBallTarget> Targets => _targets;

    public MotionBallGameEngine(int? randomSeed = null)
    {
        // A given seed makes target placement repeatable; without one the shared generator is
        // used.
        _random = randomSeed.HasValue ? new Random(randomSeed.Value) : Random.Shared;
    }

    public void Start()
    {
        Score = 0;
        Combo = 0;
        HighestCombo = 0;
        BallX = 0.5f;
        BallY = 0.5f;
        _desiredBallX = BallX;
        _desiredBallY = BallY;
        _targets.Clear();
        // A zero countdown lets the first Update spawn a fourth target immediately.
        _spawnCountdown = 0;
        HasTrackedBody = false;
        IsPaused = false;
        IsRunning = true;

        for (var index = 0; index < 3; index++)
        {
            SpawnTarget();
        }
    }

    public void Stop()
    {
        IsRunning = false;
        IsPaused = false;
    }

    public void ApplyPose(BodyPoseResult pose)
    {
        var leftWrist = pose.Landmarks.FirstOrDefault(landmark =>
            landmark.Name == "leftWrist" && landmark.Confidence >= MinimumConfidence);
        var rightWrist = pose.Landmarks.FirstOrDefault(landmark =>
            landmark.Name == "rightWrist" && landmark.Confidence >= MinimumConfidence);
        // Without a confident wrist, the previous desired point and tracking flag stay, so the
        // ball keeps easing toward the last known position.
        if (leftWrist is null && rightWrist is null)
        {
            return;
        }

        if (leftWrist is not null && rightWrist is not null)
        {
            // With both wrists the ball aims at their midpoint, e.g. X 0.2 and 0.6 gives 0.4.
            _desiredBallX = (leftWrist.X + rightWrist.X) / 2f;
            _desiredBallY = (leftWrist.Y + rightWrist.Y) / 2f;
        }
        else
        {
            var wrist = leftWrist ?? rightWrist!;
            _desiredBallX = wrist.X;
            _desiredBallY = wrist.Y;
        }
        HasTrackedBody = true;
    }

    public void Update(double deltaSeconds)
    {
        if (!IsRunning || IsPaused)
        {
            return;
        }

        // A long stall counts as 0.1 s, and a negative delta counts as zero.
        var safeDelta = Math.Clamp(deltaSeconds, 0, 0.1);
        // The ball closes 9 times delta of the remaining gap, e.g. 0.05 s covers 45%.
        var follow = (float)Math.Min(1, safeDelta * 9);
        BallX += (_desiredBallX - BallX) * follow;
        BallY += (_desiredBallY - BallY) * follow;

        _spawnCountdown -= safeDelta;
        // At most one spawn per call; while the list is full the countdown stays expired, so a
        // freed slot is refilled on the next update.
        if (_spawnCountdown <= 0 && _targets.Count < MaximumTargets)
        {
            SpawnTarget();
            _spawnCountdown = SpawnIntervalSeconds;
        }

        var expired = false;
        // Walking backwards keeps RemoveAt from shifting unvisited entries.
        for (var index = _targets.Count - 1; index >= 0; index--)
        {
            var target = _targets[index];
            var age = target.AgeSeconds + safeDelta;
            var distance = MathF.Sqrt(MathF.Pow(BallX - target.X, 2) + MathF.Pow(BallY - target.Y, 2));
            // Requiring a tracked body stops the centred starting ball from scoring before any
            // pose arrives.
            if (HasTrackedBody && distance <= HitDistance)
            {
                Combo++;
                HighestCombo = Math.Max(HighestCombo, Combo);
                // Points grow with the streak: the third consecutive hit adds 30.
                Score += 10 * Combo;
                _targets.RemoveAt(index);
            }
            else if (age >= TargetLifetimeSeconds)
            {
                _targets.RemoveAt(index);
                expired = true;
            }
            else
            {
                _targets[index] = target with { AgeSeconds = age };
            }
        }

        // Hits in the same update still count with the rising combo before any expiry resets it.
        if (expired)
        {
            Combo = 0;
        }
    }

    private void SpawnTarget()
    {
        // X falls in [0.14, 0.86), Y in [0.16, 0.84), and ColorIndex in 0 to 3.
        _targets.Add(new MotionBallTarget(
            X: 0.14f + (float)_random.NextDouble() * 0.72f,
            Y: 0.16f + (float)_random.NextDouble() * 0.68f,
            AgeSeconds: 0,
            ColorIndex: _random.Next(0, 4)));
    }
}

public sealed record MotionBallTarget(
    float X,
    float Y,
    double AgeSeconds,
    int ColorIndex);
