namespace DormeNex.Core.Models;

/// <summary>
/// One camera frame's head posture, as FrameProcessor reports it.
/// </summary>
public sealed record CervicalMonitoringObservation(
    CervicalPostureState State,
    DateTime Timestamp,
    float Yaw,
    float Pitch,
    float Roll,
    float HorizontalRatio,
    float VerticalRatio);
