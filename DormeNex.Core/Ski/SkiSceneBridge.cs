/*
 * Drives a scripted ski scene by sending JSON commands through a script-execution delegate and
 * validating the state reports it sends back. Each command carries the session id and an
 * increasing sequence number and must be acknowledged with both echoed; any failure closes the
 * bridge for good. ResetAsync and SetControlsAsync run one at a time behind a semaphore and send
 * press or release commands only where the desired controls differ from the mirrored held state.
 */
using System.Text.Json;

namespace DormeNex.Core.Ski;

public sealed class SkiSceneBridge
{
    public const int ProtocolVersion = 1;
    private readonly Func<string, Task<string>> _executeScript;
    private readonly SemaphoreSlim _serial = new(1, 1);
    /// <summary>
    /// Next outbound command sequence; a state report must carry a lower one.
    /// </summary>
    private long _sequence;
    /// <summary>
    /// Sequence of the last accepted state report; older reports are rejected, equal ones pass.
    /// </summary>
    private long _lastStateSequence = -1;
    /// <summary>
    /// Mirrors whether the scene was last told to pause; starts true so the first unpaused call
    /// sends start.
    /// </summary>
    private bool _paused = true;
    /// <summary>
    /// Held steering direction already sent: -1, 0 or 1.
    /// </summary>
    private double _steering;
    private bool _tuck;
    private bool _closed;

    public SkiSceneBridge(Func<string, Task<string>> executeScript)
        => _executeScript = executeScript;

    public string? SessionId { get; private set; }
    public bool IsClosed => _closed;

    public async Task ResetAsync(uint seed)
    {
        await _serial.WaitAsync();
        try
        {
            if (_closed)
                return;
            SessionId = Guid.NewGuid().ToString("N");
            // Sequence restarts before the reset command, so reset carries 0 for the new session
            // id.
            _sequence = 0;
            _lastStateSequence = -1;
            _steering = 0;
            _tuck = false;
            await SendAsync("reset", new() { ["seed"] = seed });
            await SendAsync("setPaused", new() { ["paused"] = true, ["reason"] = "calibrating" });
            _paused = true;
        }
        finally { _serial.Release();}
    }

    public async Task SetControlsAsync(
        bool paused,
        double steering = 0,
        bool tuck = false,
        bool jump = false,
        string reason = "trackingLost")
    {
        await _serial.WaitAsync();
        try
        {
            if (_closed || SessionId is null)
                return;
            if (paused)
            {
                if (!_paused)
                    await SendAsync("setPaused", new() { ["paused"] = true, ["reason"] = reason });
                // Held steering and tuck are forgotten locally, so on resume any nonzero steering
                // or tuck is pressed again.
                _paused = true;
                _steering = 0;
                _tuck = false;
                return;
            }
            if (_paused)
            {
                await SendAsync("start", new());
                await SendAsync("setPaused", new() { ["paused"] = false });
                _paused = false;
            }
            // Only the sign is kept: 0.3 becomes 1, and NaN or infinity becomes 0. Going from -1
            // to 1 sends a steerLeft release, then a steerRight press.
            steering = double.IsFinite(steering) ? Math.Sign(steering) : 0;
            const string left = "steerLeft", right = "steerRight", tuckAction = "tuck";
            if (steering != _steering)
            {
                if (_steering != 0)
                    await SendAsync("setHeld", new() { ["action"] = _steering < 0 ? left : right, ["pressed"] = false });
                if (steering != 0)
                    await SendAsync("setHeld", new() { ["action"] = steering < 0 ? left : right, ["pressed"] = true });
                _steering = steering;
            }
            if (tuck != _tuck)
            {
                await SendAsync("setHeld", new() { ["action"] = tuckAction, ["pressed"] = tuck });
                _tuck = tuck;
            }
            // Jump is a one-shot trigger, sent on every call that passes true.
            if (jump)
                await SendAsync("trigger", new() { ["action"] = "jump" });
        }
        finally { _serial.Release();}
    }

    public bool TryReadState(JsonElement root, out SkiGameState? state)
    {
        state = null;
        // Every field must be present and well typed, and the sequence must lie between the last
        // accepted report and the last sent command: after sending 0 to 4 with report 2 accepted,
        // only 2, 3 or 4 pass.
        if (_closed
            || !root.TryGetProperty("sessionId", out var id) || id.GetString() != SessionId
            || !root.TryGetProperty("protocolVersion", out var protocol) || !protocol.TryGetInt32(out var version) || version != ProtocolVersion
            || !root.TryGetProperty("sequence", out var sequence) || !sequence.TryGetInt64(out var remoteSequence) || remoteSequence < 0 || remoteSequence < _lastStateSequence || remoteSequence >= _sequence
            || !root.TryGetProperty("phase", out var phase) || phase.ValueKind != JsonValueKind.String
            || !root.TryGetProperty("paused", out var paused) || paused.ValueKind is not (JsonValueKind.True or JsonValueKind.False)
            || !root.TryGetProperty("distance", out var distance) || !distance.TryGetDouble(out var meters) || !double.IsFinite(meters) || meters < 0
            || !root.TryGetProperty("score", out var score) || !score.TryGetInt32(out var total) || total < 0
            || !root.TryGetProperty("speed", out var speedElement) || !speedElement.TryGetDouble(out var speed) || !double.IsFinite(speed) || speed < 0)
            return false;
        var phaseName = phase.GetString();
        if (phaseName is not ("Ready" or "Running" or "Recovering" or "Rescuing" or "Crashed"))
            return false;
        // Recorded only after all checks pass, so a rejected report never moves the floor.
        _lastStateSequence = remoteSequence;
        state = new(
            SessionId!,
            remoteSequence,
            phaseName,
            paused.GetBoolean(),
            meters,
            total,
            speed,
            root.TryGetProperty("crashReason", out var reason) && reason.ValueKind == JsonValueKind.String ? reason.GetString() : null);
        return true;
    }

    public void Close()
    {
        // Runs without the semaphore; once closed, TryReadState rejects every report and
        // SetControlsAsync and ResetAsync return early.
        _closed = true;
        SessionId = null;
    }

    private async Task SendAsync(string type, Dictionary<string, object?> fields)
    {
        if (_closed)
            return;
        fields["type"] = type;
        fields["protocolVersion"] = ProtocolVersion;
        fields["sessionId"] = SessionId;
        // Post-increment: the acknowledgement must echo this value, which equals _sequence - 1
        // after this line.
        fields["sequence"] = _sequence++;
        try
        {
            var script = "window.skiScene.command(" + JsonSerializer.Serialize(fields) + ")";
            var result = await _executeScript(script).WaitAsync(TimeSpan.FromSeconds(10));
            // A Close during the await ends the send quietly instead of throwing.
            if (_closed)
                return;
            using var document = JsonDocument.Parse(result);
            if (!document.RootElement.TryGetProperty("accepted", out var accepted) || accepted.ValueKind != JsonValueKind.True
                || !document.RootElement.TryGetProperty("sessionId", out var id) || id.GetString() != SessionId
                || !document.RootElement.TryGetProperty("sequence", out var sequence) || sequence.GetInt64() != _sequence - 1)
                throw new InvalidOperationException("滑雪场景未确认控制指令");
        }
        catch
        {
            // Timeouts after 10 seconds, unparsable replies, a missing or non-numeric echo and
            // refusals all close the bridge before rethrowing.
            Close();
            throw;
        }
    }
}
