/*
 * Drives a web page scene through a script executor. It waits for the page's ready message, resets
 * the page for a session, then sends sync payloads one at a time and turns page messages, timeouts
 * and script failures into state changes and events. A generation counter is captured by each
 * reset and sync round trip, so their results are dropped once Prepare, Fail, Dispose or a later
 * run has moved on. At most one sync is in flight; later ones wait in a single pending slot that
 * is drained when the in-flight one settles. One watchdog deadline exists at a time, and it only
 * fires when the host calls CheckWatchdogs. The expected order is Prepare, a ready message through
 * HandlePageMessage, RunSessionAsync, then Sync.
 */
using System.Text.Json;

namespace DormeNex.Core.Starship;

public sealed class StarshipSceneBridge : IDisposable
{
    public const int ReadyTimeoutMs = 30_000;
    public const int ResetAndInitialSyncTimeoutMs = 5_000;
    public const int SteadyStateTimeoutMs = 3_000;
    public const int DiagnosticsTimeoutMs = 3_000;
    /// <summary>
    /// The first expired steady-state or diagnostics deadline only re-arms and probes; reaching
    /// this many in a row fails the bridge.
    /// </summary>
    public const int ConsecutiveTimeoutLimit = 2;

    /// <summary>
    /// Bumped by Prepare, each run, Fail and Dispose; reset and sync continuations compare their
    /// captured value against it to detect that they are stale.
    /// </summary>
    public int Generation { get; private set; }
    /// <summary>
    /// -1 means nothing has been sent in the current session; each run resets it.
    /// </summary>
    public long LastSentSequence { get; private set; } = -1;
    /// <summary>
    /// Highest sequence the page reported as rendered; it only moves forward within a session.
    /// </summary>
    public long LastAcknowledgedSequence { get; private set; } = -1;
    public long SentCount { get; private set; }
    /// <summary>
    /// Counts each sync that went into the pending slot instead of out directly, whether or not it
    /// replaced an earlier queued one.
    /// </summary>
    public long OverwrittenCount { get; private set; }
    public StarshipBridgeState State { get; private set; }
    public string? FailureReason { get; private set; }
    public string? SessionId { get; private set; }
    public bool IsInitialSyncAccepted => _initialSyncAccepted;

    public event Action<StarshipBridgeState, string?>? StateChanged;
    public event Action<StarshipSyncResult>? SyncResultReceived;
    public event Action<string, string>? PageError;
    public event Action<StarshipRenderedSequenceMessage>? RenderedSequenceAcknowledged;
    public event Action<string, string>? ConsoleLog;

    private readonly IStarshipSceneExecutor _executor;
    private readonly IStarshipSceneClock _clock;

    /// <summary>
    /// The sync whose script result is awaited; while set, new syncs queue instead of starting.
    /// </summary>
    private PendingSync? _inFlight;
    /// <summary>
    /// Single slot: a later queued sync replaces this one, so only the newest waiting payload is
    /// ever sent.
    /// </summary>
    private PendingSync? _pending;
    /// <summary>
    /// Arming any kind replaces the previous deadline; dueAt is in clock milliseconds.
    /// </summary>
    private (StarshipWatchdogKind kind, long dueAt)? _watchdog;
    /// <summary>
    /// Clock time at which the current deadline was paused by going to the background; null while
    /// in the foreground.
    /// </summary>
    private long? _watchdogPausedAtMs;
    /// <summary>
    /// RunSessionAsync awaits this gate. It completes true on the first accepted sync and false on
    /// failure, a new prepare or disposal, and it is cleared once completed so it settles only once.
    /// </summary>
    private TaskCompletionSource<bool>? _gate;
    /// <summary>
    /// True from sending the reset script until its result is handled; syncs queue rather than
    /// start while it is set.
    /// </summary>
    private bool _resetInFlight;
    private bool _initialSyncAccepted;
    private bool _disposed;
    private bool _foreground = true;
    /// <summary>
    /// Consecutive soft timeouts; only an accepted sync sets it back to zero.
    /// </summary>
    private int _timeoutCount;

    public StarshipSceneBridge(IStarshipSceneExecutor executor, IStarshipSceneClock clock)
    {
        _executor = executor;
        _clock = clock;
    }

