/*
 * Drives the neck-posture monitoring screen. It folds camera permission, the camera list and
 * detector readiness into flags that gate starting, starts and stops capture together with the
 * monitoring service, and turns the service's snapshots and reminder events into displayed state,
 * audio cues and a toast. Frames go from the camera service to the frame processor, whose
 * observations reach both this view model, for the ratio text, and the monitoring service, which
 * reports snapshots and reminders back. Every handler in this class posts its work to the
 * dispatcher captured at construction, so all property changes happen on that thread. Computed
 * properties have no backing fields, so each setter lists the computed properties that read it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DormeNex.Core.Models;
using DormeNex.Core.Monitoring;
using DormeNex.MediaPipe;
using DormeNex.MediaPipe.Models;
using DormeNex.Services;

namespace DormeNex.Views.Monitoring;

public partial class MonitoringViewModel : ObservableObject, IDisposable
{
    private readonly CervicalMonitoringService _monitoringService;
    private readonly CameraService _cameraService;
    private readonly FrameProcessor _frameProcessor;
    private readonly AudioPlayerService _audioPlayer;
    private readonly NotificationService _notificationService;
    /// <summary>
    /// Taken from the constructing thread. GetForCurrentThread returns null on a thread without a
    /// dispatcher queue, so this view model must be built on a UI thread or its handlers have
    /// nowhere to post.
    /// </summary>
    private readonly DispatcherQueue _dispatcher;
    /// <summary>
    /// Records which clip this view model started. Moderate never restarts over a playing clip,
    /// Severe replaces anything that is not already Severe, and None means there is nothing to
    /// stop.
    /// </summary>
    private AudioCue _currentAudioCue = AudioCue.None;

    private bool _isMonitoring;
    private CervicalPostureState _currentState;
    private double _totalDuration;
    private double _lookingUpDuration;
    private double _lookingStraightDuration;
    private double _lookingDownLessTenPercentDuration;
    private double _lookingDownSlightlyDuration;
    private double _cervicalSpineEmergencyDuration;
    private bool _hasCameraPermission;
    private bool _isCameraAvailable;
    private string _statusMessage = string.Empty;
    private string? _cameraErrorMessage;
    private bool _isDetectionReady;
    private string? _detectionErrorMessage;
    private string? _runtimeMonitoringMessage;
    private List<CameraDeviceInfo> _availableCameras = [];
    private CameraDeviceInfo? _selectedCamera;
    /// <summary>
    /// The latest finite ratios from the frame processor. They are null before any observation,
    /// after a reset or after a non-finite reading, and then show as "--".
    /// </summary>
    private float? _horizontalRatio;
    private float? _verticalRatio;

    /// <summary>
    /// Joins the camera's frames to the frame processor, its observations to this view model and
    /// to the monitoring service, and the service's snapshots and reminders back to this view
    /// model; events are handled on the dispatcher of the thread that creates it.
    /// </summary>
    public MonitoringViewModel(
        CervicalMonitoringService monitoringService,
        CameraService cameraService,
        FrameProcessor frameProcessor,
        AudioPlayerService audioPlayer,
        NotificationService notificationService)
    {
        _monitoringService = monitoringService;
        _cameraService = cameraService;
        _frameProcessor = frameProcessor;
        _audioPlayer = audioPlayer;
        _notificationService = notificationService;
        _dispatcher = DispatcherQueue.GetForCurrentThread();

        // The processor raises OnHeadObservation to two subscribers: this view model and the
        // monitoring service. This view model only queues a UI update, so the service's handling
        // is not delayed by the UI.
        _cameraService.OnFrameReceived += _frameProcessor.ProcessFrame;
        _cameraService.OnError += OnCameraError;
        _frameProcessor.OnHeadObservation += OnHeadObservation;
        _frameProcessor.OnHeadObservation += _monitoringService.HandleObservation;
        _monitoringService.OnSnapshotUpdated += OnSnapshotUpdated;
        _monitoringService.OnReminderTriggered += OnReminderTriggered;
    }

    public bool IsMonitoring
    {
        get => _isMonitoring;
        set
        {
            // SetProperty returns false when the value is unchanged. Dependent properties are
            // therefore re-announced only on a real change.
            if (SetProperty(ref _isMonitoring, value))
            {
                Notify(
                    nameof(ToggleMonitoringLabel),
                    nameof(HeroTitle),
                    nameof(HeroDescription),
                    nameof(ShowGuideCard),
                    nameof(ShowMetricsCard),
                    nameof(CanToggleMonitoring),
                    nameof(IllustrationMessage),
                    nameof(ShowIllustrationArrow),
                    nameof(MonitoringIssueMessage),
                    nameof(ShowMonitoringIssue));
            }
        }
    }

    public CervicalPostureState CurrentState
    {
        get => _currentState;
        set
        {
            if (SetProperty(ref _currentState, value))
            {
                Notify(
                    nameof(CurrentStateTitle),
                    nameof(CurrentStateHint),
                    nameof(CurrentStateGlyph),
                    nameof(CurrentPostureAssetName),
                    nameof(HeroDescription),
                    nameof(IllustrationMessage),
                    nameof(ShowIllustrationArrow),
                    nameof(MonitoringIssueMessage),
                    nameof(ShowMonitoringIssue));
            }
        }
    }

    public double TotalDuration
    {
        get => _totalDuration;
        set => SetProperty(ref _totalDuration, value);
    }

    public double LookingUpDuration
    {
        get => _lookingUpDuration;
        set => SetProperty(ref _lookingUpDuration, value);
    }

    public double LookingStraightDuration
    {
        get => _lookingStraightDuration;
        set => SetProperty(ref _lookingStraightDuration, value);
    }

    public double LookingDownLessTenPercentDuration
    {
        get => _lookingDownLessTenPercentDuration;
        set => SetProperty(ref _lookingDownLessTenPercentDuration, value);
    }

    public double LookingDownSlightlyDuration
    {
        get => _lookingDownSlightlyDuration;
        set => SetProperty(ref _lookingDownSlightlyDuration, value);
    }

    public double CervicalSpineEmergencyDuration
    {
        get => _cervicalSpineEmergencyDuration;
        set => SetProperty(ref _cervicalSpineEmergencyDuration, value);
    }

    public bool HasCameraPermission
    {
        get => _hasCameraPermission;
        set
        {
            if (SetProperty(ref _hasCameraPermission, value))
            {
                Notify(
                    nameof(RequiresCameraPermission),
                    nameof(PermissionMessage),
                    nameof(PermissionActionTitle),
                    nameof(CanStartMonitoring),
                    nameof(CanToggleMonitoring),
                    nameof(CameraIssueMessage),
                    nameof(ShowPermissionCard),
                    nameof(ShowMonitoringContent),
                    nameof(HeroDescription));
            }
        }
    }

    public bool IsCameraAvailable
    {
        get => _isCameraAvailable;
        set
        {
            if (SetProperty(ref _isCameraAvailable, value))
            {
                Notify(
                    nameof(CameraIssueMessage),
                    nameof(ShowCameraIssue),
                    nameof(CanStartMonitoring),
                    nameof(CanToggleMonitoring),
                    nameof(HeroDescription));
            }
        }
    }

    public string StatusMessage
    {
        get => _statusMessage;
        set => SetProperty(ref _statusMessage, value);
    }

    public string? CameraErrorMessage
    {
        get => _cameraErrorMessage;
        set
        {
            if (SetProperty(ref _cameraErrorMessage, value))
            {
                Notify(
                    nameof(CameraIssueMessage),
                    nameof(ShowCameraIssue),
                    nameof(HeroDescription),
                    nameof(PermissionMessage),
                    nameof(PermissionActionTitle));
            }
        }
    }

    public bool IsDetectionReady
    {
        get => _isDetectionReady;
        set
        {
            if (SetProperty(ref _isDetectionReady, value))
            {
                Notify(
                    nameof(CameraIssueMessage),
                    nameof(ShowCameraIssue),
                    nameof(CanStartMonitoring),
                    nameof(CanToggleMonitoring),
                    nameof(HeroDescription));
            }
        }
    }

    public string? DetectionErrorMessage
    {
        get => _detectionErrorMessage;
        set
        {
            if (SetProperty(ref _detectionErrorMessage, value))
            {
                Notify(
                    nameof(CameraIssueMessage),
                    nameof(ShowCameraIssue),
                    nameof(CanStartMonitoring),
                    nameof(CanToggleMonitoring),
                    nameof(HeroDescription));
            }
        }
    }

    public string? RuntimeMonitoringMessage
    {
        get => _runtimeMonitoringMessage;
        set
        {
            if (SetProperty(ref _runtimeMonitoringMessage, value))
            {
                Notify(nameof(MonitoringIssueMessage), nameof(ShowMonitoringIssue), nameof(IllustrationMessage));
            }
        }
    }

    public List<CameraDeviceInfo> AvailableCameras
    {
        get => _availableCameras;
        set
        {
            if (SetProperty(ref _availableCameras, value))
            {
                Notify(nameof(CurrentCameraName), nameof(CanStartMonitoring), nameof(CanToggleMonitoring));
            }
        }
    }

    public CameraDeviceInfo? SelectedCamera
    {
        get => _selectedCamera;
        set
        {
            if (SetProperty(ref _selectedCamera, value))
            {
                Notify(nameof(CurrentCameraName), nameof(CanStartMonitoring), nameof(CanToggleMonitoring));
                OnSelectedCameraChanged(value);
            }
        }
    }

    public string ToggleMonitoringLabel => IsMonitoring ? "停止监测" : "开始监测";
    public bool RequiresCameraPermission => !HasCameraPermission;
    public bool ShowPermissionCard => RequiresCameraPermission;
    public bool ShowMonitoringContent => !ShowPermissionCard;
    /// <summary>
    /// Camera presence is covered by SelectedCamera. For example, with permission granted and a
    /// camera selected but the detector failed to initialise, this is false and the toggle is
    /// disabled.
    /// </summary>
    public bool CanStartMonitoring => HasCameraPermission && SelectedCamera is not null && IsDetectionReady;
    /// <summary>
    /// Stopping stays possible while running even if permission or the camera has since been lost.
    /// </summary>
    public bool CanToggleMonitoring => IsMonitoring || CanStartMonitoring;
    public bool ShowGuideCard => !IsMonitoring;
    public bool ShowMetricsCard => IsMonitoring;
    /// <summary>
    /// F3 gives three decimals. For example, 0.12345f shows as "0.123".
    /// </summary>
    public string HorizontalRatioText => _horizontalRatio.HasValue ? _horizontalRatio.Value.ToString("F3") : "--";
    public string VerticalRatioText => _verticalRatio.HasValue ? _verticalRatio.Value.ToString("F3") : "--";
    public bool ShowCameraIssue => !string.IsNullOrWhiteSpace(CameraIssueMessage);
    public bool ShowMonitoringIssue => IsMonitoring && !string.IsNullOrWhiteSpace(MonitoringIssueMessage);
    /// <summary>
    /// The "denied" wording is used only when CameraErrorMessage contains the permission keyword. A
    /// null, blank or other error gives the general request to allow camera access.
    /// </summary>
    public string PermissionMessage =>
        string.IsNullOrWhiteSpace(CameraErrorMessage) ||
                !CameraErrorMessage.Contains("权限", StringComparison.OrdinalIgnoreCase)
            ? "该功能需要使用相机识别姿态，请在 Windows 设置中允许桌面应用访问相机。"
            : "相机权限已被拒绝，请前往系统“设置-隐私-相机”重新开启。";

    /// <summary>
    /// Follows the same keyword test as PermissionMessage, so the button title and the message
    /// always change together.
    /// </summary>
    public string PermissionActionTitle =>
        string.IsNullOrWhiteSpace(CameraErrorMessage) ||
        !CameraErrorMessage.Contains("权限", StringComparison.OrdinalIgnoreCase)
            ? "打开相机设置"
            : "前往设置";

    public string CurrentCameraName => SelectedCamera?.DisplayName ?? "未选择摄像头";
    public string CurrentStateTitle => CurrentState.DisplayName();
    public string CurrentStateGlyph => CurrentState.Glyph();
    public string CurrentStateHint => CurrentState.Hint() ?? string.Empty;
    public string CurrentPostureAssetName => CurrentState.AssetName();
    public string HeroTitle => IsMonitoring ? "颈椎姿态识别中" : "颈椎健康监测";
    public string IllustrationMessage
    {
        get
        {
            if (!IsMonitoring)
            {
                return "点击下方「开始监测」按钮\n即可开始实时监测颈椎姿态";
            }

            // A runtime hint replaces the default text only while monitoring. When not monitoring,
            // the start instruction always wins.
            return string.IsNullOrWhiteSpace(RuntimeMonitoringMessage)
                ? "正在根据你的姿态实时更新长颈鹿示意图"
                : RuntimeMonitoringMessage!;
        }
    }
    public bool ShowIllustrationArrow => !IsMonitoring;
    /// <summary>
    /// Checks in order: missing permission, then any camera issue, then the fixed description.
    /// UpdateStatusMessage uses the same order before its monitoring-specific cases.
    /// </summary>
    public string HeroDescription
    {
        get
        {
            if (ShowPermissionCard)
            {
                return PermissionMessage;
            }

            if (ShowCameraIssue)
            {
                return CameraIssueMessage!;
            }

            return "通过相机实时分析颈椎姿态、提醒异常并记录统计。";
        }
    }
    /// <summary>
    /// Checks in order: no permission, then the camera error text, then the detector error (only
    /// while the detector is not ready), then whether any camera exists. It returns null only when
    /// all checks pass. Because the first check covers missing permission, ShowCameraIssue is also
    /// true whenever permission is missing.
    /// </summary>
    public string? CameraIssueMessage
    {
        get
        {
            if (!HasCameraPermission)
            {
                return "相机权限已被拒绝，请前往系统“设置-隐私-相机”重新开启。";
            }
            if (!string.IsNullOrWhiteSpace(CameraErrorMessage))
            {
                return CameraErrorMessage;
            }
            if (!IsDetectionReady && !string.IsNullOrWhiteSpace(DetectionErrorMessage))
            {
                return DetectionErrorMessage;
            }
            // _isCameraAvailable starts false, so "no camera" shows until RefreshCameraStateAsync
            // has enumerated devices.
            return IsCameraAvailable ? null : "未检测到摄像头";
        }
    }
    public string? MonitoringIssueMessage
    {
        get
        {
            if (!IsMonitoring)
            {
                return null;
            }

            // Only the no-head state produces a monitoring issue. Every other posture state
            // returns null, which hides the issue banner.
            return CurrentState == CervicalPostureState.NoHeadDetected
                ? "未检测到头部，请调整坐姿、距离或光线。"
                : null;
        }
    }

    /// <summary>
    /// The detector is checked before the camera refresh, so a detector error is already set when
    /// the refresh computes CameraIssueMessage and the status text. The state is then reset to
    /// no-head and its hint is shown before the first snapshot arrives.
    /// </summary>
    public async Task InitializeAsync()
    {
        await EnsureDetectionReadyAsync();
        await RefreshCameraStateAsync();
        ResetLiveMetrics();
        ResetPoseMetrics();
        CurrentState = CervicalPostureState.NoHeadDetected;
        RuntimeMonitoringMessage = CurrentState.Hint();
        UpdateStatusMessage();
    }

    /// <summary>
    /// The toolkit generates a ToggleMonitoringCommand property from this method for the view to
    /// bind. While monitoring it stops; otherwise it tries to start.
    /// </summary>
    [RelayCommand]
    private async Task ToggleMonitoringAsync()
    {
        if (IsMonitoring)
        {
            await StopMonitoringAsync();
            return;
        }

        await StartMonitoringAsync();
    }

    [RelayCommand]
    private async Task RefreshCamerasAsync() => await RefreshCameraStateAsync();

    [RelayCommand]
    private async Task HandlePermissionActionAsync()
    {
        try
        {
            // LaunchUriAsync returns false when nothing handled the URI. That case and a thrown
            // exception both leave an error message instead of failing silently.
            if (!await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-webcam")))
            {
                CameraErrorMessage = "无法打开系统相机设置，请手动前往“设置 > 隐私和安全性 > 相机”开启权限。";
                UpdateStatusMessage();
            }
        }
        catch (Exception ex)
        {
            CameraErrorMessage = "无法打开系统相机设置：" + ex.Message;
            UpdateStatusMessage();
        }
    }

    /// <summary>
    /// Readiness is re-checked before each start, because permission, devices or the detector may
    /// have changed since initialisation. Metrics, audio and state are reset before capture begins,
    /// so the first snapshot of a new session starts from zero.
    /// </summary>
    private async Task StartMonitoringAsync()
    {
        if (!await EnsureCameraReadyAsync())
        {
            return;
        }

        CameraErrorMessage = null;
        RuntimeMonitoringMessage = null;
        StopCurrentAudio();
        ResetLiveMetrics();
        ResetPoseMetrics();
        CurrentState = CervicalPostureState.NoHeadDetected;

        // If capture fails to start, IsMonitoring stays false and the monitoring service is never
        // started, so the two stay in step.
        if (!await _cameraService.StartCaptureAsync(SelectedCamera?.DeviceId))
        {
            UpdateStatusMessage();
            return;
        }

        // The service is started only after capture succeeds. The view model never has a running
        // service without a running camera.
        _monitoringService.Start();
        IsMonitoring = true;
        UpdateStatusMessage();
    }

    private async Task StopMonitoringAsync()
    {
        // A second stop, or a stop while idle, does nothing. This lets PrepareToNavigateFromAsync
        // and the toggle share the method.
        if (!IsMonitoring)
        {
            return;
        }

        // The service stops before capture is awaited. The running flag, hint and any playing cue
        // are cleared only after the camera has stopped.
        _monitoringService.Stop();
        await _cameraService.StopCaptureAsync();

        IsMonitoring = false;
        RuntimeMonitoringMessage = null;
        StopCurrentAudio();
        UpdateStatusMessage();
    }

    /// <summary>
    /// Stops a running session before the page is left, so the camera and audio are not left
    /// running.
    /// </summary>
    public Task PrepareToNavigateFromAsync() =>
        IsMonitoring ? StopMonitoringAsync() : Task.CompletedTask;

    private async Task<bool> EnsureCameraReadyAsync()
    {
        // When the detector is not ready the camera refresh is skipped, and the status shows the
        // detector error instead.
        if (!await EnsureDetectionReadyAsync())
        {
            UpdateStatusMessage();
            return false;
        }
        // Refreshes permission and devices so CanStartMonitoring reflects the current system
        // state, not the state at initialisation.
        await RefreshCameraStateAsync();
        if (!CanStartMonitoring)
        {
            return false;
        }

        return true;
    }

    private async Task RefreshCameraStateAsync()
    {
        // Without permission, every device value is cleared. The camera error is also cleared so
        // the permission text, not an older error, decides what is shown.
        HasCameraPermission = await _cameraService.CheckPermissionAsync();
        if (!HasCameraPermission)
        {
            AvailableCameras = [];
            SelectedCamera = null;
            IsCameraAvailable = false;
            CameraErrorMessage = null;
            RuntimeMonitoringMessage = null;
            UpdateStatusMessage();
            return;
        }

        try
        {
            var cameras = await _cameraService.EnumerateCamerasAsync();
            // Captured before SelectedCamera is reassigned below, so the earlier choice can be
            // found again in the new list.
            var previousSelectionId = SelectedCamera?.DeviceId;

            AvailableCameras = cameras;
            IsCameraAvailable = cameras.Count > 0;
            // Prefers the same device id, then the first external camera, then the first camera.
            // For example, with a stored id that is no longer listed and the list [built-in,
            // external], the external camera is chosen; with an empty list the selection becomes
            // null.
            SelectedCamera = cameras.FirstOrDefault(camera => camera.DeviceId == previousSelectionId)
                             ?? cameras.FirstOrDefault(camera => camera.IsExternal)
                             ?? cameras.FirstOrDefault();

            // A valid selection clears any leftover camera error even when the selection did not
            // change, because the setter's own clearing runs only on a change.
            if (SelectedCamera is not null)
            {
                CameraErrorMessage = null;
            }
        }
        catch (Exception ex)
        {
            // An enumeration failure is treated like having no cameras, and the exception text is
            // kept for display.
            AvailableCameras = [];
            SelectedCamera = null;
            IsCameraAvailable = false;
            CameraErrorMessage = "读取摄像头列表失败：" + ex.Message;
        }

        // Resets the runtime hint from the current state, so a stale reminder message does not
        // survive a refresh.
        RuntimeMonitoringMessage = CurrentState.Hint();
        UpdateStatusMessage();
    }

    private async Task<bool> EnsureDetectionReadyAsync()
    {
        if (await _frameProcessor.EnsureInitializedAsync())
        {
            IsDetectionReady = true;
            DetectionErrorMessage = null;
            return true;
        }

        IsDetectionReady = false;
        // Falls back to a generic message when the processor gives no usable error text, so
        // ShowCameraIssue still turns on.
        DetectionErrorMessage = string.IsNullOrWhiteSpace(_frameProcessor.InitializationErrorMessage)
            ? "姿态识别模块初始化失败。"
            : _frameProcessor.InitializationErrorMessage;
        return false;
    }

    private void OnCameraError(string message)
    {
        // Camera errors can arrive off the UI thread, so all state changes run on the dispatcher.
        _dispatcher.TryEnqueue(async () =>
        {
            RuntimeMonitoringMessage = null;

            // Matched case-insensitively against the English or Chinese permission keyword. A
            // match is treated as a permission loss and clears the device list and selection.
            if (message.Contains("permission", StringComparison.OrdinalIgnoreCase)
                || message.Contains("权限", StringComparison.OrdinalIgnoreCase))
            {
                HasCameraPermission = false;
                AvailableCameras = [];
                SelectedCamera = null;
                IsCameraAvailable = false;
            }
            else if (message.Contains("未找到可用的视频帧源", StringComparison.OrdinalIgnoreCase))
            {
                // The no-frame-source message only marks the camera as unavailable. Permission and
                // the current selection are kept.
                IsCameraAvailable = false;
            }
            // Set after the selection is cleared, which clears the error text.
            CameraErrorMessage = message;

            // Does the same work as StopMonitoringAsync, done here directly so capture is released
            // on the dispatcher right after the error.
            if (IsMonitoring)
            {
                _monitoringService.Stop();
                await _cameraService.StopCaptureAsync();
                IsMonitoring = false;
                StopCurrentAudio();
            }

            UpdateStatusMessage();
        });
    }

    private void OnSnapshotUpdated(CervicalMonitoringSnapshot snapshot)
    {
        // Copies every duration and the state from the snapshot in one dispatcher pass, then
        // derives the hint from the new state.
        _dispatcher.TryEnqueue(() =>
        {
            CurrentState = snapshot.State;
            TotalDuration = snapshot.TotalDuration;
            LookingUpDuration = snapshot.LookingUpDuration;
            LookingStraightDuration = snapshot.LookingStraightDuration;
            LookingDownLessTenPercentDuration = snapshot.LookingDownLessTenPercentDuration;
            LookingDownSlightlyDuration = snapshot.LookingDownSlightlyDuration;
            CervicalSpineEmergencyDuration = snapshot.CervicalSpineEmergencyDuration;
            RuntimeMonitoringMessage = snapshot.State.Hint();
            // Ends any cue as soon as the posture stops alerting or the head is lost. A reminder
            // sound does not outlast the condition that caused it.
            if (snapshot.State == CervicalPostureState.NoHeadDetected || !snapshot.State.IsAlerting())
            {
                StopCurrentAudio();
            }
            UpdateStatusMessage();
        });
    }

    private void OnHeadObservation(CervicalMonitoringObservation observation)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // Both ratios must be finite to be kept. For example, a NaN vertical ratio clears both
            // ratios, and both labels show "--".
            if (float.IsFinite(observation.HorizontalRatio) && float.IsFinite(observation.VerticalRatio))
            {
                _horizontalRatio = observation.HorizontalRatio;
                _verticalRatio = observation.VerticalRatio;
            }
            else
            {
                _horizontalRatio = null;
                _verticalRatio = null;
            }

            // The ratio fields are set directly, not through properties, so their display text has
            // to be announced by hand.
            Notify(nameof(HorizontalRatioText), nameof(VerticalRatioText));
        });
    }

    private void OnReminderTriggered(CervicalReminderEvent evt)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // Any event other than Severe gets the milder message but plays no sound unless it is
            // Moderate.
            RuntimeMonitoringMessage = evt == CervicalReminderEvent.Severe
                ? "请迅速抬头，避免颈椎受压"
                : "保持警觉，注意改善姿态";

            // For the sequence Moderate, Moderate, Severe, Severe: the first clip plays once, the
            // first Severe stops it and plays the second clip with one toast, and the last Severe
            // does nothing.
            switch (evt)
            {
                case CervicalReminderEvent.Moderate:
                    if (_currentAudioCue == AudioCue.None)
                    {
                        _audioPlayer.Play("voice1.mp3");
                        _currentAudioCue = AudioCue.Moderate;
                    }
                    break;
                case CervicalReminderEvent.Severe:
                    if (_currentAudioCue != AudioCue.Severe)
                    {
                        StopCurrentAudio();
                        _audioPlayer.Play("voice2.mp3");
                        _currentAudioCue = AudioCue.Severe;
                        // RuntimeMonitoringMessage was set to the severe text just above, so the
                        // toast repeats what the screen shows.
                        _notificationService.ShowToast("DormeNex posture alert", RuntimeMonitoringMessage!);
                    }
                    break;
            }

            UpdateStatusMessage();
        });
    }

    /// <summary>
    /// Clears the durations shown before the first snapshot of a session; each one is set through
    /// its property so bindings update.
    /// </summary>
    private void ResetLiveMetrics()
    {
        TotalDuration = 0;
        LookingUpDuration = 0;
        LookingStraightDuration = 0;
        LookingDownLessTenPercentDuration = 0;
        LookingDownSlightlyDuration = 0;
        CervicalSpineEmergencyDuration = 0;
    }

    /// <summary>
    /// Also used at initialisation and at each start, so ratios from an earlier session are never
    /// shown.
    /// </summary>
    private void ResetPoseMetrics()
    {
        _horizontalRatio = null;
        _verticalRatio = null;
        Notify(nameof(HorizontalRatioText), nameof(VerticalRatioText));
    }

    private void StopCurrentAudio()
    {
        // The player is stopped only when this view model started a clip. Repeated calls from
        // snapshots are therefore cheap and cause no side effects.
        if (_currentAudioCue == AudioCue.None)
        {
            return;
        }

        _audioPlayer.Stop();
        _currentAudioCue = AudioCue.None;
    }

    private enum AudioCue
    {
        None,
        Moderate,
        Severe
    }

    /// <summary>
    /// StatusMessage is a stored value, not a computed one, so every path that changes its inputs
    /// must call this afterwards.
    /// </summary>
    private void UpdateStatusMessage()
    {
        if (ShowPermissionCard)
        {
            StatusMessage = PermissionMessage;
            return;
        }

        if (ShowCameraIssue)
        {
            StatusMessage = CameraIssueMessage!;
            return;
        }

        if (!IsMonitoring)
        {
            StatusMessage = "已获授权，可开始监测。";
            return;
        }

        // While monitoring, the only distinct status is the no-head case. All other states report
        // that monitoring is in progress.
        StatusMessage = CurrentState == CervicalPostureState.NoHeadDetected ? "未检测到头部，请调整坐姿、距离或光线。" : "监测进行中";
    }

    /// <summary>
    /// Raises one change notification per name. This is how setters announce the computed
    /// properties that depend on them.
    /// </summary>
    private void Notify(params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            OnPropertyChanged(propertyName);
        }
    }

    private void OnSelectedCameraChanged(CameraDeviceInfo? value)
    {
        // Choosing another camera drops the previous device's error text, so the status is
        // recomputed from the remaining checks.
        CameraErrorMessage = null;
        OnPropertyChanged(nameof(CurrentCameraName));
        UpdateStatusMessage();
    }

    /// <summary>
    /// Unlike StopMonitoringAsync, this does nothing to the runtime hint or the status text. It
    /// always stops audio, even when not monitoring.
    /// </summary>
    public async Task ShutdownAsync()
    {
        if (IsMonitoring)
        {
            _monitoringService.Stop();
            await _cameraService.StopCaptureAsync();
            IsMonitoring = false;
        }
        StopCurrentAudio();
    }

    /// <summary>
    /// Undoes the constructor's joins and releases the camera, the detector and the player this
    /// view model was given.
    /// </summary>
    public void Dispose()
    {
        _cameraService.OnFrameReceived -= _frameProcessor.ProcessFrame;
        _cameraService.OnError -= OnCameraError;
        _frameProcessor.OnHeadObservation -= OnHeadObservation;
        _frameProcessor.OnHeadObservation -= _monitoringService.HandleObservation;
        _monitoringService.OnSnapshotUpdated -= OnSnapshotUpdated;
        _monitoringService.OnReminderTriggered -= OnReminderTriggered;
        _cameraService.Dispose();
        _frameProcessor.Dispose();
        _audioPlayer.Dispose();
    }
}
