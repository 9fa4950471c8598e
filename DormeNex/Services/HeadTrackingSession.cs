/*
 * Wraps a camera and a pose-detecting frame processor into a head-direction tracker that samples
 * ten times a second. Camera frames go through HandleFrame, which republishes each one as a
 * preview and then feeds it to FrameProcessor. The processor's head observations come back to
 * HandleObservation, which maps them to a HeadDirection and raises the session's events.
 * StartAsync runs InitializeAsync itself when the session is not ready, and the chosen camera is
 * stored as a user preference in a database context the session creates and owns. Every await is
 * followed by a disposed check, so a pending call that outlives Dispose returns false or exits
 * without raising events.
 */
using DormeNex.Core.Models;
using DormeNex.Core.Storage;
using DormeNex.Core.Training;
using DormeNex.MediaPipe;
using DormeNex.MediaPipe.Models;
using System.Linq;

namespace DormeNex.Services;

public sealed class HeadTrackingSession : IDisposable
{
    /// <summary>
    /// Preference key for the chosen camera's device id; InitializeAsync reads it and
    /// SelectCameraAsync writes it.
    /// </summary>
    private const string PreferredCameraKey = "preferredCameraDeviceId";
    private const int TrackingSamplesPerSecond = 10;
    /// <summary>
    /// 1 / 10 gives 100 ms, and the constructor applies the same interval to both the camera and
    /// the frame processor.
    /// </summary>
    private static readonly TimeSpan TrackingFrameInterval =
        TimeSpan.FromSeconds(1d / TrackingSamplesPerSecond);

    private readonly CameraService _cameraService;
    private readonly FrameProcessor _frameProcessor;
    private readonly DormeNexDbContext _dbContext;
    private readonly UserPreferenceRepository _preferences;
    /// <summary>
    /// Passed to HeadDirectionMapper.Map for every tracked observation; it defaults to the mapper's
    /// own constant.
    /// </summary>
    private readonly float _upActivationThreshold;
    private bool _isDisposed;
    /// <summary>
    /// True once an observation with a head arrives, and false again after a NoHeadDetected one;
    /// StartAsync clears it.
    /// </summary>
    private bool _hasTracking;
    private bool _trackingLostNotified;

    public event Action<HeadDirection>? DirectionChanged;
    public event Action<HeadDirection, DateTime>? DirectionSampled;
    public event Action<byte[], int, int>? PreviewFrameAvailable;
    public event Action<string>? StatusChanged;
    public event Action? TrackingLost;
    public event Action? TrackingRestored;

    public IReadOnlyList<CameraDeviceInfo> AvailableCameras { get; private set; } = [];
    public CameraDeviceInfo? SelectedCamera { get; private set; }
    public HeadDirection CurrentDirection { get; private set; } = HeadDirection.None;
    public bool IsRunning => _cameraService.IsCapturing;
    /// <summary>
    /// StartAsync checks this to skip re-initialising; it needs both a ready processor and a
    /// selected camera.
    /// </summary>
    public bool IsReady => _frameProcessor.IsReady && SelectedCamera is not null;

    public HeadTrackingSession(string? mediaPipeResourceRoot, float upActivationThreshold = HeadDirectionMapper.DirectionActivationThreshold)
    {
        _upActivationThreshold = upActivationThreshold;
        _cameraService = new CameraService();
        _frameProcessor = new FrameProcessor(new BodyPoseDetector(mediaPipeResourceRoot, false));
        _cameraService.SetFrameInterval(TrackingFrameInterval);
        _frameProcessor.SetFrameInterval(TrackingFrameInterval);
        _dbContext = DormeNexDbContext.CreateDefault();
        _preferences = new UserPreferenceRepository(_dbContext);
        // These handlers are detached in Dispose before the camera and processor are disposed.
        _cameraService.OnFrameReceived += HandleFrame;
        _cameraService.OnError += HandleCameraError;
        _frameProcessor.OnHeadObservation += HandleObservation;
    }

    public async Task<bool> InitializeAsync()
    {
        ThrowIfDisposed();
        // On failure the camera is never touched, and the status shows the processor's message or
        // a fallback text.
        if (!await _frameProcessor.EnsureInitializedAsync())
        {
            StatusChanged?.Invoke(_frameProcessor.InitializationErrorMessage ?? "姿态识别模块初始化失败。");
            return false;
        }

        if (_isDisposed)
        {
            return false;
        }

        // When permission is refused, the list and selection are cleared, so IsReady stays false.
        if (!await _cameraService.CheckPermissionAsync())
        {
            StatusChanged?.Invoke("请在 Windows 设置中允许桌面应用访问摄像头。");
            AvailableCameras = [];
            SelectedCamera = null;
            return false;
        }

        if (_isDisposed)
        {
            return false;
        }

        try
        {
            AvailableCameras = await _cameraService.EnumerateCamerasAsync();
            if (_isDisposed)
            {
                return false;
            }
            var preferredId = await _preferences.GetAsync(PreferredCameraKey);
            if (_isDisposed)
            {
                return false;
            }
            // Falls back from the stored camera to the first external one, then to the first
            // listed. For example, if the stored id is missing and the list is internal then
            // external, the external camera wins. An empty list gives null and a false result.
            SelectedCamera = AvailableCameras.FirstOrDefault(camera => camera.DeviceId == preferredId)
                ?? AvailableCameras.FirstOrDefault(camera => camera.IsExternal)
                ?? AvailableCameras.FirstOrDefault();
            StatusChanged?.Invoke(SelectedCamera is null ? "未检测到可用摄像头。" : "已选择摄像头：" + SelectedCamera.DisplayName);
            return SelectedCamera is not null;
        }
        catch (Exception ex)
        {
            // Any failure while listing cameras or reading the preference clears both properties.
            // After Dispose no event is raised.
            if (_isDisposed)
            {
                return false;
            }
            AvailableCameras = [];
            SelectedCamera = null;
            StatusChanged?.Invoke("读取摄像头列表失败：" + ex.Message);
            return false;
        }
    }

