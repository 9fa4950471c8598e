/*
 * Checks the JSON that MarathonScenePayloadBuilder.Build makes from a fresh run's snapshot, a
 * session id, a sequence number and a phase name. It holds version 2, the arguments echoed, one
 * entry per visible segment with rail clearances, and terrainReady true for Running but false for
 * UserPaused.
 */
using System.Text.Json;
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class MarathonScenePayloadBuilderTests
{
    [Fact]
    public void BuildsTheVersionTwoSceneMessage()
    {
        var snapshot = new MarathonRunEngine().Snapshot;

        using var json = JsonDocument.Parse(MarathonScenePayloadBuilder.Build(snapshot, "s1", 7, "Running"));
        var root = json.RootElement;

        Assert.Equal(2, root.GetProperty("v").GetInt32());
        Assert.Equal("s1", root.GetProperty("sessionId").GetString());
        Assert.Equal(7, root.GetProperty("sequence").GetInt64());
        Assert.Equal("Running", root.GetProperty("phase").GetString());
        Assert.True(root.GetProperty("terrainReady").GetBoolean());
        var segments = root.GetProperty("segments");
        Assert.Equal(snapshot.VisibleSegments.Count, segments.GetArrayLength());
        // Segment 3 turns left, so segment 2 opens its far rail end to the junction.
        Assert.Equal("turnLeft", segments[3].GetProperty("type").GetString());
        Assert.Equal(MarathonRunRailTuning.TurnJunctionOpening, segments[2].GetProperty("rightRailClearance").GetDouble());
        Assert.Equal(MarathonRunRailTuning.StandardEndInset, segments[2].GetProperty("leftRailClearance").GetDouble());
        // The turning segment itself has no left rail clearance, while the straight before it
        // keeps the standard inset on its left.
        Assert.Equal(0, segments[3].GetProperty("leftRailClearance").GetDouble());
        Assert.False(JsonDocument.Parse(MarathonScenePayloadBuilder.Build(snapshot, "s1", 8, "UserPaused")).RootElement.GetProperty("terrainReady").GetBoolean());
    }
}
