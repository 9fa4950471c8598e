/*
 * Carries one frame of body action, steering and ski pose flags.
 */
namespace DormeNex.Core.Training;

public sealed record SkiCameraFrame(
    MarathonBodyAction BodyAction,
    double Steering = 0,
    bool Tuck = false,
    bool Jump = false,
    bool ConfirmedStanding = false);
