/*
 * Runs one camera capture feeding a MediaPipe pose detector and fans the results out through
 * events. The constructor wires the camera's frame and error callbacks. InitializeAsync loads the
 * model, then RefreshCamerasAsync checks permission and picks a camera, and StartAsync resets
 * tracking state and starts capture. Every frame is forwarded as preview, but at most one frame
 * per interval goes through the detector, which raises the pose, tracking-lost and analyzed-frame
 * events. Most awaits are followed by a disposal check because Dispose can run while they are
 * pending.
 */
using DormeNex.Core.Models;
using DormeNex.Core.Storage;
using DormeNex.MediaPipe;
using DormeNex.MediaPipe.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DormeNex.Services;

/// <summary>
/// 共享的摄像头采集与 MediaPipe 全身姿态识别会话。
/// </summary>
public sealed class BodyTrackingSession : IDisposable
{
    private const string PreferredCameraKey = "preferredCameraDeviceId";
    /// <summary>
    /// Default gap between pose detections, also handed to the camera service as its frame
    /// interval.
    /// </summary>
    private static readonly TimeSpan DefaultFrameInterval = TimeSpan.FromMilliseconds(100);
    /// <summary>
    /// How long detections may keep failing after the last good pose before TrackingLost is raised.
    /// </summary>
    private static readonly TimeSpan TrackingLossTimeout = TimeSpan.FromSeconds(1.5);

    private readonly CameraService _cameraService;
    private readonly TimeSpan _frameInterval;
    private readonly BodyPoseDetector _poseDetector;
    private readonly DormeNexDbContext _dbContext;
    private readonly UserPreferenceRepository _preferences;
    /// <summary>
    /// Guards _isProcessingFrame and _lastFrameTime, so checking and claiming the single processing
    /// slot happens atomically across threads.
    /// </summary>
    private readonly object _frameLock = new();
    private bool _isProcessingFrame;
    /// <summary>
    /// Makes TrackingLost fire once per loss. It is cleared when a pose is detected again or when
    /// capture restarts.
    /// </summary>
    private bool _trackingLostRaised;
    private bool _isDisposed;
    private DateTime _lastFrameTime = DateTime.MinValue;
    /// <summary>
    /// MinValue means no pose has been seen since the last start, so the first failed detection
    /// raises TrackingLost without waiting for the timeout.
    /// </summary>
    private DateTime _lastPoseTime = DateTime.MinValue;

    /// <summary>
    /// 检测到新的可用骨骼点时引发。
    /// </summary>
    public event Action<BodyPoseResult> PoseChanged;

    /// <summary>
    /// 摄像头采集线程投递可用预览帧时引发，供页面 UI 调度器刷新实时画面。
    /// </summary>
    public event Action<byte[], int, int> PreviewFrameAvailable;

    /// <summary>
    /// 每次姿态处理结束后投递同一帧及识别结果（可能为空），供需要叠加姿态的页面使用，
    /// 避免为画面叠加重复读取摄像头。
    /// </summary>
    public event Action<byte[], int, int, BodyPoseResult> AnalyzedFrameAvailable;

    /// <summary>
    /// 当前摄像头帧内未检测到可用骨骼点并超过短暂容忍时间后引发一次。
    /// </summary>
    public event Action TrackingLost;

    /// <summary>
    /// 摄像头或姿态识别状态更新时引发。
    /// </summary>
    public event Action<string> StatusChanged;

    /// <summary>
    /// 可用摄像头设备列表。
    /// </summary>
    public IReadOnlyList<CameraDeviceInfo> AvailableCameras { get; private set; } = Array.Empty<CameraDeviceInfo>();

    /// <summary>
    /// 当前选定的摄像头，<see cref="StartAsync"/> 使用其 DeviceId 启动采集。
    /// </summary>
    public CameraDeviceInfo SelectedCamera { get; private set; }

    /// <summary>
    /// 最近一次检测结果。
    /// </summary>
    public BodyPoseResult CurrentPose { get; private set; }

    /// <summary>
    /// 摄像头是否正在采集。
    /// </summary>
    public bool IsRunning => _cameraService.IsCapturing;

    /// <summary>
    /// 姿态模型和摄像头均已就绪。
    /// </summary>
    public bool IsReady => _poseDetector.IsInitialized && SelectedCamera != null;

