/*
 * Checks CervicalReminderEngine: Reset starts a stretch in a posture at a time, Update returns the
 * reminders due at a later time, and Clear drops the stretch.
 */
using DormeNex.Core.Models;
using DormeNex.Core.Monitoring;

namespace DormeNex.Tests;

public class CervicalReminderEngineTests
{
    static readonly DateTime T = new(2026, 1, 1, 8, 0, 0, DateTimeKind.Utc);

    [Theory]
    [InlineData(CervicalPostureState.LookingDownSlightly, 60, CervicalReminderEvent.Moderate)]
    [InlineData(CervicalPostureState.CervicalSpineEmergency, 10, CervicalReminderEvent.Severe)]
    public void FiresOncePerStretchAfterItsThreshold(CervicalPostureState state, int seconds, CervicalReminderEvent expected)
    {
        var engine = new CervicalReminderEngine();
        engine.Reset(state, T);

        // One second short of the threshold nothing fires, at the threshold exactly one event
        // fires, and five times later nothing more fires. That is 60 s and Moderate for looking
        // down slightly, and 10 s and Severe for an emergency.
        Assert.Empty(engine.Update(state, T.AddSeconds(seconds - 1)));
        Assert.Equal([expected], engine.Update(state, T.AddSeconds(seconds)));
        Assert.Empty(engine.Update(state, T.AddSeconds(seconds * 5)));

        // Entering the posture again starts a new stretch.
        engine.Reset(state, T.AddSeconds(seconds * 5));
        Assert.Equal([expected], engine.Update(state, T.AddSeconds(seconds * 6)));
    }

    [Fact]
    public void OtherPosturesAndTheFirstObservationAfterClearNeverFire()
    {
        var engine = new CervicalReminderEngine();
        engine.Reset(CervicalPostureState.LookingDownLessTenPercent, T);
        // This posture gives no reminder even after an hour.
        Assert.Empty(engine.Update(CervicalPostureState.LookingDownLessTenPercent, T.AddHours(1)));

        engine.Clear();
        Assert.Empty(engine.Update(CervicalPostureState.CervicalSpineEmergency, T.AddHours(2)));
    }
}