    /// <summary>
    /// Starts loading: it drops any session work, settles an outstanding run with false and arms
    /// the ready deadline.
    /// </summary>
    public void Prepare()
    {
        // A repeated Prepare while loading is ignored, so the running ready deadline keeps its due
        // time.
        if (_disposed || State == StarshipBridgeState.Loading) return;
        Generation++;
        _inFlight = null;
        _pending = null;
        _resetInFlight = false;
        _initialSyncAccepted = false;
        SessionId = null;
        FailureReason = null;
        _timeoutCount = 0;
        _watchdogPausedAtMs = null;
        CompleteGate(false);
        State = StarshipBridgeState.Loading;
        Arm(StarshipWatchdogKind.Ready, ReadyTimeoutMs);
        StateChanged?.Invoke(State, null);
    }

    public async Task<bool> RunSessionAsync(string sessionId, int sceneSeed, StarshipSyncPayload initialSync)
    {
        if (_disposed) return false;
        if (State != StarshipBridgeState.Ready)
        {
            PageError?.Invoke("bridge", $"run requires ready state, got {State}");
            return false;
        }
        if (string.IsNullOrEmpty(sessionId))
        {
            PageError?.Invoke("bridge", "sessionId must not be empty");
            return false;
        }

        // An uncompleted gate means the previous run was abandoned; settle it
        // before reusing scene state.
        CompleteGate(false);

        // The bump also makes any sync from the previous session stale; the captured value shows
        // whether Fail, Prepare or Dispose ran during the awaits below.
        int runGeneration = ++Generation;
        var gate = new TaskCompletionSource<bool>();
        _gate = gate;
        SessionId = sessionId;
        // Sequence counters restart for every session.
        LastSentSequence = -1;
        LastAcknowledgedSequence = -1;
        _inFlight = null;
        _pending = null;
        _initialSyncAccepted = false;
        _timeoutCount = 0;
        _watchdogPausedAtMs = null;
        // One deadline covers both the reset round trip and acceptance of the initial sync; it is
        // replaced by the steady-state deadline only once a sync result is handled.
        Arm(StarshipWatchdogKind.ResetAndInitialSync, ResetAndInitialSyncTimeoutMs);

        var resetMetadata = new StarshipResetMetadata(
            StarshipProtocolVersion.Value, sessionId, sceneSeed);
        string resetScript =
            $"window.starshipScene.reset({StarshipPayloadJson.Serialize(resetMetadata)});";

        // Set before executing, so a Sync called during the reset is queued in _pending instead of
        // going out ahead of the reset.
        _resetInFlight = true;
        try
        {
            var execution = _executor.ExecuteAsync(resetScript);
            // Racing the script against the gate lets a Fail, Prepare or Dispose end a hung reset
            // at once instead of waiting for the page.
            Task completed = await Task.WhenAny(execution, gate.Task);
            if (completed == gate.Task)
            {
                // The gate settled first; swallow any late exception from the
                // orphaned round trip.
                _ = execution.ContinueWith(t => t.Exception,
                    TaskContinuationOptions.NotOnRanToCompletion
                    | TaskContinuationOptions.NotOnCanceled
                    | TaskContinuationOptions.ExecuteSynchronously);
                return await gate.Task;
            }

            // A script exception surfaces here and is handled by the catch below.
            string? raw = await execution;
            // A changed generation means another path already settled this run's gate and owns the
            // bridge state, so nothing is touched here.
            if (runGeneration != Generation) return await gate.Task;
            // Cleared only now, so syncs queued during the reset keep waiting until the reset is
            // accepted.
            _resetInFlight = false;

            StarshipResetResult? result = raw is null
                ? null
                : StarshipPayloadJson.Deserialize<StarshipResetResult>(raw);
            if (result is null || !result.Accepted)
            {
                string stage = result?.Stage ?? "invalid";
                string message = result?.Message ?? "reset returned an unparseable result";
                Fail($"page rejected session reset: {stage}: {message}");
                return await gate.Task;
            }
            // The page must echo this run's session id; any other id fails the bridge.
            if (result.SessionId != sessionId)
            {
                Fail($"page reset accepted a different session ({result.SessionId})");
                return await gate.Task;
            }

            // The initial sync skips the sequence check and goes out first; a sync queued during
            // the reset stays in _pending and is sent after it settles. If Sync refuses the
            // payload, nothing is sent and only the reset deadline ends the run.
            Sync(initialSync, isInitial: true);
        }
        catch (Exception exception)
        {
            // Only the current run may fail the bridge; a stale run's exception is dropped.
            if (runGeneration == Generation)
            {
                Fail($"session reset failed: {exception.Message}");
            }
        }

        return await gate.Task;
    }