    /// <summary>
    /// 初始化会话资源。
    /// </summary>
    /// <param name="smoothLandmarks">是否启用 MediaPipe 骨骼点时序平滑。</param>
    /// <param name="frameInterval">姿态处理帧间隔，为空时使用 100ms。</param>
    /// <param name="resourceRoot">
    /// MediaPipe Tasks 资源根（程序集目录之下的相对路径），为空时由检测器决定。
    /// </param>
    public BodyTrackingSession(string resourceRoot = null,
        bool smoothLandmarks = true, TimeSpan? frameInterval = null)
    {
        _cameraService = new CameraService();
        _poseDetector = new BodyPoseDetector(resourceRoot, smoothLandmarks);
        _dbContext = DormeNexDbContext.CreateDefault();
        _preferences = new UserPreferenceRepository(_dbContext);
        _frameInterval = frameInterval ?? DefaultFrameInterval;
        _cameraService.SetFrameInterval(_frameInterval);
        _cameraService.OnFrameReceived += ProcessFrame;
        _cameraService.OnError += HandleCameraError;
    }

    /// <summary>
    /// 初始化姿态识别模型并刷新摄像头列表。
    /// </summary>
    public async Task<bool> InitializeAsync()
    {
        ThrowIfDisposed();
        try
        {
            if (!_poseDetector.IsInitialized)
            {
                StatusChanged?.Invoke("正在加载 MediaPipe 全身姿态模型...");
                await _poseDetector.InitializeAsync();
                // If the session was disposed during model loading, the call ends here instead of
                // going on to query cameras.
                if (_isDisposed) return false;
            }
        }
        catch (Exception exception)
        {
            StatusChanged?.Invoke($"姿态识别初始化失败：{exception.Message}");
            return false;
        }

        return await RefreshCamerasAsync();
    }

    /// <summary>
    /// 重新读取可用摄像头列表，并保留仍然存在的用户偏好；无记录时优先选择外接摄像头。
    /// </summary>
    public async Task<bool> RefreshCamerasAsync()
    {
        ThrowIfDisposed();
        try
        {
            if (!await _cameraService.CheckPermissionAsync())
            {
                AvailableCameras = Array.Empty<CameraDeviceInfo>();
                SelectedCamera = null;
                StatusChanged?.Invoke("请在 Windows 设置中允许桌面应用访问摄像头。");
                return false;
            }
        }
        catch (Exception exception)
        {
            AvailableCameras = Array.Empty<CameraDeviceInfo>();
            SelectedCamera = null;
            StatusChanged?.Invoke($"检查摄像头权限失败：{exception.Message}");
            return false;
        }
        if (_isDisposed) return false;

        string preferredId;
        try
        {
            AvailableCameras = await _cameraService.EnumerateCamerasAsync();
            if (_isDisposed) return false;
            // A stored ID whose device is no longer listed matches nothing, so selection falls
            // through to the next choice.
            preferredId = await _preferences.GetAsync(PreferredCameraKey);
            if (_isDisposed) return false;
            // 依次选择用户偏好、外接摄像头、列表首项
            SelectedCamera = AvailableCameras.FirstOrDefault(camera => camera.DeviceId == preferredId)
                ?? AvailableCameras.FirstOrDefault(camera => camera.IsExternal)
                ?? AvailableCameras.FirstOrDefault();
            StatusChanged?.Invoke(SelectedCamera == null
                ? "未检测到可用摄像头。"
                : $"已选择摄像头：{SelectedCamera.DisplayName}");
            return SelectedCamera != null;
        }
        catch (Exception exception)
        {
            if (_isDisposed) return false;
            AvailableCameras = Array.Empty<CameraDeviceInfo>();
            SelectedCamera = null;
            StatusChanged?.Invoke($"读取摄像头列表失败：{exception.Message}");
            return false;
        }
    }

