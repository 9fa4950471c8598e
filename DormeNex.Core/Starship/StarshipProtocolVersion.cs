/*
 * Shared enumerations for the starship bridge cover loading state, camera mode, watchdog kinds,
 * visual events, renderer phases and supply kinds. A protocol version constant sits alongside
 * them.
 */
namespace DormeNex.Core.Starship;

public enum StarshipBridgeState
{
    Idle,
    Loading,
    Ready,
    Failed,
}

public enum StarshipCameraMode
{
    ThirdPerson,
    Cockpit,
    Free,
}

public enum StarshipWatchdogKind
{
    Ready,
    ResetAndInitialSync,
    SteadyState,
    Diagnostics,
}

public enum StarshipVisualEventType
{
    SupplyCollected,
    SupplyMissed,
    HazardCollision,
    GameOver,
}

public enum StarshipRendererPhase
{
    Inactive,
    UserPaused,
    WaitingForRenderer,
    WaitingForCamera,
    WaitingForAirPods,
    TrackingLost,
    Finished,
    GameOver,
    Running,
    Suspended,
}

public enum StarshipSupplyKindName
{
    Fuel,
    LifeSupport,
    Energy,
}

public static class StarshipProtocolVersion
{
    /// <summary>
    /// Protocol version number; as a const it is compiled into each caller.
    /// </summary>
    public const int Value = 1;
}
