/*
 * Turns a run snapshot into the JSON scene message for the renderer, flattening segments and
 * obstacles into anonymous objects whose member names become the JSON keys. Each segment's rail
 * clearances come from MarathonRunRailTuning.Clearance with its neighbours in the visible list, so
 * the first segment gets no previous and the last gets no next.
 */
using System.Text.Json;

namespace DormeNex.Core.Training;

public static class MarathonScenePayloadBuilder
{
    /// <summary>
    /// terrainReady is true only when the engine phase is Running and rendererPhase is exactly
    /// "Running". With default serializer options, keys taken from member names such as Id, Length,
    /// X or IsActive keep their capitalised spelling.
    /// </summary>
    public static string Build(MarathonRunSnapshot snapshot, string sessionId, long sequence, string rendererPhase)
    {
        var segments = snapshot.VisibleSegments.Select((segment, index) => {
            var previous = index > 0 ? snapshot.VisibleSegments[index - 1] : null;
            var next = index + 1 < snapshot.VisibleSegments.Count ? snapshot.VisibleSegments[index + 1] : null;
            var rail = MarathonRunRailTuning.Clearance(segment, previous, next);
            return new { segment.Id, type = SegmentTypeName(segment.Type), x = segment.StartPosition.X, y = segment.StartPosition.Y, z = segment.StartPosition.Z, heading = segment.HeadingRadians, segment.Length, segment.Width, leftRailClearance = rail.Start, rightRailClearance = rail.End };
        });
        var obstacles = snapshot.VisibleObstacles.Select(obstacle => new { obstacle.Id, type = ObstacleTypeName(obstacle.Type), x = obstacle.Position.X, y = obstacle.Position.Y, z = obstacle.Position.Z, heading = obstacle.HeadingRadians, obstacle.IsActive, width = obstacle.Size.X });
        return JsonSerializer.Serialize(new
        {
            course = "shenzhen",
            completed = snapshot.Completed,
            v = 2,
            sessionId,
            sequence,
            terrainReady = snapshot.Phase == MarathonRunPhase.Running && rendererPhase == "Running",
            phase = snapshot.Phase.ToString(),
            rendererPhase,
            player = new { snapshot.Player.Position.X, snapshot.Player.Position.Y, snapshot.Player.Position.Z, heading = snapshot.Player.DirectionRadians, snapshot.Player.IsJumping, snapshot.Player.IsCrouching, snapshot.Player.IsFalling, distance = snapshot.DistanceMeters, speed = snapshot.Speed, turning = false },
            segments,
            obstacles
        });
    }

    /// <summary>
    /// Any segment type not listed, including Bridge, is sent as "bridge". Likewise, every obstacle
    /// type other than LowHurdle is sent as "overheadBar".
    /// </summary>
    private static string SegmentTypeName(MarathonSegmentType type) => type switch
    {
        MarathonSegmentType.Straight => "straight",
        MarathonSegmentType.TurnLeft => "turnLeft",
        MarathonSegmentType.TurnRight => "turnRight",
        _ => "bridge"
    };

    private static string ObstacleTypeName(MarathonObstacleType type) => type switch
    {
        MarathonObstacleType.LowHurdle => "lowHurdle",
        _ => "overheadBar"
    };
}