    /// <summary>
    /// 保存用户选择的摄像头；如果当前正在识别，会重新启动采集。
    /// </summary>
    public async Task SelectCameraAsync(CameraDeviceInfo camera)
    {
        ThrowIfDisposed();
        // Cameras not in the current list are ignored silently. The match is by DeviceId only.
        if (!AvailableCameras.Any(candidate => candidate.DeviceId == camera.DeviceId)) return;

        // Capture is stopped before switching and restarted afterwards only if it was running, so
        // an idle session stays idle.
        var wasRunning = IsRunning;
        if (wasRunning)
        {
            await StopAsync();
            if (_isDisposed) return;
        }

        SelectedCamera = camera;
        // Persisting the ID makes RefreshCamerasAsync prefer this camera on later refreshes.
        await _preferences.SetAsync(PreferredCameraKey, camera.DeviceId);
        if (_isDisposed) return;
        StatusChanged?.Invoke($"已选择摄像头：{camera.DisplayName}");
        if (wasRunning) await StartAsync();
    }

    /// <summary>
    /// 开始摄像头采集与全身姿态识别。
    /// </summary>
    public async Task<bool> StartAsync()
    {
        ThrowIfDisposed();
        // When the model or camera is not ready, full initialization runs first, and a failure
        // there returns false without starting capture.
        if (!IsReady && !await InitializeAsync()) return false;
        if (_isDisposed) return false;

        // Resetting the pose and timing state lets the first frame after a start be processed at
        // once, because MinValue is older than any interval, and it restarts loss tracking.
        CurrentPose = null;
        _lastFrameTime = DateTime.MinValue;
        _lastPoseTime = DateTime.MinValue;
        _trackingLostRaised = false;
        var started = await _cameraService.StartCaptureAsync(SelectedCamera?.DeviceId);
        if (_isDisposed) return false;
        StatusChanged?.Invoke(started ? "摄像头已启动，请确保全身进入画面。" : "无法启动摄像头姿态识别。");
        return started;
    }

    /// <summary>
    /// 停止摄像头采集。
    /// </summary>
    public async Task StopAsync()
    {
        if (_isDisposed) return;
        await _cameraService.StopCaptureAsync();
        CurrentPose = null;
    }

    private void ProcessFrame(byte[] rgbPixels, int width, int height)
    {
        if (_isDisposed) return;
        // 预览帧始终先于（限流后的）姿态处理投递，保证显示帧率独立于识别帧率
        PreviewFrameAvailable?.Invoke(rgbPixels, width, height);

        var now = DateTime.UtcNow;
        lock (_frameLock)
        {
            // Throttle example with a 100 ms interval: frames at 0, 40, 90 and 120 ms process only
            // 0 and 120 ms. Any frame is also skipped while another detection is still running.
            if (_isProcessingFrame || now - _lastFrameTime < _frameInterval) return;
            _isProcessingFrame = true;
            _lastFrameTime = now;
        }

        BodyPoseResult result = null;
        try
        {
            result = _poseDetector.DetectPose(rgbPixels, width, height);
            if (result != null)
            {
                CurrentPose = result;
                _lastPoseTime = now;
                _trackingLostRaised = false;
                PoseChanged?.Invoke(result);
            }
            else if (!_trackingLostRaised
                     && (_lastPoseTime == DateTime.MinValue || now - _lastPoseTime >= TrackingLossTimeout))
            {
                CurrentPose = null;
                _trackingLostRaised = true;
                TrackingLost?.Invoke();
            }
        }
        catch (Exception exception)
        {
            // Detector exceptions become status text, and later frames are still processed.
            StatusChanged?.Invoke($"姿态识别失败：{exception.Message}");
        }
        finally
        {
            // The analyzed frame is sent even when detection failed or threw, carrying a null
            // result. The nested finally releases the processing slot even if a handler of that
            // event throws.
            try { AnalyzedFrameAvailable?.Invoke(rgbPixels, width, height, result); }
            finally { lock (_frameLock) _isProcessingFrame = false; }
        }
    }

    private void HandleCameraError(string message) => StatusChanged?.Invoke(message);

    private void ThrowIfDisposed() => ObjectDisposedException.ThrowIf(_isDisposed, this);

    /// <inheritdoc/>
    public void Dispose()
    {
        if (_isDisposed) return;
        _isDisposed = true;
        _cameraService.OnFrameReceived -= ProcessFrame;
        _cameraService.OnError -= HandleCameraError;
        _cameraService.Dispose();
        // The detector and database context are disposed on a background task, so Dispose returns
        // without waiting for them.
        _ = Task.Run(() =>
        {
            _poseDetector.Dispose();
            _dbContext.Dispose();
        });
    }
}
