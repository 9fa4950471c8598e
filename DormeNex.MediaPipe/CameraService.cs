/*
 * Opens a Windows video capture device through MediaCapture, reads its frames as BGRA8 through a
 * frame reader, and publishes delivered frames as packed RGB byte arrays with their width and
 * height. StartCaptureAsync first tears down any previous session, then initializes the device,
 * picks a preview or record source, tries to set a preferred format and starts the reader. Each
 * failure on that path raises OnError and stops again. The frame callback is throttled by a
 * minimum interval that it shares with SetFrameInterval under one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Graphics.Imaging;
using Windows.Media.Capture;
using Windows.Media.Capture.Frames;
using Windows.Media.MediaProperties;
using DormeNex.MediaPipe.Models;

namespace DormeNex.MediaPipe;

public class CameraService : IDisposable
{
    /// <summary>
    /// Guards _frameInterval and _lastDeliveredFrameTime, which SetFrameInterval writes and the
    /// frame callback reads and updates from another thread.
    /// </summary>
    private readonly object _frameIntervalGate = new();
    private MediaCapture? _mediaCapture;
    private MediaFrameReader? _frameReader;
    private string? _currentDeviceId;
    /// <summary>
    /// MinValue lets the first frame through the throttle right away.
    /// </summary>
    private DateTime _lastDeliveredFrameTime = DateTime.MinValue;
    private TimeSpan _frameInterval = TimeSpan.Zero;

    /// <summary>
    /// Arguments are the RGB bytes, width and height; the array holds width*height*3 bytes.
    /// </summary>
    public event Action<byte[], int, int>? OnFrameReceived;
    public event Action<string>? OnError;

    /// <summary>
    /// Becomes true as soon as the reader is created, before StartAsync has reported success.
    /// </summary>
    public bool IsCapturing => _frameReader is not null;

    public void SetFrameInterval(TimeSpan interval)
    {
        if (interval < TimeSpan.Zero)
            throw new ArgumentOutOfRangeException(nameof(interval));

        lock (_frameIntervalGate)
        {
            _frameInterval = interval;
            // Resetting the reference time lets the next frame pass at once instead of waiting out
            // the old interval.
            _lastDeliveredFrameTime = DateTime.MinValue;
        }
    }

    public async Task<List<CameraDeviceInfo>> EnumerateCamerasAsync()
    {
        var devices = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
        return devices.Select(d => new CameraDeviceInfo(
            d.Id,
            d.Name,
            IsExternal: d.EnclosureLocation?.Panel is null or Windows.Devices.Enumeration.Panel.Unknown
        )).ToList();
    }

    public async Task<bool> CheckPermissionAsync()
    {
        try
        {
            // 快速探测：枚举摄像头设备，若返回结果则平台已注册摄像头（无需实际权限申请）
            // 真正的权限检查在 StartCaptureAsync 中由 MediaCapture 初始化触发
            var devices = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
            // True only when at least one device is listed, which does not prove access is
            // granted.
            return devices.Count > 0;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    public async Task<bool> StartCaptureAsync(string? deviceId = null)
    {
        // Stopping first means a repeated call releases the earlier capture and reader before
        // replacing them.
        await StopCaptureAsync();
        _mediaCapture = new MediaCapture();
        var settings = new MediaCaptureInitializationSettings
        {
            StreamingCaptureMode = StreamingCaptureMode.Video,
            MemoryPreference = MediaCaptureMemoryPreference.Cpu
        };
        // Without an id the system's default camera is used.
        if (deviceId is not null)
            settings.VideoDeviceId = deviceId;

        try
        {
            await _mediaCapture.InitializeAsync(settings);
            // Stores the requested id, so it stays null when the default camera was used.
            _currentDeviceId = deviceId;
        }
        catch (UnauthorizedAccessException)
        {
            OnError?.Invoke("相机权限已被拒绝");
            await StopCaptureAsync();
            return false;
        }
        catch (Exception ex)
        {
            OnError?.Invoke($"摄像头初始化失败：{ex.Message}");
            await StopCaptureAsync();
            return false;
        }

        // When both kinds exist, the first one in the dictionary's order wins.
        var frameSource = _mediaCapture.FrameSources.Values.FirstOrDefault(s =>
            s.Info.MediaStreamType == MediaStreamType.VideoPreview ||
            s.Info.MediaStreamType == MediaStreamType.VideoRecord);

        if (frameSource is null)
        {
            OnError?.Invoke("未找到可用的视频帧源");
            await StopCaptureAsync();
            return false;
        }

        await TrySelectResponsiveFormatAsync(frameSource);

        _frameReader = await _mediaCapture.CreateFrameReaderAsync(frameSource, MediaEncodingSubtypes.Bgra8);
        _frameReader.FrameArrived += OnFrameArrived;
        // A camera that is busy or gone reports it here, and then no frame would ever arrive.
        var status = await _frameReader.StartAsync();
        if (status != MediaFrameReaderStartStatus.Success)
        {
            OnError?.Invoke($"摄像头启动失败：{status}");
            await StopCaptureAsync();
            return false;
        }
        return true;
    }

    private static async Task TrySelectResponsiveFormatAsync(MediaFrameSource frameSource)
    {
        // Ranks formats by four keys in turn: at least 24 fps, at least 640x360, area closest to
        // 640x480, fps closest to 30. For example, 30 fps 640x480 beats 30 fps 1920x1080 (area
        // gaps of 0 and 1766400), and any format of 24 fps or more beats 15 fps 640x480.
        var preferred = frameSource.SupportedFormats
            .Where(format => format.VideoFormat is not null)
            .Select(format => new
            {
                Format = format,
                Width = (double)format.VideoFormat!.Width,
                Height = (double)format.VideoFormat.Height,
                FramesPerSecond = format.FrameRate.Denominator == 0
                    ? 0
                    : (double)format.FrameRate.Numerator / format.FrameRate.Denominator
            })
            .OrderBy(candidate => candidate.FramesPerSecond >= 24 ? 0 : 1)
            .ThenBy(candidate => candidate.Width >= 640 && candidate.Height >= 360 ? 0 : 1)
            .ThenBy(candidate => Math.Abs((candidate.Width * candidate.Height) - (640 * 480)))
            .ThenBy(candidate => Math.Abs(candidate.FramesPerSecond - 30))
            .Select(candidate => candidate.Format)
            .FirstOrDefault();

        if (preferred is null)
            return;

        try
        {
            await frameSource.SetFormatAsync(preferred);
        }
        catch
        {
            // 不支持显式格式选择时保留驱动默认格式，避免误伤兼容摄像头。
        }
    }

    private void OnFrameArrived(MediaFrameReader sender, MediaFrameArrivedEventArgs args)
    {
        // Throttled frames are dropped before any copy is made.
        if (!ShouldDeliverFrame())
            return;

        // Takes only the newest frame, and the reference can be null.
        using var frameReference = sender.TryAcquireLatestFrame();
        var videoFrame = frameReference?.VideoMediaFrame;
        if (videoFrame?.SoftwareBitmap is null) return;

        var bitmap = videoFrame.SoftwareBitmap;
        // The reader is created for Bgra8, but the bitmap is converted if it arrives in another
        // format so the byte layout below always holds; the converted copy is this frame's own.
        using var converted = bitmap.BitmapPixelFormat != BitmapPixelFormat.Bgra8
            ? SoftwareBitmap.Convert(bitmap, BitmapPixelFormat.Bgra8) : null;
        bitmap = converted ?? bitmap;

        int width = bitmap.PixelWidth;
        int height = bitmap.PixelHeight;

        var buffer = new byte[width * height * 4];
        bitmap.CopyToBuffer(buffer.AsBuffer());

        var rgb = new byte[width * height * 3];
        // For example, BGRA bytes 10,20,30,255 become RGB 30,20,10, and alpha is dropped.
        for (int i = 0, j = 0; i < buffer.Length; i += 4, j += 3)
        {
            rgb[j] = buffer[i + 2];     // R (BGRA index 2)
            rgb[j + 1] = buffer[i + 1]; // G (BGRA index 1)
            rgb[j + 2] = buffer[i];     // B (BGRA index 0)
        }

        // Raised on the reader's callback thread with a new array for each frame.
        OnFrameReceived?.Invoke(rgb, width, height);
    }

    private bool ShouldDeliverFrame()
    {
        lock (_frameIntervalGate)
        {
            var now = DateTime.UtcNow;
            // With an interval of 100 ms, a frame 40 ms after the last delivery is dropped, while
            // one at 120 ms passes and becomes the new reference.
            if (now - _lastDeliveredFrameTime < _frameInterval)
                return false;

            _lastDeliveredFrameTime = now;
            return true;
        }
    }

    public async Task StopCaptureAsync()
    {
        // Fields are cleared before any await, so IsCapturing turns false at once and a second
        // call finds nothing to stop.
        var reader = _frameReader;
        var capture = _mediaCapture;

        _frameReader = null;
        _mediaCapture = null;
        _currentDeviceId = null;

        if (reader is not null)
        {
            // Unhooking first keeps frames from reaching the handler during shutdown.
            reader.FrameArrived -= OnFrameArrived;

            try
            {
                await reader.StopAsync();
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                // The reader is disposed even when stopping throws.
                reader.Dispose();
            }
        }

        // The capture goes last because the reader was created from it.
        capture?.Dispose();
    }

    public void Dispose()
    {
        // Stopping runs on the thread pool without being awaited, so capture may still be running
        // when Dispose returns.
        Task.Run(StopCaptureAsync);
    }
}
