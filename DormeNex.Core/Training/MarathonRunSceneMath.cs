/*
 * Holds the scene's fixed colours as RGBA values, with each channel written as a fraction.
 */
namespace DormeNex.Core.Training;

/// <summary>
/// Alpha defaults to 1, so a colour built from three values is fully opaque.
/// </summary>
public readonly record struct MarathonRgbColor(double Red, double Green, double Blue, double Alpha = 1);

public static class MarathonRunScenePalette
{
    public static readonly MarathonRgbColor Sky = new(0.08, 0.58, 0.96);
    public static readonly MarathonRgbColor OceanSurface = new(0.02, 0.48, 0.82);
    public static readonly MarathonRgbColor OceanDeep = new(0, 0.24, 0.58);
    /// <summary>
    /// Only the shallow water, highlight and foam entries set alpha below 1. Every other palette
    /// colour takes the default.
    /// </summary>
    public static readonly MarathonRgbColor OceanShallow = new(0.18, 0.72, 0.92, 0.7);
    public static readonly MarathonRgbColor OceanHighlight = new(0.78, 0.96, 1, 0.62);
    public static readonly MarathonRgbColor OceanFoam = new(0.92, 0.99, 1, 0.76);
    public static readonly MarathonRgbColor OceanFog = new(0.42, 0.72, 0.88);
    public static readonly MarathonRgbColor FillLight = new(0.72, 0.86, 0.94);
    public static readonly MarathonRgbColor IslandSand = new(0.82, 0.58, 0.36);
    public static readonly MarathonRgbColor PalmTrunk = new(0.38, 0.2, 0.09);
    public static readonly MarathonRgbColor PalmLeaf = new(0.14, 0.68, 0.1);
    public static readonly MarathonRgbColor RailWood = new(0.38, 0.19, 0.08);
}
