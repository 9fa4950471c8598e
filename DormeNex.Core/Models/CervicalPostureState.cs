/*
 * Head and neck posture categories, from no head detected through up, straight and down gazes to a
 * cervical spine emergency.
 */
namespace DormeNex.Core.Models;

public enum CervicalPostureState
{
    NoHeadDetected,
    LookingUpLeft,
    LookingUpRight,
    LookingStraightLeft,
    LookingStraightCenter,
    LookingStraightRight,
    LookingDownLessTenPercent,
    LookingDownSlightly,
    CervicalSpineEmergency,
}
