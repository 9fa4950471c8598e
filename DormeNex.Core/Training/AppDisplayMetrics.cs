/*
 * Derives a UI scale factor from window size and a user enlargement, and the logical layout size
 * that results from dividing the window size by it.
 */
namespace DormeNex.Core.Training;

public sealed record AppDisplayMetrics(double Scale, double LayoutWidth, double LayoutHeight)
{
    public static AppDisplayMetrics Calculate(double width, double height, double enlargement = 1.0)
    {
        width = double.IsFinite(width) ? Math.Max(1, width) : 1;
        height = double.IsFinite(height) ? Math.Max(1, height) : 1;
        enlargement = double.IsFinite(enlargement) ? Math.Clamp(enlargement, 1, 1.5) : 1;
        // E.g. 3200x1500 gives min(2, 1.5), which clamps to 1.5; with enlargement 1.2 the scale is
        // 1.8 and the layout is about 1778x833.
        var scale = Math.Clamp(Math.Min(width / 1600, height / 1000), 1, 1.5) * enlargement;
        return new(scale, width / scale, height / scale);
    }
}
