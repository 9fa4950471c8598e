/*
 * Turns one tick of starship run state into the payload a renderer draws. StarshipSnapshotSource
 * holds raw values in logical screen units, where the ship centre is at 400,430 and lanes sit 130
 * apart across and 140 apart vertically. Build converts those positions to world units and
 * computes supply and hazard approach progress. It then packs ship, supply and hazard states into
 * a StarshipSyncPayload tagged with the protocol version. All members are static and share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DormeNex.Core.Training;

namespace DormeNex.Core.Starship;

/// <summary>
/// ShipX, ShipY, HazardX and HazardY are logical screen coordinates, while the lane fields name
/// target lanes. Each distance is read against its spawn distance to give approach progress.
/// </summary>
public sealed record StarshipSnapshotSource(
    string SessionId,
    long Sequence,
    StarshipRendererPhase RendererPhase,
    StarshipCameraMode CameraMode,
    double WorldSpeed,
    float ShipX,
    float ShipY,
    StarshipLanePosition ShipLane,
    StarshipLanePosition SupplyLane,
    Guid? SupplyId,
    StarshipSupplyKind SupplyKind,
    bool SupplyVisible,
    double SupplyDistance,
    float HazardX,
    float HazardY,
    double HazardDistance,
    double HazardSpawnDistance,
    bool HazardVisible,
    IReadOnlyList<StarshipVisualEventState> VisualEvents);

public static class StarshipRenderSnapshotBuilder
{
    public const float ShipCenterX = 400;
    public const float ShipCenterY = 430;
    public const float HorizontalLaneOffset = 130;
    public const float VerticalLaneOffset = 140;
    public const float LaneArrivalTolerance = 1;
    public const double HazardWarningStartProgress = 0.68;
    public const double SupplyStartZ = -72;
    public const double SupplyEndZ = 0.5;
    public const double DefaultWorldSpeed = 1.0;
    public const string InactiveSupplyId = "inactive";
    public const string ActiveHazardId = "hazard";

    /// <summary>
    /// One lane step maps to 4 world units. For example, logical 530 gives (530-400)/130*4 = 4, and
    /// the centre 400 gives 0.
    /// </summary>
    public static float ToWorldX(float logicalX) => (logicalX - ShipCenterX) / HorizontalLaneOffset * 4;

    /// <summary>
    /// The axis is flipped so that a smaller logical Y is higher in the world. For example, logical
    /// 290 gives (430-290)/140*4 = 4.
    /// </summary>
    public static float ToWorldY(float logicalY) => (ShipCenterY - logicalY) / VerticalLaneOffset * 4;

    public static (float X, float Y) LanePosition(StarshipLanePosition lane)
    {
        // The vertical step is subtracted, so a positive step lands higher on screen, matching
        // ToWorldY giving it a positive world Y.
        return (ShipCenterX + lane.HorizontalStep * HorizontalLaneOffset,
            ShipCenterY - lane.VerticalStep * VerticalLaneOffset);
    }

    /// <summary>
    /// Progress is 0 at spawn and 1 on arrival, for example distance 30 of spawn 120 gives 0.75.
    /// Math.Max keeps a zero or negative spawn distance from dividing by zero or flipping the sign.
    /// </summary>
    public static double HazardProgress(double hazardDistance, double hazardSpawnDistance) =>
        Math.Clamp(1 - hazardDistance / Math.Max(1, hazardSpawnDistance), 0, 1);

    /// <summary>
    /// Works like HazardProgress but against the engine's fixed supply spawn distance, clamped to 0
    /// through 1.
    /// </summary>
    public static double SupplyProgress(double supplyDistance) => Math.Clamp(1 - supplyDistance / StarshipRunEngine.SupplySpawnDistance, 0, 1);

    /// <summary>
    /// 72.5 is SupplyEndZ minus SupplyStartZ, so progress 0 gives -72 and progress 1 gives 0.5.
    /// </summary>
    public static float SupplyZ(double progress) => (float)(SupplyStartZ + 72.5 * Math.Clamp(progress, 0, 1));

    public static bool IsShipManeuvering(float shipX, float shipY, StarshipLanePosition lane)
    {
        var (x, y) = LanePosition(lane);
        // The ship counts as maneuvering while its actual logical position is more than 1 unit
        // from its lane centre on either axis.
        return MathF.Abs(shipX - x) > LaneArrivalTolerance || MathF.Abs(shipY - y) > LaneArrivalTolerance;
    }

    public static double HazardDangerLevel(bool onCollisionCourse, double approachProgress)
    {
        return StarshipHazardThreatEvaluator.DangerLevel(onCollisionCourse, approachProgress,
            HazardWarningStartProgress);
    }

    /// <summary>
    /// Any kind other than Fuel and LifeSupport falls through to Energy.
    /// </summary>
    public static StarshipSupplyKindName MapKind(StarshipSupplyKind kind) => kind switch
    {
        StarshipSupplyKind.Fuel => StarshipSupplyKindName.Fuel,
        StarshipSupplyKind.LifeSupport => StarshipSupplyKindName.LifeSupport,
        _ => StarshipSupplyKindName.Energy
    };

    public static StarshipSyncPayload Build(StarshipSnapshotSource source)
    {
        // The lane centre is kept in logical units here; it is converted to world units below as
        // the ship's target position.
        var (shipLogicalX, shipLogicalY) = LanePosition(source.ShipLane);
        var shipX = ToWorldX(source.ShipX);
        var shipY = ToWorldY(source.ShipY);
        var hazardProgress = HazardProgress(source.HazardDistance, source.HazardSpawnDistance);
        var hazardX = ToWorldX(source.HazardX);
        var hazardY = ToWorldY(source.HazardY);
        var (supplyLogicalX, supplyLogicalY) = LanePosition(source.SupplyLane);
        var supplyProgress = SupplyProgress(source.SupplyDistance);
        var ship = new StarshipShipState(
            shipX,
            shipY,
            0,
            ToWorldX(shipLogicalX),
            ToWorldY(shipLogicalY),
            IsShipManeuvering(source.ShipX, source.ShipY, source.ShipLane));
        // A null SupplyId yields the fixed id "inactive" rather than an empty string.
        var supply = new StarshipSupplyState(
            source.SupplyId?.ToString() ?? InactiveSupplyId,
            MapKind(source.SupplyKind),
            ToWorldX(supplyLogicalX),
            ToWorldY(supplyLogicalY),
            SupplyZ(supplyProgress),
            source.SupplyVisible);
        // The list holds at most one hazard. The collision course check uses world coordinates, so
        // both ship and hazard must be converted first.
        var hazards = source.HazardVisible
            ? new List<StarshipHazardState>
            {
                new(ActiveHazardId,
                    hazardX,
                    hazardY,
                    StarshipCollisionGeometry.HazardZ(hazardProgress),
                    StarshipCollisionGeometry.HazardRadius,
                    HazardDangerLevel(
                        StarshipCollisionGeometry.IsOnCollisionCourse(shipX, shipY, hazardX, hazardY),
                        hazardProgress),
                    true)
            }
            : new List<StarshipHazardState>();
        return new StarshipSyncPayload(
            StarshipProtocolVersion.Value,
            source.SessionId,
            source.Sequence,
            source.RendererPhase,
            source.CameraMode,
            source.WorldSpeed,
            ship,
            supply,
            hazards,
            source.VisualEvents,
            null);
    }
}

/// <summary>
/// Derives the renderer phase from the run state: not started is inactive, user pause wins;
/// then tracking loss, Running and Finished, anything else is GameOver.
/// </summary>
public static class StarshipRendererPhaseMapping
{
    public static StarshipRendererPhase Map(bool hasStarted, bool manualPause, StarshipRunPhase phase)
    {
        // Start is checked first, so a manual pause before the run starts still reports Inactive.
        // A manual pause during tracking loss reports UserPaused.
        if (!hasStarted) return StarshipRendererPhase.Inactive;
        if (manualPause) return StarshipRendererPhase.UserPaused;
        return phase switch
        {
            StarshipRunPhase.Running => StarshipRendererPhase.Running,
            StarshipRunPhase.PausedForTrackingLoss => StarshipRendererPhase.TrackingLost,
            StarshipRunPhase.GameOver => StarshipRendererPhase.GameOver,
            StarshipRunPhase.Finished => StarshipRendererPhase.Finished,
            _ => StarshipRendererPhase.GameOver
        };
    }
}
