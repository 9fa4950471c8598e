/*
 * Stores user-made training levels on disk, one folder per level holding a copied video and its
 * pose data as JSON, plus a shared levels.json index listing every level. Each public method reads
 * the whole index through ReadAllAsync, changes the list in memory and writes the whole list back
 * through WriteAllAsync. A missing or unparsable index reads as an empty list.
 */
using DormeNex.Core.Models;
using DormeNex.Models;
using System.Text.Json;

namespace DormeNex.Services;

public sealed class CustomTrainingLevelRepository
{
    private readonly string _rootDirectory;
    private readonly string _metadataPath;
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true
    };

    /// <summary>
    /// With no root given, levels live in a CustomTrainingLevels folder under the app's local data
    /// folder, and the index sits at the top of that folder.
    /// </summary>
    public CustomTrainingLevelRepository(string? rootDirectory = null)
    {
        _rootDirectory = rootDirectory
            ?? Path.Combine(Windows.Storage.ApplicationData.Current.LocalFolder.Path, "CustomTrainingLevels");
        _metadataPath = Path.Combine(_rootDirectory, "levels.json");
    }

    /// <summary>
    /// Kind matches without regard to case, and the newest levels by CreatedAt come first.
    /// </summary>
    public async Task<IReadOnlyList<CustomTrainingLevel>> ListAsync(string kind)
    {
        var levels = await ReadAllAsync();
        return [.. levels
            .Where(level => string.Equals(level.Kind, kind, StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(level => level.CreatedAt)];
    }

    /// <summary>
    /// The video and pose files are written before the index entry, so a copy or write failure
    /// throws before the level is listed.
    /// </summary>
    public async Task<CustomTrainingLevel> AddAsync(
        string kind,
        string title,
        string sourceVideoPath,
        VideoPoseData poseData,
        IReadOnlyList<string> landmarks)
    {
        Directory.CreateDirectory(_rootDirectory);
        // The "N" format gives 32 hex digits with no hyphens, which serves as both the level id
        // and its folder name.
        var id = Guid.NewGuid().ToString("N");
        var directory = Path.Combine(_rootDirectory, id);
        Directory.CreateDirectory(directory);

        // A source of clip.mp4 becomes video.mp4 in the new folder, and a source with no extension
        // becomes just video.
        var extension = Path.GetExtension(sourceVideoPath);
        var videoPath = Path.Combine(directory, $"video{extension}");
        var posePath = Path.Combine(directory, "pose.json");
        File.Copy(sourceVideoPath, videoPath, overwrite: false);
        await File.WriteAllTextAsync(posePath, JsonSerializer.Serialize(poseData, JsonOptions));

        var level = new CustomTrainingLevel(id, kind, title, videoPath, posePath, landmarks, DateTime.UtcNow);
        var levels = (await ReadAllAsync()).ToList();
        levels.Add(level);
        await WriteAllAsync(levels);
        return level;
    }

    /// <summary>
    /// An unknown id returns without touching the index or any files. A known level is dropped from
    /// the index before its folder is removed.
    /// </summary>
    public async Task DeleteAsync(string id)
    {
        var levels = (await ReadAllAsync()).ToList();
        var level = levels.FirstOrDefault(item => item.Id == id);
        if (level is null)
            return;

        levels.Remove(level);
        await WriteAllAsync(levels);

        // The level's folder is taken from its stored video path.
        var directory = Path.GetDirectoryName(level.VideoPath);
        if (!string.IsNullOrWhiteSpace(directory) && Directory.Exists(directory))
        {
            var fullDirectory = Path.GetFullPath(directory);
            var rootDirectory = Path.GetFullPath(_rootDirectory);
            // The folder is deleted only when its full path lies strictly below the root folder.
            // Comparing against the root plus a separator keeps a sibling such as
            // CustomTrainingLevels2, or the root itself, from matching.
            if (fullDirectory.StartsWith($"{rootDirectory}{Path.DirectorySeparatorChar}", StringComparison.OrdinalIgnoreCase))
                Directory.Delete(fullDirectory, recursive: true);
        }
    }

    private async Task<IReadOnlyList<CustomTrainingLevel>> ReadAllAsync()
    {
        if (!File.Exists(_metadataPath))
            return [];

        try
        {
            var json = await File.ReadAllTextAsync(_metadataPath);
            // A JSON null document also yields an empty list. Only JsonException is caught, so I/O
            // errors still reach the caller.
            return JsonSerializer.Deserialize<List<CustomTrainingLevel>>(json) ?? [];
        }
        catch (JsonException)
        {
            return [];
        }
    }

    private async Task WriteAllAsync(IReadOnlyList<CustomTrainingLevel> levels)
    {
        Directory.CreateDirectory(_rootDirectory);
        await File.WriteAllTextAsync(_metadataPath, JsonSerializer.Serialize(levels, JsonOptions));
    }
}
