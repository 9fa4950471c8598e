/*
 * Tracks one posture-monitoring session at a time. Start opens a session with fresh stats and
 * reminders, HandleObservation turns each timed posture observation into seconds per state,
 * reminder events and a snapshot event, and Stop ends the session. Stats are written through the
 * repository every 30 seconds by a timer, and once more, synchronously, on Stop; each write is
 * keyed by the current session id. Observations arriving while monitoring is off are ignored.
 */
using DormeNex.Core.Models;
using DormeNex.Core.Storage;

namespace DormeNex.Core.Monitoring;

public class CervicalMonitoringService : ICervicalMonitoringService
{
    private readonly ICervicalSessionRepository _repository;
    private readonly CervicalReminderEngine _reminderEngine = new();
    private readonly CervicalPostureTimeStats _stats = new();
    /// <summary>
    /// Created stopped; Start gives it a 30-second period and Stop parks it again.
    /// </summary>
    private readonly System.Threading.Timer _autoSaveTimer;
    private DateTime _sessionStartTime;
    /// <summary>
    /// Baseline for the next observation's elapsed time; Start sets it to the session start.
    /// </summary>
    private DateTime _lastObservationTime;
    private CervicalPostureState _currentState;
    private CervicalPostureState _previousState;

    public CervicalMonitoringService(ICervicalSessionRepository repository)
    {
        _repository = repository;
        _autoSaveTimer = new System.Threading.Timer(AutoSaveCallback, null, Timeout.Infinite, Timeout.Infinite);
    }

    public event Action<CervicalMonitoringSnapshot>? OnSnapshotUpdated;
    public event Action<CervicalReminderEvent>? OnReminderTriggered;
    public bool IsMonitoring { get; private set; }
    public string? CurrentSessionId { get; private set; }

    public void Start()
    {
        if (IsMonitoring) return;

        CurrentSessionId = Guid.NewGuid().ToString();
        _sessionStartTime = DateTime.UtcNow;
        _lastObservationTime = _sessionStartTime;
        _currentState = CervicalPostureState.NoHeadDetected;
        _previousState = CervicalPostureState.NoHeadDetected;
        _stats.Reset();
        _reminderEngine.Clear();

        IsMonitoring = true;
        _autoSaveTimer.Change(TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30));
    }

    public void Stop()
    {
        if (!IsMonitoring) return;
        _autoSaveTimer.Change(Timeout.Infinite, Timeout.Infinite);
        IsMonitoring = false;
        // Blocks until the final save completes; IsMonitoring is already false, but the id is
        // still set so the save has a key.
        SaveSessionAsync().GetAwaiter().GetResult();
        CurrentSessionId = null;
        _reminderEngine.Clear();
    }

    public void HandleObservation(CervicalMonitoringObservation observation)
    {
        if (!IsMonitoring) return;

        var time = observation.Timestamp;
        var deltaSeconds = (time - _lastObservationTime).TotalSeconds;
        _lastObservationTime = time;

        // Gaps that are not positive or exceed 5 seconds are skipped entirely, yet the baseline
        // has already moved to this timestamp: after a 12-second gap nothing is counted, and an
        // observation 1 second later adds 1 second.
        if (deltaSeconds <= 0 || deltaSeconds > 5) return;

        _previousState = _currentState;
        _currentState = observation.State;

        // Seconds without a head add to no posture total.
        if (_currentState != CervicalPostureState.NoHeadDetected)
            _stats.Accumulate(_currentState, deltaSeconds);

        // Restarting the reminder clocks on each change means a reminder needs its state held
        // without interruption; because Start sets NoHeadDetected, the first real posture always
        // counts as a change.
        if (_currentState != _previousState)
            _reminderEngine.Reset(_currentState, time);

        var events = _reminderEngine.Update(_currentState, time);
        foreach (var evt in events)
            OnReminderTriggered?.Invoke(evt);

        OnSnapshotUpdated?.Invoke(new CervicalMonitoringSnapshot(
            _currentState,
            _stats.TotalDuration,
            _stats.LookingUp.Total,
            _stats.LookingStraight.Total,
            _stats.LookingDownLessTenPercent.Total,
            _stats.LookingDownSlightly.Total,
            _stats.CervicalSpineEmergency.Total,
            time));
    }

    /// <summary>
    /// async void on the timer's thread: a failed save is caught here, or it would end the
    /// process; the next autosave or the save on stop writes the session again.
    /// </summary>
    private async void AutoSaveCallback(object? state)
    {
        try
        {
            await SaveSessionAsync();
        }
        catch (Exception)
        {
        }
    }

    private async Task SaveSessionAsync()
    {
        // Read once, so a Stop clearing the id meanwhile cannot leave the save without one.
        if (CurrentSessionId is not { } sessionId) return;
        await _repository.UpsertSessionAsync(
            sessionId,
            _stats,
            _sessionStartTime,
            DateTime.UtcNow);
    }
}
