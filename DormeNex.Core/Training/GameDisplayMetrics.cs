/*
 * Derives text sizes, button and icon sizes, spacing, preview width and a compact flag for game
 * screens from the view size, viewing posture and an enlargement factor; standing layouts use
 * larger base sizes.
 */
namespace DormeNex.Core.Training;

public sealed record GameDisplayMetrics(
    double Body,
    double Title,
    double Instruction,
    double Metric,
    double ButtonHeight,
    double Icon,
    double Gap,
    double PreviewWidth,
    bool Compact)
{
    public static GameDisplayMetrics Calculate(
        double width,
        double height,
        GameViewingPosture posture,
        double enlargement = 1)
    {
        // Non-finite sizes become 1 and smaller sizes are raised to 1, so later math never sees
        // NaN, infinity or zero.
        width = Finite(width);
        height = Finite(height);
        enlargement = double.IsFinite(enlargement)
            ? Math.Clamp(enlargement, 1, 1.5)
            : 1;
        var standing = posture == GameViewingPosture.Standing;
        // Before enlargement the scale stays within 1 to 1.25. For example, 2000x1100 gives
        // min(1.25, 1.1) = 1.1, and an enlargement of 1.2 makes it 1.32.
        var scale = Math.Clamp(
                Math.Min(width / 1600d, height / 1000d),
                1d,
                1.25d) *
            enlargement;
        var preview = Math.Clamp(
            width * (standing ? .22d : .20d),
            standing ? 240d : 200d,
            standing ? 440d : 360d);
        // The height cap keeps a 4:3 preview within 32% of the height. For example, a sitting
        // 1600x600 view clamps to 320, then the cap gives 600*0.32/0.75 = 256.
        preview = Math.Min(preview, Math.Min(width * .32d, height * .32d / (3d / 4d)));
        return new GameDisplayMetrics(
            (standing ? 28 : 20) * scale,
            (standing ? 36 : 28) * scale,
            (standing ? 44 : 32) * scale,
            (standing ? 36 : 28) * scale,
            (standing ? 72 : 56) * scale,
            (standing ? 40 : 28) * scale,
            width < 1000 || height < 700 ? 12 : 20,
            Math.Max(1, preview),
            width < 1200d * enlargement || height < 760d * enlargement);
    }

    private static double Finite(double value)
    {
        return double.IsFinite(value)
            ? Math.Max(1, value)
            : 1;
    }
}
