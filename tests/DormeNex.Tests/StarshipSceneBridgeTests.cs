using System.Text.Json.Nodes;
using DormeNex.Core.Starship;

namespace DormeNex.Tests;

public class StarshipSceneBridgeTests
{
    private const string ReadyMessage = """{"type":"ready","protocolVersion":1,"renderer":"webgl","resourceStatus":"ready"}""";

    /// <summary>
    /// Answers reset and sync as Resources/GameWeb/Starship/starship.html does.
    /// </summary>
    private sealed class FakeScenePage : IStarshipSceneExecutor, IStarshipSceneClock
    {
        public long NowMs { get; set; }
        /// <summary>The page answers a reset once this completes.</summary>
        public Task ResetAnswered { get; set; } = Task.CompletedTask;

        public async Task<string> ExecuteAsync(string script)
        {
            var argument = JsonNode.Parse(script[(script.IndexOf('(') + 1)..script.LastIndexOf(')')])!;
            var sessionId = (string?)argument["sessionId"];
            if (script.StartsWith("window.starshipScene.reset("))
            {
                await ResetAnswered;
                return $$"""{"accepted":true,"protocolVersion":1,"sessionId":"{{sessionId}}"}""";
            }
            var ids = ((JsonArray)argument["visualEvents"]!).Select(e => (long)e!["id"]!);
            return $$"""{"accepted":true,"protocolVersion":1,"sessionId":"{{sessionId}}","sequence":{{argument["sequence"]}},"acceptedVisualEventIds":[{{string.Join(",", ids)}}]}""";
        }
    }

    private static StarshipSyncPayload Payload(long sequence, params StarshipVisualEventState[] events)
        => new StarshipWorldState(1).BuildPayload("run", sequence, StarshipRendererPhase.Running, StarshipCameraMode.ThirdPerson, events);

    [Fact]
    public async Task ReadyThenSessionRunAndSyncAreAcknowledged()
    {
        var page = new FakeScenePage();
        using var bridge = new StarshipSceneBridge(page, page);
        var results = new List<StarshipSyncResult>();
        bridge.SyncResultReceived += results.Add;
        bridge.Prepare();
        bridge.HandlePageMessage(ReadyMessage);
        Assert.Equal(StarshipBridgeState.Ready, bridge.State);

        Assert.True(await bridge.RunSessionAsync("run", 1, Payload(0)));
        Assert.True(bridge.Sync(Payload(1, new StarshipVisualEventState(4, StarshipVisualEventType.SupplyCollected, 0, 0, -1))));
        bridge.HandlePageMessage("""{"type":"renderedSequence","protocolVersion":1,"sessionId":"run","sequence":1,"syncReceivedAtMs":5,"renderSubmittedAtMs":9,"frameCount":3}""");

        Assert.Equal([0L, 1L], results.Select(r => r.Sequence!.Value));
        Assert.Equal([4L], results[1].AcceptedVisualEventIds!);
        Assert.Equal(1, bridge.LastAcknowledgedSequence);
        Assert.Equal(StarshipBridgeState.Ready, bridge.State);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task ASyncSentDuringTheResetFollowsTheInitialSyncAndAPrepareEndsTheRun(bool prepare)
    {
        var page = new FakeScenePage();
        var reset = new TaskCompletionSource();
        page.ResetAnswered = reset.Task;
        using var bridge = new StarshipSceneBridge(page, page);
        var results = new List<StarshipSyncResult>();
        bridge.SyncResultReceived += results.Add;
        bridge.Prepare();
        bridge.HandlePageMessage(ReadyMessage);

        var run = bridge.RunSessionAsync("run", 1, Payload(0));
        if (prepare) bridge.Prepare();
        else Assert.True(bridge.Sync(Payload(1)));
        reset.SetResult();

        Assert.Equal(!prepare, await run.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.Equal(prepare ? [] : [0L, 1L], results.Select(r => r.Sequence!.Value));
    }

    [Theory]
    [InlineData("""{"type":"ready","protocolVersion":1,"renderer":"canvas2d","resourceStatus":"ready"}""")]
    [InlineData("""{"type":"error","protocolVersion":1,"stage":"script","message":"boom"}""")]
    [InlineData(null)]
    public void BridgeFailsOnAnUnconfirmedReadyAPageErrorOrNoReadyInTime(string? message)
    {
        var page = new FakeScenePage();
        using var bridge = new StarshipSceneBridge(page, page);
        bridge.Prepare();
        if (message is null)
        {
            page.NowMs = StarshipSceneBridge.ReadyTimeoutMs;
            bridge.CheckWatchdogs();
        }
        else
        {
            bridge.HandlePageMessage(message);
        }

        Assert.Equal(StarshipBridgeState.Failed, bridge.State);
    }
}
