using DormeNex.Core.Models;

namespace DormeNex.Views.Monitoring;

/// <summary>
/// Display texts, icon glyphs and illustrations for each posture state, named as the session
/// detail page names the five postures.
/// </summary>
public static class CervicalPostureStateExtensions
{
    public static string DisplayName(this CervicalPostureState state) => state switch
    {
        CervicalPostureState.LookingUpLeft or CervicalPostureState.LookingUpRight => "抬头",
        CervicalPostureState.LookingStraightLeft or CervicalPostureState.LookingStraightCenter
            or CervicalPostureState.LookingStraightRight => "平视",
        CervicalPostureState.LookingDownLessTenPercent => "低头小于10%",
        CervicalPostureState.LookingDownSlightly => "轻度低头",
        CervicalPostureState.CervicalSpineEmergency => "颈椎危险",
        _ => "未检测到头部",
    };

    /// <summary>
    /// A Segoe Fluent Icons glyph.
    /// </summary>
    public static string Glyph(this CervicalPostureState state) => state switch
    {
        CervicalPostureState.LookingUpLeft or CervicalPostureState.LookingUpRight => "\uE70E",
        CervicalPostureState.LookingStraightLeft or CervicalPostureState.LookingStraightCenter
            or CervicalPostureState.LookingStraightRight => "\uE73E",
        CervicalPostureState.LookingDownLessTenPercent or CervicalPostureState.LookingDownSlightly => "\uE70D",
        CervicalPostureState.CervicalSpineEmergency => "\uE7BA",
        _ => "\uE9CE",
    };

    /// <summary>
    /// Null while looking straight, which needs no advice.
    /// </summary>
    public static string? Hint(this CervicalPostureState state) => state switch
    {
        CervicalPostureState.LookingUpLeft or CervicalPostureState.LookingUpRight => "头部上抬，可适时回到平视。",
        CervicalPostureState.LookingStraightLeft or CervicalPostureState.LookingStraightCenter
            or CervicalPostureState.LookingStraightRight => null,
        CervicalPostureState.LookingDownLessTenPercent => "轻微低头，注意保持平视。",
        CervicalPostureState.LookingDownSlightly => "低头时间较长，请抬起头部。",
        CervicalPostureState.CervicalSpineEmergency => "请迅速抬头，避免颈椎受压",
        _ => "未检测到头部，请调整坐姿、距离或光线。",
    };

    /// <summary>
    /// A .png name under Resources/Imported/Images, without its extension; no head shows the
    /// converter's default illustration.
    /// </summary>
    public static string AssetName(this CervicalPostureState state) => state switch
    {
        CervicalPostureState.LookingUpLeft => "GiraffeUpLeft",
        CervicalPostureState.LookingUpRight => "GiraffeUpRight",
        CervicalPostureState.LookingStraightLeft => "GiraffeStrightLeft",
        CervicalPostureState.LookingStraightRight => "GiraffeStrightRight",
        CervicalPostureState.LookingDownLessTenPercent => "GiraffeDownLessTenPercent",
        CervicalPostureState.LookingDownSlightly => "GiraffeDownSlightly",
        CervicalPostureState.CervicalSpineEmergency => "GiraffeCervicalSpineEmergency",
        _ => "GiraffeStrightCenter",
    };

    /// <summary>
    /// The postures CervicalReminderEngine reminds about.
    /// </summary>
    public static bool IsAlerting(this CervicalPostureState state) =>
        state is CervicalPostureState.LookingDownSlightly or CervicalPostureState.CervicalSpineEmergency;
}
