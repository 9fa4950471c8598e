/*
 * Immutable records with value equality: a sync payload bundles ship, supply, hazard and
 * visual-event state with session id and sequence, and a ready message reports renderer and
 * resource status.
 */
using System.Collections.Generic;

namespace DormeNex.Core.Starship;

public sealed record StarshipHazardState(
  string Id,
  double X,
  double Y,
  double Z,
  double Radius,
  double Danger,
  bool Visible
);

/// <summary>
/// Kind and ScoreDelta are optional, defaulting to null when omitted.
/// </summary>
public sealed record StarshipVisualEventState(
  long Id,
  StarshipVisualEventType Type,
  double X,
  double Y,
  double Z,
  StarshipSupplyKindName? Kind = null,
  double? ScoreDelta = null
);

/// <summary>
/// MeasureLatency is tri-state: true, false or unset.
/// </summary>
public sealed record StarshipSyncPayload(
  int ProtocolVersion,
  string SessionId,
  long Sequence,
  StarshipRendererPhase RendererPhase,
  StarshipCameraMode CameraMode,
  double WorldSpeed,
  StarshipShipState Ship,
  StarshipSupplyState Supply,
  IReadOnlyList<StarshipHazardState> Hazards,
  IReadOnlyList<StarshipVisualEventState> VisualEvents,
  bool? MeasureLatency = null
);

public sealed record StarshipReadyMessage(
  int ProtocolVersion,
  string SessionId,
  string Renderer,
  string ResourceStatus
);
