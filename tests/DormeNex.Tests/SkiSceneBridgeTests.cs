using System.Text.Json;
using System.Text.Json.Nodes;
using DormeNex.Core.Ski;

namespace DormeNex.Tests;

public class SkiSceneBridgeTests
{
    private readonly List<JsonNode> _sent = [];
    private bool _accept = true;

    private SkiSceneBridge Bridge() => new(script =>
    {
        var command = JsonNode.Parse(script["window.skiScene.command(".Length..^1])!;
        _sent.Add(command);
        return Task.FromResult(new JsonObject
        {
            ["accepted"] = _accept, ["sessionId"] = command["sessionId"]!.GetValue<string>(), ["sequence"] = command["sequence"]!.GetValue<long>()
        }.ToJsonString());
    });

    private static JsonElement State(string? sessionId, long sequence) => JsonDocument.Parse(new JsonObject
    {
        ["type"] = "state", ["protocolVersion"] = 1, ["sessionId"] = sessionId, ["sequence"] = sequence, ["phase"] = "Running",
        ["paused"] = false, ["distance"] = 12.5, ["score"] = 3, ["speed"] = 8.0,
    }.ToJsonString()).RootElement;

    [Fact]
    public async Task SendsSequencedCommandsAndReadsOnlyCurrentStates()
    {
        var bridge = Bridge();
        await bridge.ResetAsync(42);
        await bridge.SetControlsAsync(false, -0.4, tuck: true, jump: true);

        Assert.Equal(["reset", "setPaused", "start", "setPaused", "setHeld", "setHeld", "trigger"], _sent.Select(c => c["type"]!.GetValue<string>()));
        Assert.Equal("steerLeft", _sent[4]["action"]!.GetValue<string>());
        Assert.True(bridge.TryReadState(State(bridge.SessionId, 5), out var state));
        Assert.Equal(new SkiGameState(bridge.SessionId!, 5, "Running", false, 12.5, 3, 8.0, null), state);
        Assert.False(bridge.TryReadState(State(bridge.SessionId, 4), out _));
        Assert.False(bridge.TryReadState(State("another", 6), out _));
        Assert.False(bridge.TryReadState(State(bridge.SessionId, 7), out _));
    }

    [Fact]
    public async Task ARefusedCommandClosesTheBridge()
    {
        var bridge = Bridge();
        _accept = false;

        await Assert.ThrowsAsync<InvalidOperationException>(() => bridge.ResetAsync(1));
        Assert.True(bridge.IsClosed);
    }
}
