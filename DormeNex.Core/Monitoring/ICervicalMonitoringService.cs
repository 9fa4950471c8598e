/*
 * Contract for a cervical posture monitor that is started and stopped and fed observations. It
 * raises snapshot events and moderate or severe reminder events.
 */
using System;
using DormeNex.Core.Models;

namespace DormeNex.Core.Monitoring;

public enum CervicalReminderEvent
{
    Moderate,
    Severe,
}

public interface ICervicalMonitoringService
{
    event Action<CervicalMonitoringSnapshot> OnSnapshotUpdated;
    event Action<CervicalReminderEvent> OnReminderTriggered;

    bool IsMonitoring { get; }
    string? CurrentSessionId { get; }

    void Start();
    void Stop();

    void HandleObservation(CervicalMonitoringObservation observation);
}
