/*
 * Drives CervicalMonitoringService against a temporary database. One test feeds timed posture
 * observations and checks the snapshots and the session stored by Stop. The other runs the
 * autosave callback after the database is gone and checks that monitoring goes on.
 */
using System.Reflection;
using DormeNex.Core.Models;
using DormeNex.Core.Monitoring;
using DormeNex.Core.Storage;

namespace DormeNex.Tests;

public class CervicalMonitoringServiceTests
{
    [Fact]
    public async Task ObservationsAddTimePerPostureAndStopSavesTheSession()
    {
        using var db = new TempDormeNexDb();
        var repository = new CervicalSessionRepository(db.Context);
        var service = new CervicalMonitoringService(repository);
        var snapshots = new List<CervicalMonitoringSnapshot>();
        service.OnSnapshotUpdated += snapshots.Add;
        service.Start();
        var t = DateTime.UtcNow.AddSeconds(1);

        // Seconds go to the posture of the observation that ends the gap; no head and gaps over
        // five seconds count nowhere.
        foreach (var (seconds, state) in new[]
        {
            (0, CervicalPostureState.NoHeadDetected),
            (2, CervicalPostureState.LookingStraightCenter),
            (3, CervicalPostureState.LookingUpLeft),
            (5, CervicalPostureState.CervicalSpineEmergency),
            (7, CervicalPostureState.NoHeadDetected),
            (20, CervicalPostureState.LookingStraightLeft),
        })
            service.HandleObservation(new CervicalMonitoringObservation(state, t.AddSeconds(seconds), 0, 0, 0, 0, 0));
        service.Stop();

        Assert.Equal(5, snapshots.Count);
        // Trace of the six observations: 0→2 s gives 2 s to straight, 2→3 s gives 1 s to up, and
        // 3→5 s gives 2 s to emergency. The gap ending in no head and the 13 s gap count nothing,
        // so 5 s in all.
        Assert.Equal(5, snapshots[^1].TotalDuration, 6);
        Assert.Equal(2, snapshots[^1].CervicalSpineEmergencyDuration, 6);
        var saved = Assert.Single(await repository.FetchRecentSessionsAsync());
        Assert.Equal(5, saved.Duration, 6);
        // Percentages are of the 5 counted seconds: 2/5 = 40, 1/5 = 20, 2/5 = 40.
        Assert.Equal(40, saved.LookingStraightPercentage, 6);
        Assert.Equal(20, saved.LookingUpPercentage, 6);
        Assert.Equal(40, saved.CervicalSpineEmergencyPercentage, 6);
        // Stop leaves no current session id behind.
        Assert.Null(service.CurrentSessionId);
    }

    [Fact]
    public async Task AnAutosaveThatFailsToStoreLeavesMonitoringRunning()
    {
        // There is no using here: the database is disposed by hand right after Start, so the
        // autosave meets a closed store.
        var db = new TempDormeNexDb();
        var service = new CervicalMonitoringService(new CervicalSessionRepository(db.Context));
        service.Start();
        db.Dispose();

        // What the 30-second autosave timer runs, on a pool thread as the timer does; an exception
        // escaping it would end the test process.
        var autosave = typeof(CervicalMonitoringService).GetMethod("AutoSaveCallback", BindingFlags.NonPublic | BindingFlags.Instance)!;
        await Task.Run(() => autosave.Invoke(service, [null]));
        await Task.Delay(200);

        Assert.True(service.IsMonitoring);
        // Stop on the disposed database throws, while IsMonitoring above shows the failed autosave
        // did not end monitoring.
        Assert.ThrowsAny<ObjectDisposedException>(service.Stop);
    }
}
