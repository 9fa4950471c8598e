/*
 * Computes the chase camera pose for a runner and the rail clearances at track segment ends, and
 * defines the records for player, track segment and obstacle state. The camera sits behind the
 * runner's heading and rises and pulls back as the player gains height, with the jump-driven
 * extras capped at the tuned jump height.
 */
namespace DormeNex.Core.Training;

public sealed record MarathonCameraPose(
    MarathonVector3 Position,
    MarathonVector3 Target,
    MarathonVector3 Up,
    MarathonVector3 LocalFront);

public static class MarathonRunCameraRig
{
    public const double CameraDistance = 12.4;
    public const double CameraHeight = 5.2;
    public const double LookAheadDistance = 12.0;
    public const double TargetHeight = 1.15;
    public const double JumpCameraLift = 1.5;
    public const double JumpCameraDistanceBoost = 1.35;

    public static MarathonCameraPose Pose(double directionRadians, double playerHeight = 0)
    {
        // With direction 0 the forward vector is (0, 0, -1), so the camera is placed at +z behind
        // the runner; at height 0 this gives position (0, 5.2, 12.4) and target (0, 1.15, -12.0).
        var dx = Math.Sin(directionRadians);
        var dz = -Math.Cos(directionRadians);
        var height = Math.Max(0, playerHeight);
        // The height is taken as a fraction of the jump height and capped at 1, so above the jump
        // height the distance boost, lift and look-ahead stop growing while the height * 0.95 term
        // keeps raising the camera.
        var jumpLift = Math.Min(1, height / MarathonRunTuning.JumpHeight);
        var distance = CameraDistance + jumpLift * JumpCameraDistanceBoost;
        var cameraHeight = CameraHeight + height * 0.95 + jumpLift * JumpCameraLift;
        var lookAheadDistance = LookAheadDistance + jumpLift * 0.30;
        var targetHeight = TargetHeight + height * 0.10 - jumpLift * 0.2;
        return new MarathonCameraPose(
            new MarathonVector3(-dx * distance, cameraHeight, -dz * distance),
            new MarathonVector3(dx * lookAheadDistance, targetHeight, dz * lookAheadDistance),
            new MarathonVector3(0, 1, 0),
            new MarathonVector3(0, 0, -1));
    }
}

public readonly record struct MarathonRunRailClearance(double Start, double End);

public static class MarathonRunRailTuning
{
    public const double StandardEndInset = 0.45;
    public const double TurnJunctionOpening = 3.4;

    public static MarathonRunRailClearance Clearance(
        MarathonTrackSegment segment,
        MarathonTrackSegment? previousSegment,
        MarathonTrackSegment? nextSegment)
    {
        // Only Straight and Bridge pieces get a nonzero clearance.
        if (segment.Type is not (MarathonSegmentType.Straight or MarathonSegmentType.Bridge))
        {
            return new MarathonRunRailClearance(0, 0);
        }

        // Each end uses the wider 3.4 opening when the neighbouring segment is a turn, and 0.45
        // otherwise; a null neighbour counts as not a turn.
        return new MarathonRunRailClearance(
            previousSegment?.Type.IsTurn() == true ? TurnJunctionOpening : StandardEndInset,
            nextSegment?.Type.IsTurn() == true ? TurnJunctionOpening : StandardEndInset);
    }
}

public sealed record MarathonPlayerState(
    MarathonVector3 Position,
    double DirectionRadians,
    bool IsJumping,
    bool IsCrouching,
    bool IsFalling);

public sealed record MarathonTrackSegment(
    int Id,
    MarathonSegmentType Type,
    MarathonVector3 StartPosition,
    double HeadingRadians,
    double Length,
    double Width,
    double DistanceStart);

public sealed record MarathonObstacle(
    int Id,
    MarathonObstacleType Type,
    int SegmentId,
    MarathonVector3 Position,
    double HeadingRadians,
    MarathonVector3 Size,
    bool IsActive);
