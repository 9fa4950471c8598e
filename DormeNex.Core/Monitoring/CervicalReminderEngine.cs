/*
 * Raises at most one Moderate reminder per uninterrupted stretch of LookingDownSlightly and one
 * Severe reminder per stretch of CervicalSpineEmergency, once the stretch reaches its threshold,
 * 60 and 10 seconds by default. Reset must be called when the state changes to stamp the stretch
 * start; Update compares the observation time against that stamp, and Clear drops both clocks.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Monitoring;

public class CervicalReminderEngine
{
    private readonly TimeSpan _moderateThreshold;
    private readonly TimeSpan _severeThreshold;
    private DateTime? _moderateStart;
    private DateTime? _severeStart;
    private bool _moderateTriggered;
    private bool _severeTriggered;

    public CervicalReminderEngine(TimeSpan? moderateThreshold = null, TimeSpan? severeThreshold = null)
    {
        _moderateThreshold = moderateThreshold ?? TimeSpan.FromSeconds(60);
        _severeThreshold = severeThreshold ?? TimeSpan.FromSeconds(10);
    }

    public void Reset(CervicalPostureState state, DateTime time)
    {
        // Entering the state restarts its clock and re-arms it; any other state clears the clock,
        // so Update stays silent until a new Reset into this state.
        if (state == CervicalPostureState.LookingDownSlightly)
        {
            _moderateStart = time;
            _moderateTriggered = false;
        }
        else
        {
            _moderateStart = null;
            _moderateTriggered = false;
        }

        if (state == CervicalPostureState.CervicalSpineEmergency)
        {
            _severeStart = time;
            _severeTriggered = false;
        }
        else
        {
            _severeStart = null;
            _severeTriggered = false;
        }
    }

    public List<CervicalReminderEvent> Update(CervicalPostureState state, DateTime time)
    {
        var events = new List<CervicalReminderEvent>();

        // With Reset at t=0, Update at 59 s returns nothing, at 60 s returns Moderate, and later
        // calls stay silent because the triggered flag is set.
        if (state == CervicalPostureState.LookingDownSlightly &&
            _moderateStart.HasValue &&
            !_moderateTriggered &&
            time - _moderateStart.Value >= _moderateThreshold)
        {
            events.Add(CervicalReminderEvent.Moderate);
            _moderateTriggered = true;
        }

        if (state == CervicalPostureState.CervicalSpineEmergency &&
            _severeStart.HasValue &&
            !_severeTriggered &&
            time - _severeStart.Value >= _severeThreshold)
        {
            events.Add(CervicalReminderEvent.Severe);
            _severeTriggered = true;
        }

        return events;
    }

    public void Clear()
    {
        _moderateStart = null;
        _severeStart = null;
        _moderateTriggered = false;
        _severeTriggered = false;
    }
}
