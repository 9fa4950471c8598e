/*
 * Plays audio files from the app's Resources/Imported/Audio folder through one MediaPlayer. Each
 * Play, Stop and Dispose bumps a request counter, so a slow file load that finishes after a newer
 * request is dropped instead of replacing the current source. A separate flag records whether
 * Pause or Resume last asked for playback while a load is pending.
 */
using System;
using System.IO;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Storage;

namespace DormeNex.Services;

/// <summary>
/// 音频播放服务，基于Windows Media Playback API
/// </summary>
public class AudioPlayerService : IDisposable
{
    private readonly MediaPlayer _player = new() { AutoPlay = false };
    private bool _disposed;
    private bool _shouldPlay;
    private int _requestVersion;

    public async void Play(string audioFileName, bool loop = false)
    {
        if (_disposed) return;
        var version = ++_requestVersion;
        _shouldPlay = true;
        var filePath = Path.Combine(
            AppContext.BaseDirectory,
            "Resources", "Imported", "Audio", audioFileName);

        if (!File.Exists(filePath)) return;
        try
        {
            var file = await StorageFile.GetFileFromPathAsync(filePath);
            // This version check is what discards stale loads. For example, Play("a") then
            // Play("b") produce versions 1 and 2, and if "a" resolves last it returns here.
            if (_disposed || version != _requestVersion) return;
            _player.IsLoopingEnabled = loop;
            _player.Source = MediaSource.CreateFromStorageFile(file);
            // A Pause that arrived during the await cleared the flag, so the new source is set but
            // left paused.
            if (_shouldPlay) _player.Play();
        }
        catch { }
    }

    public void Stop()
    {
        if (_disposed) return;
        _requestVersion++;
        _shouldPlay = false;
        _player.Pause();
        _player.IsLoopingEnabled = false;
        _player.Source = null;
    }

    public void Pause()
    {
        if (_disposed) return;
        _shouldPlay = false;
        _player.Pause();
    }

    public void Resume()
    {
        if (_disposed) return;
        _shouldPlay = true;
        _player.Play();
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        _requestVersion++;
        _player.Dispose();
    }
}
