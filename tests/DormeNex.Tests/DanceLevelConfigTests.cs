/*
 * Checks that DanceLevelConfig reads level JSON with camelCase keys into its properties, and that
 * the three config files shipped with the app read with a non-null Levels.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using DormeNex.Core.Models;

namespace DormeNex.Tests;

public class DanceLevelConfigTests
{
    /// <summary>
    /// CallerFilePath fills in this source file's path at compile time, so the shipped files are
    /// found from the source tree rather than from the build output.
    /// </summary>
    private static string SourceDirectory([CallerFilePath] string path = "") => Path.GetDirectoryName(path)!;

    [Fact]
    public void ReadsALevelAsTheLevelPageDoes()
    {
        var config = JsonSerializer.Deserialize<DanceLevelConfig>("""
            {"levels":[{"number":2,"title":"热身","videoFile":"Dance/2.mp4","poseFile":"Dance/2.json","landmarks":["left_wrist"]}]}
            """)!;

        var level = Assert.Single(config.Levels);
        Assert.Equal((2, "热身", "Dance/2.mp4", "Dance/2.json"), (level.Number, level.Title, level.VideoFile, level.PoseFile));
        Assert.Equal(["left_wrist"], level.Landmarks);
    }

    [Theory]
    [InlineData("DanceLevelConfig.json")]
    [InlineData("KungFuLevelConfig.json")]
    [InlineData("WorkoutLevelConfig.json")]
    public void ShippedConfigsRead(string file)
    {
        var path = Path.Combine(SourceDirectory(), "..", "..", "DormeNex", "Resources", "Imported", "PreRecordedData", file);

        Assert.NotNull(JsonSerializer.Deserialize<DanceLevelConfig>(File.ReadAllText(path))?.Levels);
    }
}
