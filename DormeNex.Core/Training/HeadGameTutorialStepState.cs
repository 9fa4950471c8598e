/*
 * Progress states of a head-game tutorial step: pending, active, completed.
 */
namespace DormeNex.Core.Training;

public enum HeadGameTutorialStepState
{
    Pending,
    Active,
    Completed,
}
