// Stand-in for Mediapipe.Net's CalculatorGraph, its status results and OutputStreamPoller: only the
// members BodyPoseDetector calls. It has no pose model: each frame added puts one false packet on
// every bool output stream (no person found) and nothing on the others.
using System.Text.RegularExpressions;
using Mediapipe.Net.Framework.Packets;

namespace Mediapipe.Net.Framework;

public sealed class CalculatorGraph : IDisposable
{
    // The graph's own streams are the unindented input_stream / output_stream lines of its config.
    private static readonly Regex StreamDeclaration = new(
        @"^(input_stream|output_stream):\s*""([^""]+)""",
        RegexOptions.Multiline);

    private readonly HashSet<string> _inputStreams = [];
    private readonly HashSet<string> _outputStreams = [];
    private readonly HashSet<string> _closedInputStreams = [];
    private readonly List<OutputStreamPoller<bool>> _presencePollers = [];
    private bool _isRunning;

    public CalculatorGraph(string config)
    {
        foreach (Match match in StreamDeclaration.Matches(config))
        {
            var streams = match.Groups[1].Value == "input_stream" ? _inputStreams : _outputStreams;
            streams.Add(match.Groups[2].Value);
        }
    }

    public StatusOrPoller<T> AddOutputStreamPoller<T>(string streamName, bool observeTimestampBounds)
    {
        if (!_outputStreams.Contains(streamName))
            return new StatusOrPoller<T>(null, $"No output stream \"{streamName}\" in the graph config.");

        var poller = new OutputStreamPoller<T>();
        if (poller is OutputStreamPoller<bool> presencePoller)
            _presencePollers.Add(presencePoller);
        return new StatusOrPoller<T>(poller, null);
    }

    public Status StartRun()
    {
        if (_isRunning)
            return Status.Failed("The graph is already running.");
        _isRunning = true;
        return Status.Ok();
    }

    public Status AddPacketToInputStream<T>(string streamName, Packet<T> packet)
    {
        if (!_inputStreams.Contains(streamName))
            return Status.Failed($"No input stream \"{streamName}\" in the graph config.");
        if (!_isRunning || _closedInputStreams.Contains(streamName))
            return Status.Failed($"Input stream \"{streamName}\" is not open.");

        foreach (var poller in _presencePollers)
            poller.Enqueue(false);
        return Status.Ok();
    }

    public Status CloseInputStream(string streamName)
    {
        if (!_inputStreams.Contains(streamName))
            return Status.Failed($"No input stream \"{streamName}\" in the graph config.");
        _closedInputStreams.Add(streamName);
        return Status.Ok();
    }

    public Status WaitUntilDone()
    {
        // Packets are handled as they are added, so the run is done once every input is closed or
        // the run is cancelled; with an input still open it would wait forever.
        if (_isRunning && !_inputStreams.IsSubsetOf(_closedInputStreams))
            return Status.Failed("Input streams are still open.");
        _isRunning = false;
        return Status.Ok();
    }

    public void Cancel() => _isRunning = false;

    public void Dispose() => _isRunning = false;
}

public sealed class Status : IDisposable
{
    private readonly string? _error;

    private Status(string? error) => _error = error;

    internal static Status Ok() => new(null);

    internal static Status Failed(string error) => new(error);

    public void AssertOk()
    {
        if (_error is not null)
            throw new InvalidOperationException(_error);
    }

    public void Dispose()
    {
    }
}

public sealed class StatusOrPoller<T>
{
    private readonly OutputStreamPoller<T>? _poller;
    private readonly string? _error;

    internal StatusOrPoller(OutputStreamPoller<T>? poller, string? error)
    {
        _poller = poller;
        _error = error;
    }

    public OutputStreamPoller<T> Value() => _poller ?? throw new InvalidOperationException(_error);
}

public sealed class OutputStreamPoller<T> : IDisposable
{
    private readonly Queue<T> _packets = new();

    internal void Enqueue(T value) => _packets.Enqueue(value);

    // Hands on the stream's next packet in order; false when the stream holds none.
    public bool Next(Packet<T> packet)
    {
        if (!_packets.TryDequeue(out var value))
            return false;
        packet.Set(value);
        return true;
    }

    public void Dispose() => _packets.Clear();
}