    public async Task SelectCameraAsync(CameraDeviceInfo camera)
    {
        ThrowIfDisposed();
        // Matches by DeviceId, so a camera not in the current list is ignored. A different
        // instance with a known id is accepted and stored as given.
        if (!AvailableCameras.Any(candidate => candidate.DeviceId == camera.DeviceId))
        {
            return;
        }

        // Capture is stopped before the switch and restarted afterwards only if it was running. If
        // SetAsync throws, SelectedCamera has already changed and capture stays stopped.
        var wasRunning = IsRunning;
        if (wasRunning)
        {
            await StopAsync();
            if (_isDisposed)
            {
                return;
            }
        }

        SelectedCamera = camera;
        await _preferences.SetAsync(PreferredCameraKey, camera.DeviceId);
        if (_isDisposed)
        {
            return;
        }
        StatusChanged?.Invoke("已选择摄像头：" + camera.DisplayName);

        if (wasRunning)
        {
            await StartAsync();
        }
    }

    public async Task<bool> StartAsync()
    {
        ThrowIfDisposed();
        // Initialises only when not ready; a failed InitializeAsync ends the start with false.
        if (!IsReady && !await InitializeAsync())
        {
            return false;
        }

        if (_isDisposed)
        {
            return false;
        }

        // Tracking state is reset before capture so the first lost frame raises TrackingLost again
        // and listeners start from None.
        CurrentDirection = HeadDirection.None;
        _hasTracking = false;
        _trackingLostNotified = false;
        DirectionChanged?.Invoke(CurrentDirection);
        var started = await _cameraService.StartCaptureAsync(SelectedCamera?.DeviceId);
        if (_isDisposed)
        {
            return false;
        }
        StatusChanged?.Invoke(started ? "摄像头识别已启动。" : "无法启动摄像头识别。");
        return started;
    }

    public async Task StopAsync()
    {
        // Unlike the other public methods, this returns quietly after Dispose instead of throwing.
        if (_isDisposed)
        {
            return;
        }
        await _cameraService.StopCaptureAsync();
        // Raises DirectionChanged with None even if the direction was already None, which
        // SetDirection would suppress.
        CurrentDirection = HeadDirection.None;
        DirectionChanged?.Invoke(CurrentDirection);
    }

    private void HandleObservation(CervicalMonitoringObservation observation)
    {
        if (_isDisposed)
        {
            return;
        }

        // A NoHeadDetected state means no pose was found; TrackingLost fires once per loss, and
        // direction falls back to None.
        if (observation.State == CervicalPostureState.NoHeadDetected)
        {
            _hasTracking = false;
            if (!_trackingLostNotified)
            {
                _trackingLostNotified = true;
                TrackingLost?.Invoke();
            }
            SetDirection(HeadDirection.None);
            return;
        }

        // The first head seen after a start or a loss raises TrackingRestored and re-arms the
        // one-shot TrackingLost.
        if (!_hasTracking)
        {
            _hasTracking = true;
            _trackingLostNotified = false;
            TrackingRestored?.Invoke();
        }

        // DirectionSampled fires for every tracked sample, even an unchanged one. DirectionChanged
        // and StatusChanged fire only on a change, through SetDirection.
        var nextDirection = HeadDirectionMapper.Map(observation.Yaw, observation.Pitch, _upActivationThreshold);
        DirectionSampled?.Invoke(nextDirection, observation.Timestamp);
        SetDirection(nextDirection);
    }

    private void HandleFrame(byte[] rgbPixels, int width, int height)
    {
        if (_isDisposed)
        {
            return;
        }

        // Subscribers get the preview before detection runs, and both receive the same pixel
        // buffer.
        PreviewFrameAvailable?.Invoke(rgbPixels, width, height);
        _frameProcessor.ProcessFrame(rgbPixels, width, height);
    }

    private void SetDirection(HeadDirection nextDirection)
    {
        // Repeated directions are dropped. A change to None shows a centred message, and other
        // directions use DirectionText.
        if (nextDirection == CurrentDirection)
        {
            return;
        }
        CurrentDirection = nextDirection;
        DirectionChanged?.Invoke(nextDirection);
        StatusChanged?.Invoke(nextDirection == HeadDirection.None ? "头部已回到中间位置。" : DirectionText(nextDirection));
    }

    private void HandleCameraError(string message) => StatusChanged?.Invoke(message);

    /// <summary>
    /// The default arm covers None and any other value.
    /// </summary>
    public static string DirectionText(HeadDirection direction) => direction switch
    {
        HeadDirection.Up => "检测到抬头",
        HeadDirection.Down => "检测到低头",
        HeadDirection.Left => "检测到向左转头",
        HeadDirection.Right => "检测到向右转头",
        _ => "保持头部居中",
    };

    private void ThrowIfDisposed() => ObjectDisposedException.ThrowIf(_isDisposed, this);

    /// <summary>
    /// A second call does nothing. Handlers are detached before the services they listen to are
    /// disposed, and the database context made in the constructor is disposed last.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _cameraService.OnFrameReceived -= HandleFrame;
        _cameraService.OnError -= HandleCameraError;
        _frameProcessor.OnHeadObservation -= HandleObservation;
        _cameraService.Dispose();
        _frameProcessor.Dispose();
        _dbContext.Dispose();
    }
}