    /// <summary>
    /// Returns true when the payload was sent or queued, false when not Ready, for another session,
    /// or not above the last sent sequence.
    /// </summary>
    public bool Sync(StarshipSyncPayload payload) => Sync(payload, isInitial: false);

    /// <summary>
    /// Swaps the watchdog to the diagnostics deadline for the round trip and returns null unless
    /// the page answers with a snapshot of the current protocol for the current session.
    /// </summary>
    public async Task<StarshipDiagnostics?> RequestDiagnosticsAsync()
    {
        if (_disposed || State != StarshipBridgeState.Ready) return null;
        Arm(StarshipWatchdogKind.Diagnostics, DiagnosticsTimeoutMs);
        try
        {
            string? raw = await _executor.ExecuteAsync("window.starshipScene.diagnostics();");
            if (_disposed) return null;
            if (raw is null) return null;
            StarshipDiagnostics? diagnostics = ParseDiagnostics(raw);
            // A snapshot naming another session, or with no session on either side, counts as no
            // answer.
            if (diagnostics is null || diagnostics.SessionId is null
                || SessionId is null || diagnostics.SessionId != SessionId)
            {
                return null;
            }
            return diagnostics;
        }
        catch (Exception)
        {
            // Script failures return null without failing the bridge.
            return null;
        }
        finally
        {
            // Only the soft watchdog resumes: a hard recovery above already
            // settled the bridge (and disposal flips State first, so a
            // disposing bridge never re-arms here).
            if (State == StarshipBridgeState.Ready)
            {
                Arm(StarshipWatchdogKind.SteadyState, SteadyStateTimeoutMs);
            }
        }
    }

    /// <summary>
    /// Messages are ignored unless Loading or Ready; malformed JSON, a missing or non-string type
    /// and unknown types are dropped without any event.
    /// </summary>
    public void HandlePageMessage(string json)
    {
        if (_disposed || State is not (StarshipBridgeState.Loading or StarshipBridgeState.Ready))
        {
            return;
        }

        JsonDocument document;
        try
        {
            document = JsonDocument.Parse(json);
        }
        catch (JsonException)
        {
            return;
        }

        // The handlers read JsonElements that are only valid while the document is alive, so it is
        // disposed after dispatch.
        using (document)
        {
            JsonElement root = document.RootElement;
            if (!root.TryGetProperty("type", out JsonElement typeElement)
                || typeElement.ValueKind != JsonValueKind.String)
            {
                return;
            }

            switch (typeElement.GetString())
            {
                case "ready":
                    HandleReady(root);
                    break;
                case "error":
                    HandleError(root);
                    break;
                case "renderedSequence":
                    HandleRenderedSequence(root);
                    break;
                case "consoleLog":
                    HandleConsoleLog(root);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Pauses the deadline while hidden: hiding records the time, showing shifts the due time by
    /// the hidden span. Example: due at 10_000, hidden at 8_000, shown at 15_000 gives 10_000 +
    /// 7_000 = 17_000, still 2_000 ms left as when hidden.
    /// </summary>
    public void SetVisibility(bool isVisible)
    {
        // Repeating the current value is ignored, so a recorded pause time is not overwritten.
        if (_foreground == isVisible) return;
        _foreground = isVisible;
        if (isVisible)
        {
            // Arm also records a pause time while hidden, so a deadline armed in the background
            // starts counting only once shown.
            if (_watchdog is { } paused && _watchdogPausedAtMs is { } pausedAt)
            {
                _watchdog = (paused.kind, paused.dueAt + (_clock.NowMs - pausedAt));
            }
            _watchdogPausedAtMs = null;
        }
        else if (_watchdog is not null)
        {
            _watchdogPausedAtMs = _clock.NowMs;
        }
    }

    /// <summary>
    /// Does nothing while hidden. An expired ready or reset deadline fails at once; an expired
    /// steady-state or diagnostics deadline is a soft timeout.
    /// </summary>
    public void CheckWatchdogs()
    {
        if (_disposed || !_foreground || _watchdog is not { } due) return;
        if (_clock.NowMs < due.dueAt) return;
        // Cleared before handling so an expiry is acted on once; the soft branch re-arms
        // explicitly.
        _watchdog = null;
        switch (due.kind)
        {
            case StarshipWatchdogKind.Ready:
                Fail($"scene did not become ready within {ReadyTimeoutMs / 1000}s");
                break;
            case StarshipWatchdogKind.ResetAndInitialSync:
                Fail("session reset or initial sync timed out");
                break;
            case StarshipWatchdogKind.SteadyState:
            case StarshipWatchdogKind.Diagnostics:
                _timeoutCount++;
                // With the limit at 2, the first expiry re-arms and probes diagnostics; a second
                // expiry with no accepted sync in between fails.
                if (_timeoutCount >= ConsecutiveTimeoutLimit)
                {
                    Fail($"scene stalled after {_timeoutCount} consecutive timeouts");
                }
                else
                {
                    Arm(StarshipWatchdogKind.SteadyState, SteadyStateTimeoutMs);
                    // Fire-and-forget; the probe fails the bridge only when the page reports a
                    // lost context.
                    _ = ProbeDiagnosticsAsync();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Moves to Failed and drops all session work; the generation bump makes pending reset and sync
    /// continuations discard their results. The sequence counters are left as they were.
    /// </summary>
    public void Fail(string reason)
    {
        if (_disposed) return;
        Generation++; // stale the in-flight round trip, if any
        _inFlight = null;
        _pending = null;
        _resetInFlight = false;
        _initialSyncAccepted = false;
        SessionId = null;
        _watchdog = null;
        _watchdogPausedAtMs = null;
        FailureReason = reason;
        State = StarshipBridgeState.Failed;
        CompleteGate(false);
        StateChanged?.Invoke(State, reason);
    }

    /// <summary>
    /// Sets Idle and settles any run with false without raising StateChanged; most later calls
    /// return early on _disposed.
    /// </summary>
    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        Generation++; // any in-flight settler check now fails: no late events
        _inFlight = null;
        _pending = null;
        _resetInFlight = false;
        _initialSyncAccepted = false;
        SessionId = null;
        _watchdog = null;
        _watchdogPausedAtMs = null;
        State = StarshipBridgeState.Idle;
        CompleteGate(false);
    }

    /// <summary>
    /// Example: with LastSentSequence 5, payloads 5 and 3 are refused and 7 is accepted, raising it
    /// to 7. An initial sync of 2 after a queued 7 still goes out and leaves it at 7.
    /// </summary>
    private bool Sync(StarshipSyncPayload payload, bool isInitial)
    {
        if (_disposed) return false;
        if (State != StarshipBridgeState.Ready)
        {
            return false;
        }
        if (SessionId is null || payload.SessionId != SessionId)
        {
            return false;
        }
        // Sequences must strictly increase within a session. Duplicates or older values are
        // rejected without being queued. The initial sync was built before any sync queued behind
        // the reset, so it goes out first even when that queued one holds a higher sequence.
        if (payload.Sequence <= LastSentSequence && !isInitial)
        {
            return false;
        }

        // Max keeps the high-water mark when the initial sync carries a lower sequence than one
        // already queued.
        LastSentSequence = Math.Max(LastSentSequence, payload.Sequence);
        var pending = new PendingSync(
            payload.Sequence, payload, Generation, SessionId, isInitial);
        // Queuing replaces any earlier queued sync and is still reported as accepted.
        if (_resetInFlight || _inFlight is not null)
        {
            _pending = pending;
            OverwrittenCount++;
            return true;
        }

        StartSync(pending);
        return true;
    }

    private void StartSync(PendingSync pending)
    {
        _inFlight = pending;
        SentCount++;
        string script =
            $"window.starshipScene.sync({StarshipPayloadJson.Serialize(pending.Payload)});";
        ExecuteSyncCore(pending, script);
    }

    /// <summary>
    /// Settles one sync round trip; as async void it has no caller to report to, so every exception
    /// is handled inside.
    /// </summary>
    private async void ExecuteSyncCore(PendingSync pending, string script)
    {
        try
        {
            string? raw = await _executor.ExecuteAsync(script);
            if (_disposed) return;
            // A stale result is dropped without touching _inFlight, which the newer owner has
            // already reset.
            if (pending.Generation != Generation || pending.SessionId != SessionId)
            {
                return;
            }

            StarshipSyncResult? result = raw is null
                ? null
                : StarshipPayloadJson.Deserialize<StarshipSyncResult>(raw);
            // Cleared before deciding, so the drain below can start the next sync.
            _inFlight = null;

            if (result is not null && result.Accepted)
            {
                // An accepted result that echoes another session or sequence is fatal.
                if (result.SessionId != SessionId
                    || result.Sequence != pending.Sequence)
                {
                    Fail($"page accepted sync({pending.Sequence}) with mismatched "
                        + $"session/sequence (session {result.SessionId ?? "null"}, "
                        + $"sequence {result.Sequence ?? -1})");
                    return;
                }

                // An accepted sync clears the soft-timeout count and completes the run's gate with
                // true; later accepts find the gate already null.
                _timeoutCount = 0;
                _initialSyncAccepted = true;
                Arm(StarshipWatchdogKind.SteadyState, SteadyStateTimeoutMs);
                CompleteGate(true);
                SyncResultReceived?.Invoke(result);
            }
            else
            {
                string stage = result?.Stage ?? "invalid";
                string message = result?.Message ?? "sync returned an unparseable result";
                PageError?.Invoke(stage, message);
                // Any rejection of the initial sync is fatal; for later syncs only the two stale
                // stages are tolerated, re-arming and continuing.
                if (pending.IsInitial || IsFatalStage(stage))
                {
                    Fail($"page rejected sync({pending.Sequence}): {stage}: {message}");
                    return;
                }
                Arm(StarshipWatchdogKind.SteadyState, SteadyStateTimeoutMs);
            }

            // Sends the newest queued sync now that nothing is in flight.
            DrainPendingIfPossible();
        }
        catch (Exception exception)
        {
            // Exceptions include ones from deserializing the result; a stale round trip's
            // exception is dropped.
            if (pending.Generation != Generation) return;
            _inFlight = null;
            Fail($"sync({pending.Sequence}) failed: {exception.Message}");
        }
    }

    /// <summary>
    /// Starts the queued sync only when no reset or sync blocks it; a queued entry from an older
    /// generation or session is discarded, and the recursive call then finds the slot empty.
    /// </summary>
    private void DrainPendingIfPossible()
    {
        if (_disposed || _resetInFlight || _inFlight is not null || _pending is null)
        {
            return;
        }

        PendingSync queued = _pending;
        _pending = null;
        if (queued.Generation != Generation || queued.SessionId != SessionId)
        {
            DrainPendingIfPossible();
            return;
        }
        StartSync(queued);
    }

    /// <summary>
    /// Replaces the single deadline; armed while hidden, it is marked paused from now so
    /// SetVisibility pushes it back by the hidden time.
    /// </summary>
    private void Arm(StarshipWatchdogKind kind, long timeoutMs)
    {
        if (_disposed) return;
        _watchdog = (kind, _clock.NowMs + timeoutMs);
        _watchdogPausedAtMs = _foreground ? null : _clock.NowMs;
    }

    /// <summary>
    /// Observes only: a lost WebGL context is the one answer that fails the bridge.
    /// </summary>
    private async Task ProbeDiagnosticsAsync()
    {
        if (_disposed || State != StarshipBridgeState.Ready) return;
        try
        {
            string? raw = await _executor.ExecuteAsync("window.starshipScene.diagnostics();");
            if (_disposed || raw is null) return;
            StarshipDiagnostics? diagnostics = ParseDiagnostics(raw);
            if (diagnostics?.ContextLost == true)
            {
                Fail("WebGL context lost (diagnostics probe)");
            }
        }
        catch (Exception)
        {
            // Observational probe: failures do not themselves fail the bridge.
        }
    }

    /// <summary>
    /// Accepted only while Loading; any ready message that does not match the protocol version, the
    /// webgl renderer and ready resources fails the bridge. Success clears the ready deadline,
    /// leaving no watchdog until a run arms one.
    /// </summary>
    private void HandleReady(JsonElement root)
    {
        if (State != StarshipBridgeState.Loading) return;
        if (!TryGetInt(root, "protocolVersion", out int version) || version != StarshipProtocolVersion.Value
            || GetString(root, "renderer") != "webgl"
            || GetString(root, "resourceStatus") != "ready")
        {
            Fail("ready message did not confirm WebGL and required resources");
            return;
        }

        _watchdog = null;
        _watchdogPausedAtMs = null;
        State = StarshipBridgeState.Ready;
        StateChanged?.Invoke(State, null);
    }

    /// <summary>
    /// Errors tagged with another session are ignored, untagged ones apply, and one without stage
    /// or message is dropped. While Ready only fatal stages fail; while Loading any error fails.
    /// </summary>
    private void HandleError(JsonElement root)
    {
        string? messageSession = GetString(root, "sessionId");
        if (messageSession is not null && SessionId is not null
            && messageSession != SessionId)
        {
            return; // error from an abandoned session
        }

        string? stage = GetString(root, "stage");
        string? message = GetString(root, "message");
        if (stage is null || message is null) return;

        PageError?.Invoke(stage, message);
        if (!IsFatalStage(stage) && State == StarshipBridgeState.Ready)
        {
            return;
        }
        Fail($"page error [{stage}]: {message}");
    }

    /// <summary>
    /// Missing fields become -1. Example: last sent 9 and last acknowledged 6 let sequence 7
    /// through but drop 6 or 10. Both timestamps missing passes the time check; only the render
    /// time missing fails it.
    /// </summary>
    private void HandleRenderedSequence(JsonElement root)
    {
        if (State != StarshipBridgeState.Ready) return;
        string? sessionId = GetString(root, "sessionId");
        long sequence = TryGetInt64(root, "sequence", out long sequenceValue)
            ? sequenceValue : -1;
        double syncReceivedAt = TryGetDouble(root, "syncReceivedAtMs", out double receivedValue)
            ? receivedValue : -1;
        double renderSubmittedAt = TryGetDouble(
            root, "renderSubmittedAtMs", out double submittedValue) ? submittedValue : -1;
        long frameCount = TryGetInt64(root, "frameCount", out long frameValue)
            ? frameValue : -1;

        if (sessionId is null || sessionId != SessionId
            || sequence < 0 || sequence > LastSentSequence
            || sequence <= LastAcknowledgedSequence
            || renderSubmittedAt < syncReceivedAt)
        {
            return;
        }

        LastAcknowledgedSequence = sequence;
        RenderedSequenceAcknowledged?.Invoke(new StarshipRenderedSequenceMessage(
            StarshipProtocolVersion.Value, sessionId, sequence, syncReceivedAt,
            renderSubmittedAt, frameCount));
    }

    private void HandleConsoleLog(JsonElement root)
    {
        // A missing or non-string level falls back to "log".
        string level = GetString(root, "level") ?? "log";
        string? message = GetString(root, "message");
        if (message is null) return;
        ConsoleLog?.Invoke(level, message);
    }

    /// <summary>
    /// Detaching first means a second call finds no gate and does nothing.
    /// </summary>
    private void CompleteGate(bool result)
    {
        TaskCompletionSource<bool>? gate = _gate;
        _gate = null;
        gate?.TrySetResult(result);
    }

    /// <summary>
    /// Only these two stages are non-fatal; every other string, including "invalid", is fatal.
    /// </summary>
    private static bool IsFatalStage(string stage) => stage is not ("stale-session" or "stale-sequence");

    /// <summary>
    /// A missing property or a non-string value yields null.
    /// </summary>
    private static string? GetString(JsonElement root, string propertyName)
    {
        return root.TryGetProperty(propertyName, out JsonElement element)
            && element.ValueKind == JsonValueKind.String
            ? element.GetString() : null;
    }

    /// <summary>
    /// A number outside the Int32 range also fails and yields 0.
    /// </summary>
    private static bool TryGetInt(JsonElement root, string propertyName, out int value)
    {
        if (root.TryGetProperty(propertyName, out JsonElement element)
            && element.ValueKind == JsonValueKind.Number
            && element.TryGetInt32(out value))
        {
            return true;
        }

        value = 0;
        return false;
    }

    private static bool TryGetInt64(JsonElement root, string propertyName, out long value)
    {
        if (root.TryGetProperty(propertyName, out JsonElement element)
            && element.ValueKind == JsonValueKind.Number
            && element.TryGetInt64(out value))
        {
            return true;
        }

        value = 0;
        return false;
    }

    private static bool TryGetDouble(JsonElement root, string propertyName, out double value)
    {
        if (root.TryGetProperty(propertyName, out JsonElement element)
            && element.ValueKind == JsonValueKind.Number
            && element.TryGetDouble(out value))
        {
            return true;
        }

        value = 0;
        return false;
    }

    /// <summary>
    /// Returns null for malformed JSON, a non-object root or another protocol version; every other
    /// field is optional and becomes null when missing or mistyped.
    /// </summary>
    public static StarshipDiagnostics? ParseDiagnostics(string json)
    {
        try
        {
            using JsonDocument document = JsonDocument.Parse(json);
            JsonElement root = document.RootElement;
            if (root.ValueKind != JsonValueKind.Object) return null;
            if (!TryGetInt(root, "protocolVersion", out int version)
                || version != StarshipProtocolVersion.Value)
            {
                return null;
            }

            string? sessionId = GetString(root, "sessionId");
            long? sequence = TryGetInt64(root, "sequence", out long sequenceValue)
                ? sequenceValue : null;
            StarshipRendererPhase? phase = ParseRendererPhase(GetString(root, "rendererPhase"));
            StarshipCameraMode? cameraMode = ParseCameraMode(GetString(root, "cameraMode"));
            string? host = GetString(root, "host");
            long? frameCount = TryGetInt64(root, "frameCount", out long frameValue)
                ? frameValue : null;
            double? frameInterval = TryGetDouble(root, "frameIntervalMillis", out double intervalValue)
                ? intervalValue : null;
            long? longFrames = TryGetInt64(root, "longFrameCount", out long longValue)
                ? longValue : null;
            // Never null: true only for a literal JSON true, false otherwise.
            bool? contextLost = root.TryGetProperty("contextLost", out JsonElement contextElement)
                && contextElement.ValueKind == JsonValueKind.True;
            string? renderer = GetString(root, "renderer");
            long? nodeCount = TryGetInt64(root, "nodeCount", out long nodeValue)
                ? nodeValue : null;
            double? lastSyncAt = TryGetDouble(root, "lastSyncAtMs", out double syncValue)
                ? syncValue : null;
            string? resourceState = GetString(root, "resourceState");

            return new StarshipDiagnostics(
                version, sessionId, sequence, phase, cameraMode, host,
                frameCount, frameInterval, longFrames, contextLost, renderer,
                nodeCount, lastSyncAt, resourceState);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// Names must match the enum members case-sensitively; Enum.TryParse also accepts a numeric
    /// string.
    /// </summary>
    private static StarshipRendererPhase? ParseRendererPhase(string? value)
    {
        return value is null ? null
            : Enum.TryParse(value, out StarshipRendererPhase phase) ? phase : null;
    }

    /// <summary>
    /// The page's camelCase names are mapped explicitly; any other value yields null.
    /// </summary>
    private static StarshipCameraMode? ParseCameraMode(string? value)
    {
        return value switch
        {
            "thirdPerson" => StarshipCameraMode.ThirdPerson,
            "cockpit" => StarshipCameraMode.Cockpit,
            "free" => StarshipCameraMode.Free,
            _ => null,
        };
    }

    /// <summary>
    /// Captures the generation and session at send time, so settling can tell that the round trip
    /// has gone stale.
    /// </summary>
    private sealed record PendingSync(
        long Sequence,
        StarshipSyncPayload Payload,
        int Generation,
        string SessionId,
        bool IsInitial);
}
