/*
 * Runs a camera-controlled marathon runner game. Body-tracking frames arrive off the UI thread and
 * are marshalled to the dispatcher, where they are mirrored if requested and classified into body
 * actions. Those actions reach the run engine as queued or held inputs. A 60 Hz dispatcher timer
 * advances the engine with a clamped delta, refreshes the HUD and pushes each snapshot to a
 * WebView2-hosted 3D scene through script calls. Runs can start only after the scene reports ready
 * with a matching protocol version. Each scene reset issues a new session id, and interaction
 * messages carrying an older id are ignored. _isDisposed, set once in DisposePage, is checked
 * after each await so late callbacks do nothing.
 */
using System.Diagnostics;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Web.WebView2.Core;
using SkiaSharp;
using SkiaSharp.Views.Windows;
using DormeNex.Core.Models;
using DormeNex.Core.Storage;
using DormeNex.Core.Training;
using DormeNex.Services;
using DormeNex.Views.Training;

namespace DormeNex.Views.Games.MarathonRunner;

public sealed partial class MarathonRunnerPage : Page, IAsyncNavigationCleanup
{
    /// <summary>
    /// Assigned in InitializeDisplay, which the constructor calls. The null-forgiving initializer
    /// only satisfies nullable analysis until then.
    /// </summary>
    private GameDisplayController _display = null!;

    /// <summary>
    /// Builds the display controller with ArrangeDisplay as its layout callback. It also re-sends
    /// the web display metrics whenever the header panel changes size.
    /// </summary>
    private void InitializeDisplay()
    {
        _display = new GameDisplayController(this, GameViewingPosture.Standing, ArrangeDisplay);
        HeaderPanel.SizeChanged += (_, _) => ApplyWebDisplay();
    }

    /// <summary>
    /// Sizes the header, pose preview and setup card from the current metrics, then forwards the
    /// same metrics to the web scene. Example: ActualWidth 1600, Gap 20, padding 16, ButtonHeight
    /// 48 and Body 20 give a button column of max(104, 134) = 134 and a stats width of 1600 - 40 -
    /// 32 - 32 - 268 = 1228.
    /// </summary>
    private void ArrangeDisplay(GameDisplayMetrics metrics)
    {
        HeaderPanel.Margin = new(metrics.Gap, metrics.Gap, metrics.Gap, 0);
        HeaderPanel.Padding = new(metrics.Compact ? 12 : 16);
        PreviewDock.Margin = new(metrics.Gap);
        PoseCanvas.Width = PreviewDock.Width = metrics.PreviewWidth;
        // Keeps the pose canvas at a 4:3 aspect ratio.
        PoseCanvas.Height = metrics.PreviewWidth * 0.75;
        // The column must fit either two buttons with an 8 px gap between them or about five and a
        // half body-size characters plus padding, whichever is wider.
        var buttonColumnWidth = Math.Max(metrics.ButtonHeight * 2 + 8, metrics.Body * 5.5 + 24);
        TitleColumn.Width = new(buttonColumnWidth);
        ControlsColumn.Width = TitleColumn.Width;
        RunStatusColumn.Width = new(1, GridUnitType.Star);
        // The lower bound of 1 keeps the viewbox limit positive when the page is narrower than the
        // fixed columns, for example before the first layout, when ActualWidth is 0.
        var availableStatsWidth = Math.Max(1,
            ActualWidth - 2*metrics.Gap - 2*HeaderPanel.Padding.Left - 32 - 2*buttonColumnWidth);
        StatsViewbox.MaxWidth = ActionViewbox.MaxWidth = availableStatsWidth;
        // Each HUD line is forced onto a single line so that the surrounding viewbox scales the
        // text down rather than wrapping it.
        foreach (var text in new[]{
            DistanceText,
            SpeedText,
            ScoreText,
            ClearedText,
            ActionText,
            ChallengeText,
            DetectionStatusText})
        {
            text.MaxLines = 1; text.TextWrapping = TextWrapping.NoWrap;
        }
        ReturnSlot.MinHeight = metrics.ButtonHeight;
        // Lines the return button up with the header's inner padding edge.
        GameReturnButton.Margin = new(metrics.Gap + HeaderPanel.Padding.Left,
            metrics.Gap + HeaderPanel.Padding.Top, 0, 0);
        ExtraStats.Visibility = Visibility.Visible;
        // Caps the setup card at 1000 px wide and fits it inside the page minus the gaps on both
        // sides. Math.Max(1, ...) avoids negative sizes while the page is still unmeasured.
        SetupCard.Width = Math.Max(1, Math.Min(1000, ActualWidth - 2*metrics.Gap));
        SetupCard.MaxHeight = Math.Max(1, ActualHeight - 2*metrics.Gap);
        SetupCard.Margin = new(metrics.Gap); ApplyWebDisplay();
    }

    /// <summary>
    /// Sets the scene's CSS variables through the dormeNexWindowsDisplay hook injected in
    /// InitializeGameSceneAsync. The optional call `?.(...)` does nothing when the page has no hook
    /// yet. Calls made before CoreWebView2 exists return early, which is why
    /// InitializeGameSceneAsync calls this again once the scene reports ready. Because the method
    /// is async void, exceptions are caught here rather than propagated.
    /// </summary>
    private async void ApplyWebDisplay()
    {
        if (_isDisposed || GameScene.CoreWebView2 is null) return;
        var metrics = _display.Metrics;
        var json = JsonSerializer.Serialize(new
        {
            body = metrics.Body, gap = metrics.Gap, mapWidth = metrics.PreviewWidth, compact = metrics.Compact
        });
        try { _ = await GameScene.ExecuteScriptAsync(
            $"window.dormeNexWindowsDisplay?.({json})"); }
        catch (Exception ex)
        {
            // The WebView is closed during disposal, so errors are logged only while the page is
            // still alive.
            if (!_isDisposed) CrashLog.Write("Marathon.Display", ex);
        }
    }

    /// <summary>
    /// Tracking analyses a frame roughly every 33 ms, about 30 per second.
    /// </summary>
    private readonly BodyTrackingSession _bodyTracking = new(
        frameInterval: TimeSpan.FromMilliseconds(33));
    private readonly MarathonBodyPoseActionClassifier _classifier = new();
    private MarathonRunEngine _engine = new(course: MarathonCourse.Shenzhen);
    private readonly MarathonLocomotionEstimator _locomotion = new();
    /// <summary>
    /// Cooldown that ApplyPoseFrame consults before each triggered action, each new crouch and each
    /// new turn. The same 0.6 s window therefore gates all three kinds of pose input.
    /// </summary>
    private readonly MarathonBodyPoseActionCooldown _poseActionCooldown =
        new(TimeSpan.FromSeconds(0.6));
    private readonly AudioPlayerService _audioPlayer = new();
    private readonly Stopwatch _clock = new();
    private readonly object _previewGate = new();
    private const string BodyControlMirrorPreferenceKey =
        "marathonRunnerBodyControlMirrored";
    /// <summary>
    /// Must match the protocolVersion in the scene's ready message. It is also sent back in every
    /// reset command.
    /// </summary>
    private const int MarathonSceneProtocolVersion = 2;
    /// <summary>
    /// Completed by the first accepted ready message, faulted by ShowSceneFailure and cancelled by
    /// DisposePage. RunContinuationsAsynchronously stops the awaiting initialization from running
    /// inline inside the message handler that completes it.
    /// </summary>
    private readonly TaskCompletionSource<bool> _sceneReadyCompletion =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// Tail of the chain of scene resets. Each new reset awaits it, so resets run one after another
    /// and never overlap.
    /// </summary>
    private Task _sceneResetTask = Task.CompletedTask;
    /// <summary>
    /// Regenerated on every reset. Interaction messages that carry any other id are dropped.
    /// </summary>
    private string _sceneSessionId = Guid.NewGuid().ToString("N");
    /// <summary>
    /// Set when the scene reports rescueEnd. A failed run, unlike a completed one, shows the
    /// game-over panel only once this is true.
    /// </summary>
    private bool _rescueComplete;
    /// <summary>
    /// Stopwatch time in seconds of the last frame that reached ApplyPoseFrame. A value of 0 means
    /// no such frame since the run started, and it disables the stale-pose check in OnGameTick.
    /// </summary>
    private double _lastReliablePoseTime;
    private readonly DormeNexDbContext _dbContext;
    private readonly UserPreferenceRepository _preferences;
    /// <summary>
    /// Tail of the chain of mirror-preference writes; PrepareToNavigateFromAsync awaits it.
    /// </summary>
    private Task _preferenceWriteTask = Task.CompletedTask;
    private readonly DispatcherTimer _gameTimer;

    private BodyPoseResult? _latestPose;
    private SKBitmap? _previewBitmap;
    /// <summary>
    /// The turn the player is currently holding by pose. It is compared each frame so that a held
    /// turn is submitted only once.
    /// </summary>
    private MarathonRunnerAction? _heldPoseTurnAction;
    /// <summary>
    /// Set when ConsumeHeldTurnIfQueued registers the held turn. This stops ApplyHeldInputs from
    /// asserting the same turn again on every tick.
    /// </summary>
    private MarathonRunnerAction? _consumedPoseTurnAction;
    private bool _isPoseCrouchHeld;
    private bool _isPopulatingCameras;
    private bool _hasStarted;
    private bool _manuallyPaused;
    private bool _sceneReady;
    /// <summary>
    /// Prevents overlapping sync scripts. A tick that arrives while a sync is pending skips its own
    /// sync.
    /// </summary>
    private bool _sceneSyncInFlight;
    private bool _sceneResetInFlight;
    /// <summary>
    /// Sequence number placed in each sync payload; it restarts at 0 with each new session.
    /// </summary>
    private long _sceneSequence;
    private bool _gameOverPresented;
    private bool _isDisposed;

    /// <summary>
    /// Tracking events are subscribed here and unsubscribed in DisposePage. The 1/60 s timer is
    /// created stopped and first starts in StartRunAsync.
    /// </summary>
    public MarathonRunnerPage()
    {
        InitializeComponent();
        InitializeDisplay();
        _dbContext = DormeNexDbContext.CreateDefault();
        _preferences = new UserPreferenceRepository(_dbContext);
        _bodyTracking.AnalyzedFrameAvailable += OnAnalyzedFrameAvailable;
        _bodyTracking.TrackingLost += OnTrackingLost;
        _bodyTracking.StatusChanged += OnTrackingStatusChanged;
        _gameTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1.0/60) };
        _gameTimer.Tick += OnGameTick;
    }

    /// <summary>
    /// Starts camera enumeration, scene setup and the mirror-preference load concurrently. The
    /// camera task is awaited a second time only to read its result, which has already completed
    /// after WhenAll. A failure in any of the three tasks lands in the catch, which disables camera
    /// start.
    /// </summary>
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        try
        {
            var cameraRefreshTask = _bodyTracking.RefreshCamerasAsync();
            await Task.WhenAll(InitializeGameSceneAsync(), LoadBodyControlMirrorPreferenceAsync(),
                cameraRefreshTask);
            // The user may have navigated away while these awaits were pending.
            if (_isDisposed) return;
            var hasCamera = await cameraRefreshTask;
            PopulateCameraSelector();
            CameraStartButton.IsEnabled = hasCamera;
            if (hasCamera) SetupStatusText.Text = "可选择摄像头操控，启动时将加载姿态模型";
            UpdateHud();
        }
        catch (Exception)
        {
            if (!_isDisposed)
            {
                CameraStartButton.IsEnabled = false;
                SetupStatusText.Text = "跑道或摄像头初始化失败，请重新进入训练";
            }
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Page state is disposed first, then the display controller.
        DisposePage(); _display.Dispose(); base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Stops the timer, clock, audio and tracking, then waits for any queued mirror-preference
    /// writes to finish.
    /// </summary>
    public async Task PrepareToNavigateFromAsync()
    {
        _gameTimer.Stop(); _clock.Stop(); _audioPlayer.Stop(); await _bodyTracking.StopAsync();
        await _preferenceWriteTask;
    }

    private async Task LoadBodyControlMirrorPreferenceAsync()
    {
        try
        {
            var storedValue = await _preferences.GetAsync(BodyControlMirrorPreferenceKey);
            if (_isDisposed) return;
            // A missing or unparsable value counts as mirrored. For example, null gives true,
            // "False" gives false and "abc" gives true.
            MirrorToggle.IsChecked = !bool.TryParse(storedValue, out var parsedValue) || parsedValue;
        }
        catch (Exception)
        {
            // A failed read also falls back to mirrored.
            if (!_isDisposed) MirrorToggle.IsChecked = true;
        }
    }

    /// <summary>
    /// The flag makes OnSetupCameraSelectionChanged ignore the selection change raised by setting
    /// SelectedItem here. Without it, a programmatic refresh would start another camera switch.
    /// </summary>
    private void PopulateCameraSelector()
    {
        _isPopulatingCameras = true;
        SetupCameraSelector.ItemsSource = _bodyTracking.AvailableCameras;
        SetupCameraSelector.SelectedItem = _bodyTracking.SelectedCamera;
        _isPopulatingCameras = false;
    }

    private async void OnSetupCameraSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Ignores programmatic refreshes and items that are not cameras.
        if (_isPopulatingCameras || SetupCameraSelector.SelectedItem is not
            MediaPipe.Models.CameraDeviceInfo camera)
            return;
        try
        {
            await _bodyTracking.SelectCameraAsync(camera);
            if (_isDisposed) return;
            // Refreshes the list so the selector shows the camera the tracking session actually
            // selected.
            PopulateCameraSelector(); CameraStartButton.IsEnabled = true;
        }
        catch (Exception ex)
        {
            if (!_isDisposed)
            {
                // The start button is re-enabled even after a failed switch, so the user can
                // retry.
                CameraStartButton.IsEnabled = true;
                SetupStatusText.Text = $"切换摄像头失败：{ex.Message}";
            }
        }
    }

    private async void OnStartCamera(object sender, RoutedEventArgs e)
    {
        // Starting needs a ready scene with no reset pending. The button stays disabled until
        // tracking either fails to start or throws.
        if (!_sceneReady || _sceneResetInFlight || _isDisposed) return;
        CameraStartButton.IsEnabled = false;
        SetupStatusText.Text = "正在初始化摄像头与 MediaPipe 姿态模型...";
        try
        {
            var started = await _bodyTracking.StartAsync();
            if (_isDisposed) return;
            PopulateCameraSelector();
            // When tracking does not start, the setup panel stays visible and only the button is
            // re-enabled.
            if (!started) { CameraStartButton.IsEnabled = true; return; }
            await StartRunAsync();
        }
        catch (Exception ex)
        {
            if (!_isDisposed)
            {
                CameraStartButton.IsEnabled = true;
                SetupStatusText.Text = $"摄像头操控启动失败：{ex.Message}";
            }
        }
    }

    /// <summary>
    /// Replaces the engine with a fresh course and clears the classifier, locomotion, cooldown and
    /// held inputs before showing the in-game controls. The new engine is immediately paused for
    /// tracking loss, so the run begins only after HandlePoseOnUiThread sees calibrated, confirmed
    /// standing.
    /// </summary>
    private async Task StartRunAsync()
    {
        _engine = new MarathonRunEngine(course: MarathonCourse.Shenzhen);
        _rescueComplete = false;
        _lastReliablePoseTime = 0;
        _classifier.Reset();
        _locomotion.Reset();
        _poseActionCooldown.Reset();
        _latestPose = null;
        ClearHeldInputs();
        _manuallyPaused = false;
        _gameOverPresented = false;
        _hasStarted = true;
        SetupPanel.Visibility = Visibility.Collapsed;
        TrackingLostPanel.Visibility = Visibility.Collapsed;
        GameOverPanel.Visibility = Visibility.Collapsed;
        PauseButton.Visibility = Visibility.Visible;
        MirrorToggle.Visibility = Visibility.Visible;
        PosePreviewToggle.Visibility = Visibility.Visible;
        PoseCanvas.Visibility = PosePreviewToggle.IsChecked == true
            ? Visibility.Visible : Visibility.Collapsed;
        PauseIcon.Glyph = "\uE769";
        _engine.PauseForTrackingLoss();
        DetectionStatusText.Text = "请自然站立，正在校准肩部基线";
        // The timer stays stopped while the scene resets. It restarts only if the scene is still
        // ready, and the clock restarts with it so the first tick's delta starts near zero.
        _gameTimer.Stop(); await ResetGameSceneAsync();
        if (_isDisposed || !_sceneReady) return;
        _clock.Restart(); _gameTimer.Start(); UpdateHud(); SyncGameScene(); Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Drops frames before a run, during a manual pause and while a scene reset is pending.
    /// Mirroring flips landmark X before classification, and locomotion speed is updated from every
    /// classified frame using epoch seconds. Calibrating and no-pose frames keep the engine paused
    /// and release held inputs. After a tracking-loss pause, a frame must confirm standing before
    /// the engine resumes and the run audio restarts. Only frames past all these gates refresh
    /// _lastReliablePoseTime and apply actions.
    /// </summary>
    private void HandlePoseOnUiThread(BodyPoseResult pose)
    {
        if (_isDisposed || !_hasStarted || _manuallyPaused || _sceneResetInFlight) return;
        _latestPose = pose;
        var classifiedPose = MirrorToggle.IsChecked == true ? MirrorPose(pose) : pose;
        var timestamp = DateTime.UtcNow;
        var frame = _classifier.Classify(classifiedPose, timestamp);
        _engine.SetRunningSpeed(_locomotion.Update(
            classifiedPose, frame.BodyAction, (timestamp - DateTime.UnixEpoch).TotalSeconds));
        if (frame.BodyAction == MarathonBodyAction.Calibrating)
        {
            _engine.PauseForTrackingLoss();
            ClearPoseHeldInputs();
            DetectionStatusText.Text =
                $"自然站立校准中 {_classifier.CalibrationProgress:P0}";
            TrackingLostPanel.Visibility = Visibility.Collapsed;
            UpdateActionBadge(frame);
            PoseCanvas.Invalidate();
            return;
        }
        if (frame.BodyAction == MarathonBodyAction.NoPose)
        {
            _engine.PauseForTrackingLoss();
            _engine.StopLocomotion();
            _audioPlayer.Pause();
            ClearPoseHeldInputs();
            DetectionStatusText.Text = "请确保左右肩膀清晰进入画面";
            ActionText.Text = "双肩入镜";
            ActionIcon.Glyph = "\uE7FC";
            PoseCanvas.Invalidate();
            return;
        }
        if (_engine.Snapshot.Phase == MarathonRunPhase.PausedForTrackingLoss)
        {
            if (!frame.ConfirmedStanding)
            {
                ClearPoseHeldInputs();
                DetectionStatusText.Text = "请自然站立完成确认";
                UpdateActionBadge(frame);
                PoseCanvas.Invalidate();
                return;
            }
            _engine.ResumeAfterTrackingLoss();
            _audioPlayer.Play("Run.mp3", true);
        }
        // Uses the monotonic Stopwatch clock in seconds, the same scale as the 0.65 s check in
        // OnGameTick.
        _lastReliablePoseTime = Stopwatch.GetTimestamp()/(double)Stopwatch.Frequency;
        TrackingLostPanel.Visibility = Visibility.Collapsed;
        DetectionStatusText.Text = ActionDescription(frame);
        ApplyPoseFrame(frame, timestamp);
        UpdateActionBadge(frame);
        PoseCanvas.Invalidate();
    }

    /// <summary>
    /// A triggered action takes priority. Once it is accepted, the cooldown is not asked again this
    /// frame, so a crouch start or turn cannot also fire. For example, a frame with Jump triggered
    /// and Crouch continuous submits the jump and leaves crouch for a later frame. A crouch already
    /// held keeps being asserted without consulting the cooldown.
    /// </summary>
    private void ApplyPoseFrame(MarathonBodyActionFrame frame, DateTime timestamp)
    {
        var submittedDiscreteAction = false;
        if (frame.TriggeredAction is { } triggeredAction &&
            _poseActionCooldown.Accept(timestamp))
        {
            SubmitAction(triggeredAction, "体感");
            submittedDiscreteAction = true;
        }

        var continuousActions = frame.ContinuousActions;
        if (continuousActions.Contains(MarathonRunnerAction.Crouch))
        {
            if (_isPoseCrouchHeld)
            {
                _engine.SetHeld(MarathonRunnerAction.Crouch, true);
            }
            else if (!submittedDiscreteAction && _poseActionCooldown.Accept(timestamp))
            {
                _isPoseCrouchHeld = true;
                _engine.SetHeld(MarathonRunnerAction.Crouch, true);
                submittedDiscreteAction = true;
            }
        }
        else
        {
            _isPoseCrouchHeld = false;
        }

        // When no turn is present this yields the type's default value. The Any check below
        // returns before that value can be used.
        var poseTurn = continuousActions.FirstOrDefault(
            action => action.IsTurn());
        if (!continuousActions.Any(action => action.IsTurn()))
        {
            _heldPoseTurnAction = null;
            _consumedPoseTurnAction = null;
            return;
        }
        // The same turn held across frames is not resubmitted. To repeat a turn, the player must
        // first release the turn pose, which clears both turn fields.
        if (_heldPoseTurnAction == poseTurn) return;
        _heldPoseTurnAction = null;
        _consumedPoseTurnAction = null;
        // A different turn replaces the held one only if the cooldown accepts it. Otherwise no
        // turn is held, and a later frame can try again.
        if (!submittedDiscreteAction && _poseActionCooldown.Accept(timestamp))
        {
            _heldPoseTurnAction = poseTurn;
            SubmitAction(poseTurn, "体感");
            ConsumeHeldTurnIfQueued(poseTurn);
        }
    }

    /// <summary>
    /// Tracking raises this off the UI thread, so the work is queued to the dispatcher. The
    /// classifier is fed a null pose and its result discarded. Then locomotion resets, held inputs
    /// are released and the engine pauses. The tracking-lost panel stays hidden while the user has
    /// paused manually.
    /// </summary>
    private void OnTrackingLost() => DispatcherQueue.TryEnqueue(() =>
    {
        if (_isDisposed || !_hasStarted) return;
        _latestPose = null;
        _classifier.Classify(null, DateTime.UtcNow);
        _locomotion.Reset();
        _engine.StopLocomotion();
        ClearPoseHeldInputs();
        _engine.PauseForTrackingLoss();
        _audioPlayer.Pause();
        TrackingLostPanel.Visibility = _manuallyPaused
            ? Visibility.Collapsed : Visibility.Visible;
        DetectionStatusText.Text = "未检测到双肩，跑酷已暂停";
        PoseCanvas.Invalidate();
    });

    /// <summary>
    /// Each tick runs the stale-pose check, advances the engine, then refreshes the HUD and the
    /// scene, and finally checks for game over.
    /// </summary>
    private void OnGameTick(object? sender, object? e)
    {
        if (_isDisposed) return;
        // Pauses when no reliable pose has arrived for over 0.65 s. For example, a last pose at
        // 10.00 s and a current time of 10.70 s gives 0.70, which triggers the pause. The
        // timestamp is not cleared here, so the pause is reapplied each tick until a new reliable
        // pose arrives.
        if (_hasStarted && _lastReliablePoseTime > 0 && Stopwatch.GetTimestamp()
            / (double)Stopwatch.Frequency - _lastReliablePoseTime > 0.65)
        {
            ClearHeldInputs();
            _engine.PauseForTrackingLoss();
            _audioPlayer.Pause();
        }
        // Clamped to 0–0.05 s, so a 0.3 s stall advances the engine by only 50 ms. Restarting the
        // clock makes the next tick measure just its own interval.
        var delta = Math.Clamp(_clock.Elapsed.TotalSeconds, 0, 0.05);
        _clock.Restart();
        if (_engine.Snapshot.Phase == MarathonRunPhase.Running) ApplyHeldInputs();
        _engine.Tick(delta);
        UpdateHud();
        SyncGameScene();
        PresentGameOverIfNeeded();
    }

    /// <summary>
    /// Reasserts a held pose turn on each tick until it is marked consumed. It also keeps the
    /// engine's crouch state equal to the pose crouch flag.
    /// </summary>
    private void ApplyHeldInputs()
    {
        if (_heldPoseTurnAction is { } poseTurn && _consumedPoseTurnAction != poseTurn)
        {
            _engine.SetHeld(poseTurn, true);
            ConsumeHeldTurnIfQueued(poseTurn);
        }
        _engine.SetHeld(MarathonRunnerAction.Crouch, _isPoseCrouchHeld);
    }

    /// <summary>
    /// Marks the turn consumed on the Shenzhen course, or when the engine's queued turn equals it.
    /// On any other course with a different queued turn, the turn stays pending and ApplyHeldInputs
    /// retries it next tick.
    /// </summary>
    private void ConsumeHeldTurnIfQueued(MarathonRunnerAction action)
    {
        if (_engine.Snapshot.Course != MarathonCourse.Shenzhen &&
            _engine.Snapshot.QueuedTurn != action) return;
        _consumedPoseTurnAction = action;
    }

    private void SubmitAction(MarathonRunnerAction action, string source)
    {
        _engine.Enqueue(action);
        DetectionStatusText.Text = $"{source}输入：{ActionTitle(action)}";
        UpdateActionBadge(action);
        // Checks for game over at once rather than waiting for the next tick.
        PresentGameOverIfNeeded();
    }

    private void OnPause(object sender, RoutedEventArgs e)
    {
        // Ignored before a run starts and after game over.
        if (!_hasStarted || _engine.Snapshot.Phase == MarathonRunPhase.GameOver) return;
        _manuallyPaused = !_manuallyPaused;
        if (_manuallyPaused)
        {
            ClearHeldInputs();
            // Pausing does not use a separate engine phase; it reuses the tracking-loss pause.
            // That is why RendererPhaseName checks _manuallyPaused first.
            _engine.PauseForTrackingLoss();
            _audioPlayer.Pause();
            PauseIcon.Glyph = "\uE768";
            DetectionStatusText.Text = "已暂停";
        }
        else if (_classifier.IsCalibrated)
        {
            PauseIcon.Glyph = "\uE769";
            DetectionStatusText.Text = "请自然站立后继续";
            _clock.Restart();
        }
        else
        {
            // Not yet calibrated: the run waits for calibration, no longer for the pause.
            PauseIcon.Glyph = "\uE769";
            DetectionStatusText.Text = "请自然站立，正在校准肩部基线";
            TrackingLostPanel.Visibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// Starts tracking only when it is not already running. If tracking cannot start, the current
    /// screen stays as it is.
    /// </summary>
    private async void OnRestart(object sender, RoutedEventArgs e)
    {
        if (!_hasStarted) return;
        try
        {
            bool trackingReady = _bodyTracking.IsRunning || await _bodyTracking.StartAsync();
            if (_isDisposed || !trackingReady) return;
            await StartRunAsync();
        }
        catch (Exception ex)
        {
            if (!_isDisposed) DetectionStatusText.Text = $"摄像头操控启动失败：{ex.Message}";
        }
    }

    private async void OnChangeControl(object sender, RoutedEventArgs e)
    {
        // Clearing _hasStarted turns later pose frames, tracking-loss callbacks and pause clicks
        // into no-ops.
        _gameTimer.Stop(); _clock.Stop(); _audioPlayer.Stop(); _hasStarted = false; ClearHeldInputs();
        if (_bodyTracking.IsRunning) await _bodyTracking.StopAsync();
        if (_isDisposed) return;
        GameOverPanel.Visibility = TrackingLostPanel.Visibility = Visibility.Collapsed;
        PauseButton.Visibility = MirrorToggle.Visibility = PosePreviewToggle.Visibility =
            PoseCanvas.Visibility = Visibility.Collapsed;
        SetupPanel.Visibility = Visibility.Visible;
        // Camera start is offered again only if tracking reports that it is ready.
        CameraStartButton.IsEnabled = _bodyTracking.IsReady;
        DetectionStatusText.Text = "准备摄像头体感操控";
    }

    private void OnTogglePosePreview(object sender, RoutedEventArgs e)
    {
        // The preview canvas is shown only during a run.
        PoseCanvas.Visibility = _hasStarted && PosePreviewToggle.IsChecked == true
            ? Visibility.Visible : Visibility.Collapsed;
        PoseCanvas.Invalidate();
    }

    private void OnToggleBodyControlMirror(object sender, RoutedEventArgs e)
    {
        // The preference is saved even before a run starts. During a run, switching the mirror
        // invalidates calibration, so the classifier, locomotion and cooldown are reset and the
        // engine stays paused until the player recalibrates.
        bool isMirrored = MirrorToggle.IsChecked == true;
        QueueMirrorPreferenceWrite(isMirrored);
        if (!_hasStarted) return;
        _classifier.Reset(); _locomotion.Reset(); _poseActionCooldown.Reset();
        ClearPoseHeldInputs(); _engine.PauseForTrackingLoss(); _audioPlayer.Pause();
        TrackingLostPanel.Visibility = Visibility.Collapsed;
        DetectionStatusText.Text = isMirrored
            ? "左右操控已镜像，请自然站立重新校准"
            : "左右操控使用默认方向，请自然站立重新校准";
        UpdateActionBadge((MarathonRunnerAction?)null);
    }

    /// <summary>
    /// Chains each write after the previous one, so values are stored in toggle order and the last
    /// toggle wins.
    /// </summary>
    private void QueueMirrorPreferenceWrite(bool isMirrored) =>
        _preferenceWriteTask = WriteMirrorPreferenceAfterAsync(_preferenceWriteTask, isMirrored);

    /// <summary>
    /// Failures of either step are discarded so that a later write in the chain still runs.
    /// ConfigureAwait(false) lets the storage work continue off the UI thread.
    /// </summary>
    private async Task WriteMirrorPreferenceAfterAsync(Task previousWrite, bool isMirrored)
    {
        try
        {
            await previousWrite.ConfigureAwait(false);
            await _preferences.SetAsync(BodyControlMirrorPreferenceKey, isMirrored.ToString())
                .ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
    }

    private async void OnReturnToTraining(
        object sender, RoutedEventArgs e)
    {
        // The button is disabled while navigation is in progress and re-enabled in every case.
        // Without the main shell, the page stops itself and navigates its own frame.
        GameReturnButton.IsEnabled = false;
        try
        {
            if (App.MainWindow is MainWindow shell)
                await shell.ReturnToTrainingAsync();
            else
            {
                await PrepareToNavigateFromAsync();
                Frame?.Navigate(typeof(TrainingPage));
            }
        }
        finally
        {
            GameReturnButton.IsEnabled = true;
        }
    }

    /// <summary>
    /// Shows the challenge text in place of the action badge only when there is a real challenge.
    /// The two idle texts show the badge instead. Detection status is visible while the classifier
    /// is uncalibrated or the engine is paused for tracking loss.
    /// </summary>
    private void UpdateHud()
    {
        var snapshot = _engine.Snapshot;
        DistanceText.Text = $"距离 {snapshot.DistanceMeters:F0} m";
        SpeedText.Text = $"速度 {snapshot.Speed:F1} m/s";
        ScoreText.Text = $"得分 {snapshot.Score}";
        ClearedText.Text = $"障碍 {snapshot.ClearedObstacles}";
        var challenge = ChallengeDescription(snapshot);
        var hasChallenge = challenge is not ("原地跑步" or "保持节奏");
        ChallengeText.Text = challenge;
        ChallengeText.Visibility = hasChallenge ? Visibility.Visible : Visibility.Collapsed;
        ActionIcon.Visibility = ActionText.Visibility = hasChallenge ? Visibility.Collapsed : Visibility.Visible;
        DetectionStatusText.Visibility = !_classifier.IsCalibrated ||
            snapshot.Phase == MarathonRunPhase.PausedForTrackingLoss
            ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Checks in order: a queued turn, then the current turn segment while inside the turn window,
    /// then the nearest active obstacle within 18 m on the ground plane, then idle text. Example:
    /// active obstacles at 25 m and 12.4 m leave only the second, shown as 12 m with jump for a low
    /// hurdle or crouch for any other obstacle type.
    /// </summary>
    private static string ChallengeDescription(MarathonRunSnapshot snapshot)
    {
        if (snapshot.QueuedTurn is { } queuedTurn) return $"已锁定：{ActionTitle(queuedTurn)}";
        if (snapshot.IsInTurnWindow && CurrentTurnAction(snapshot) is { } currentTurn)
            return $"现在：{ActionTitle(currentTurn)}";
        var nextObstacle = snapshot.VisibleObstacles
            .Where(obstacle => obstacle.IsActive)
            .Select(obstacle => new
            {
                Obstacle = obstacle,
                Distance = HorizontalDistance(obstacle.Position, snapshot.Player.Position)
            })
            .Where(item => item.Distance < 18)
            .OrderBy(item => item.Distance)
            .FirstOrDefault();
        if (nextObstacle is not null)
        {
            var action = nextObstacle.Obstacle.Type == MarathonObstacleType.LowHurdle
                ? "跳跃" : "下蹲";
            return $"前方 {nextObstacle.Distance:F0} m：{action}";
        }
        // A speed under 0.1 m/s counts as running in place.
        return snapshot.Speed < 0.1 ? "原地跑步" : "保持节奏";
    }

    private void PresentGameOverIfNeeded()
    {
        // Because && binds tighter, this returns if the panel is already shown, if the phase is
        // not GameOver, or if the run failed and the rescue has not yet ended.
        if (_gameOverPresented || _engine.Snapshot.Phase != MarathonRunPhase.GameOver ||
            !_engine.Snapshot.Completed && !_rescueComplete) return;
        _gameOverPresented = true;
        _audioPlayer.Stop(); ClearHeldInputs();
        GameOverTitleText.Text = _engine.Snapshot.Completed ? "MARATHON FINISHED" : "RUN FAILED";
        GameOverReasonText.Text = _engine.Snapshot.Completed ? "完成深圳马拉松 42.195 km" : GameOverReason(_engine.Snapshot.GameOverReason);
        FinalResultText.Text = $"距离 {_engine.Snapshot.DistanceMeters:F0} m · 得分 {_engine.Snapshot.Score} · 通过 {_engine.Snapshot.ClearedObstacles}";
        GameOverPanel.Visibility = Visibility.Visible; PauseButton.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// A null reason, or any kind not listed, gives the generic ending text. WrongTurn reads both
    /// actions with .Value.
    /// </summary>
    private static string GameOverReason(MarathonRunGameOverReason? reason) =>
        reason?.Kind switch
        {
            MarathonRunGameOverReasonKind.ObstacleCollision =>
                reason.ObstacleType == MarathonObstacleType.LowHurdle ? "撞上低栏" : "撞上横杆",
            MarathonRunGameOverReasonKind.WrongTurn =>
                $"需要{ActionTitle(reason.ExpectedAction!.Value)}，当前是{ActionTitle(reason.ActualAction!.Value)}",
            MarathonRunGameOverReasonKind.OffTrack => "冲出跑道",
            _ => "跑酷终止"
        };

    /// <summary>
    /// Looks up the visible segment whose id is the current one and maps it to a turn. Straight or
    /// bridge segments, or a missing segment, give null.
    /// </summary>
    private static MarathonRunnerAction? CurrentTurnAction(MarathonRunSnapshot snapshot)
    {
        return snapshot.VisibleSegments
            .FirstOrDefault(segment => segment.Id == snapshot.CurrentSegmentId)?.Type switch
        {
            MarathonSegmentType.TurnLeft => MarathonRunnerAction.TurnLeft,
            MarathonSegmentType.TurnRight => MarathonRunnerAction.TurnRight,
            _ => null
        };
    }

    /// <summary>
    /// Body actions take precedence over lane direction, and a frame with neither reports whether
    /// standing is confirmed.
    /// </summary>
    private static string ActionDescription(MarathonBodyActionFrame frame) => frame.BodyAction switch
    {
        MarathonBodyAction.Jumping => "体感输入：跳跃",
        MarathonBodyAction.Squatting => "体感输入：下蹲",
        _ when frame.DirectionAction == MarathonDirectionAction.MoveLeft => "体感输入：向左换道",
        _ when frame.DirectionAction == MarathonDirectionAction.MoveRight => "体感输入：向右换道",
        _ => frame.ConfirmedStanding ? "站立已确认" : "站立检测中"
    };

    /// <summary>
    /// A calibrating frame overrides the action mapping with its own badge.
    /// </summary>
    private void UpdateActionBadge(MarathonBodyActionFrame frame)
    {
        var action = frame.BodyAction switch
        {
            MarathonBodyAction.Jumping => MarathonRunnerAction.Jump,
            MarathonBodyAction.Squatting => MarathonRunnerAction.Crouch,
            _ when frame.DirectionAction == MarathonDirectionAction.MoveLeft => MarathonRunnerAction.TurnLeft,
            _ when frame.DirectionAction == MarathonDirectionAction.MoveRight => MarathonRunnerAction.TurnRight,
            _ => (MarathonRunnerAction?)null
        };
        if (frame.BodyAction == MarathonBodyAction.Calibrating)
        {
            ActionText.Text = "校准";
            ActionIcon.Glyph = "\uE895";
            return;
        }
        UpdateActionBadge(action);
    }

    private void UpdateActionBadge(MarathonRunnerAction? action)
    {
        // Null and any unlisted action show the standing badge.
        var (text, glyph) = action switch
        {
            MarathonRunnerAction.Jump => ("跳跃", "\uE74A"),
            MarathonRunnerAction.Crouch => ("下蹲", "\uE7FC"),
            MarathonRunnerAction.TurnLeft => ("左移", "\uE72B"),
            MarathonRunnerAction.TurnRight => ("右移", "\uE72A"),
            _ => ("站立", "\uE73F")
        };
        ActionText.Text = text;
        ActionIcon.Glyph = glyph;
    }

    private void OnPosePaintSurface(object? sender, SKPaintSurfaceEventArgs e)
    {
        // Uses the same lock as the bitmap swap and the final dispose, so drawing never overlaps
        // the disposal of the bitmap being drawn.
        lock (_previewGate)
            CameraPosePreview.Draw(e, _previewBitmap, _latestPose);
    }

    /// <summary>
    /// Runs on the tracking thread and builds the preview bitmap there. If the dispatcher refuses
    /// the work item, or the page is disposed before it runs, the new bitmap is disposed. Otherwise
    /// it replaces the previous bitmap, which is disposed under the lock.
    /// </summary>
    private void OnAnalyzedFrameAvailable(
        byte[] rgbPixels, int width, int height, BodyPoseResult? pose)
    {
        // Frames arriving before a run starts, or with a zero size, are dropped.
        if (_isDisposed || !_hasStarted || width <= 0 || height <= 0) return;
        var nextBitmap = CameraPosePreview.CreateBitmap(
            rgbPixels, width, height);
        if (!DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed) { nextBitmap.Dispose(); return; }
            lock (_previewGate)
            {
                var oldBitmap = _previewBitmap; _previewBitmap = nextBitmap;
                oldBitmap?.Dispose();
            }
            // A detected pose updates the framing hint and drives the game. A null pose clears
            // _latestPose so the preview draws without a skeleton.
            if (pose is not null)
            {
                FramingText.Text = FullBodyFraming.Hint(pose);
                HandlePoseOnUiThread(pose);
            }
            else
            {
                _latestPose = null;
                FramingText.Text = FullBodyFraming.Hint(null);
                PoseCanvas.Invalidate();
            }
        })) nextBitmap.Dispose();
    }

    /// <summary>
    /// Sets the scene up in a fixed order. It first ensures CoreWebView2 and registers the display
    /// script. Then it maps the asset folder, restricts browser features and subscribes to events
    /// before setting Source. Finally it waits up to 45 s for the ready message. Any failure shows
    /// the setup panel with a message and is rethrown so the caller's catch also runs.
    /// </summary>
    private async Task InitializeGameSceneAsync()
    {
        try
        {
            await GameScene.EnsureCoreWebView2Async();
            if (_isDisposed) return;

            var assetRoot = Path.Combine(
                AppContext.BaseDirectory, "Resources", "GameWeb");
            // The injected script runs before any page script on every new document. `install`
            // checks the style id, so calling it both at DOMContentLoaded and from
            // `dormeNexWindowsDisplay` adds only one style element.
            await GameScene.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(
                """
                (() => {
                  const install = () => {
                    if (document.getElementById('windows-marathon-display')) return;
                    const style = document.createElement('style');
                    style.id = 'windows-marathon-display';
                    style.textContent = `
                      #loading, #loading .detail { font-size:var(--win-body, 28px); }
                      #marathon-minimap, #marathon-minimap[data-embedded='true'] {
                        top:auto !important; bottom:var(--win-map-gap, 20px) !important; left:var(--win-map-gap, 20px) !important;
                        font-size:var(--win-body, 28px) !important; width:var(--win-map-width, 360px) !important;
                        box-sizing:border-box; max-width:calc(100% - 32px); overflow-wrap:anywhere;
                      }
                      #marathon-minimap svg { width:100% !important; height:auto !important; }
                      html[data-win-compact='true'] #marathon-minimap { max-width:calc(100% - 32px); background:#102333b0; padding:4px 8px; }
                      html[data-win-compact='true'] #marathon-minimap svg,
                      html[data-win-compact='true'] #marathon-minimap > div:first-child { display:none; }
                    `;
                    document.head.append(style);
                  };
                  window.dormeNexWindowsDisplay = (m) => {
                    install();
                    document.documentElement.style.setProperty('--win-body', m.body + 'px');
                    document.documentElement.style.setProperty('--win-map-gap', m.gap + 'px');
                    document.documentElement.style.setProperty('--win-map-width', m.mapWidth + 'px');
                    document.documentElement.dataset.winCompact = String(m.compact);
                  };
                  if (document.readyState === 'loading') document.addEventListener('DOMContentLoaded', install, {once:true});
                  else install();
                })();
                """);
            if (_isDisposed) return;

            // Serves the asset folder from a virtual https host, so the page loads from local
            // files.
            GameScene.CoreWebView2.SetVirtualHostNameToFolderMapping(
                "dormenex-marathon.local", assetRoot,
                CoreWebView2HostResourceAccessKind.Allow);
            // Context menus, dev tools and the status bar are turned off for the game view.
            GameScene.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            GameScene.CoreWebView2.Settings.AreDevToolsEnabled = false;
            GameScene.CoreWebView2.Settings.IsStatusBarEnabled = false;
            GameScene.CoreWebView2.WebMessageReceived += OnSceneWebMessageReceived;
            GameScene.NavigationCompleted += OnSceneNavigationCompleted;
            GameScene.Source = new Uri(
                "https://dormenex-marathon.local/MarathonRunner/marathon.html");
            // WaitAsync throws a TimeoutException after 45 s. It also throws if ShowSceneFailure
            // faulted the completion or DisposePage cancelled it.
            await _sceneReadyCompletion.Task.WaitAsync(TimeSpan.FromSeconds(45));
            if (!_isDisposed) ApplyWebDisplay();
        }
        catch (Exception)
        {
            ShowSceneFailure("三维跑道初始化失败，请重新进入训练");
            throw;
        }
    }

    private void OnSceneNavigationCompleted(
        WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        // Only failed navigations are handled here. A successful load still waits for the scene's
        // ready message.
        if (args.IsSuccess) return;
        _sceneReady = false;
        ShowSceneFailure("三维跑道资源加载失败，请重新进入训练");
    }

    private async void OnSceneWebMessageReceived(
        CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        // Only messages from pages served by the virtual host that InitializeGameSceneAsync maps
        // are handled.
        if (_isDisposed ||
            !args.Source.StartsWith(
                "https://dormenex-marathon.local/", StringComparison.Ordinal))
            return;
        try
        {
            // Malformed JSON or unexpected value kinds throw inside this try and are reported by
            // the catch below.
            using var document = JsonDocument.Parse(args.WebMessageAsJson);
            var root = document.RootElement;
            if (!root.TryGetProperty("type", out var typeElement)) return;
            var type = typeElement.GetString();
            if (type == "ready")
            {
                var protocolVersion =
                    root.TryGetProperty("protocolVersion", out var versionElement) &&
                        versionElement.TryGetInt32(out var version) ? version : 0;
                if (protocolVersion != MarathonSceneProtocolVersion)
                {
                    _sceneReady = false;
                    ShowSceneFailure("三维跑道协议版本不兼容");
                    return;
                }
                // Only the first valid ready message resets the scene; repeats while the scene is
                // already ready are ignored.
                if (!_sceneReady)
                {
                    _sceneReady = true;
                    await ResetGameSceneAsync();
                    // The reset can fail and clear _sceneReady through ShowSceneFailure, so the
                    // wait completes only if the scene is still ready.
                    if (_sceneReady) _sceneReadyCompletion.TrySetResult(true);
                }
            }
            else if (type == "interaction" &&
                     root.TryGetProperty("sessionId", out var sessionElement) &&
                     sessionElement.GetString() == _sceneSessionId &&
                     root.TryGetProperty("event", out var eventElement))
            {
                switch (eventElement.GetString())
                {
                    case "npcStart":
                        // While an NPC presentation plays, held inputs are released and the engine
                        // is held until npcEnd arrives.
                        ClearHeldInputs();
                        _engine.SetPresentationHeld(true);
                        break;
                    case "npcEnd":
                        _engine.SetPresentationHeld(false);
                        break;
                    case "rescueEnd":
                        _rescueComplete = true; PresentGameOverIfNeeded();
                        break;
                }
            }
            else if (type == "error")
            {
                // A missing message field falls back to the text "unknown error".
                var message = root.TryGetProperty("message", out var messageElement)
                    ? messageElement.GetString() : "unknown error";
                ShowSceneFailure($"三维跑道发生错误：{message}");
            }
        }
        catch (Exception ex) { ShowSceneFailure($"三维跑道消息处理失败：{ex.Message}"); }
    }

    /// <summary>
    /// Chains this reset after the previous one and stores it as the new tail.
    /// </summary>
    private Task ResetGameSceneAsync()
    {
        _sceneResetTask = ResetSceneAfterAsync(_sceneResetTask);
        return _sceneResetTask;
    }

    /// <summary>
    /// The new session id and the zeroed sequence are set before the script runs, so every later
    /// sync carries the new session. While the reset is pending, _sceneResetInFlight blocks syncs,
    /// pose handling and camera start.
    /// </summary>
    private async Task ResetSceneAfterAsync(Task previous)
    {
        await previous;
        if (!_sceneReady || _isDisposed) return;

        _sceneSessionId = Guid.NewGuid().ToString("N");
        _sceneSequence = 0;
        var command = JsonSerializer.Serialize(
            new { protocolVersion = MarathonSceneProtocolVersion, sessionId = _sceneSessionId });
        _sceneResetInFlight = true;
        var resetSucceeded = false;
        try
        {
            var status = await GameScene.ExecuteScriptAsync(
                $"window.marathonScene.reset({command});");
            // ExecuteScriptAsync returns the result as JSON, so a boolean true from the scene
            // arrives as the string "true". Any other result counts as a failed reset.
            if (status != "true") throw new InvalidOperationException("跑道未确认重置");
            resetSucceeded = true;
        }
        catch (Exception ex) { ShowSceneFailure($"跑道重置失败：{ex.Message}"); }
        finally
        {
            _sceneResetInFlight = false;
            // A successful reset is followed by an immediate sync, so the scene gets a snapshot
            // without waiting for a tick.
            if (resetSucceeded && !_isDisposed) SyncGameScene();
        }
    }

    /// <summary>
    /// Skips the sync while the scene is not ready or a sync or reset is pending. Skipped snapshots
    /// are not queued; a later tick sends the state current at that time. The post-increment means
    /// the first payload after a reset carries sequence 0.
    /// </summary>
    private async void SyncGameScene()
    {
        if (!_sceneReady || _sceneSyncInFlight || _sceneResetInFlight || _isDisposed) return;
        var snapshot = _engine.Snapshot;
        var json = MarathonScenePayloadBuilder.Build(
            snapshot, _sceneSessionId, _sceneSequence++,
            RendererPhaseName(snapshot));
        _sceneSyncInFlight = true;
        try
        {
            var status = await GameScene.ExecuteScriptAsync($"window.marathonScene.sync({json});");
            // As with reset, the scene must return JSON true to accept the snapshot.
            if (!_isDisposed && status != "true")
                ShowSceneFailure("跑道未接受游戏状态，请重新进入训练");
        }
        catch (Exception ex) { ShowSceneFailure($"跑道同步失败：{ex.Message}"); }
        finally { _sceneSyncInFlight = false; }
    }

    private void OnTrackingStatusChanged(string status) => DispatcherQueue.TryEnqueue(() =>
    {
        if (_isDisposed) return;
        SetupStatusText.Text = status;
        // Before a run starts, the tracking status also fills the detection line.
        if (!_hasStarted) DetectionStatusText.Text = status;
    });

    /// <summary>
    /// Releases more than ClearPoseHeldInputs: it also resets locomotion and stops the engine's
    /// running motion.
    /// </summary>
    private void ClearHeldInputs()
    {
        _locomotion.Reset();
        _engine.StopLocomotion();
        ClearPoseHeldInputs();
    }

    private void ClearPoseHeldInputs()
    {
        _heldPoseTurnAction = null;
        _consumedPoseTurnAction = null;
        _isPoseCrouchHeld = false;
        _engine.SetHeld(MarathonRunnerAction.Crouch, false);
    }

    /// <summary>
    /// Flips each landmark horizontally in normalized coordinates, so X 0.2 becomes 0.8. The other
    /// landmark members and Area carry over unchanged.
    /// </summary>
    private static BodyPoseResult MirrorPose(BodyPoseResult pose) => new(
        pose.Landmarks
            .Select(landmark => landmark with { X = 1 - landmark.X })
            .ToArray(),
        pose.Area);

    /// <summary>
    /// Measures distance on the ground plane and ignores height. For example, points differing by 3
    /// in X and 4 in Z are 5 apart.
    /// </summary>
    private static double HorizontalDistance(MarathonVector3 first, MarathonVector3 second)
    {
        var deltaX = first.X - second.X;
        var deltaZ = first.Z - second.Z;
        return Math.Sqrt(deltaX * deltaX + deltaZ * deltaZ);
    }

    /// <summary>
    /// Any action other than the two turns and jump is titled as crouch.
    /// </summary>
    private static string ActionTitle(MarathonRunnerAction action) => action switch
    {
        MarathonRunnerAction.TurnLeft => "向左换道",
        MarathonRunnerAction.TurnRight => "向右换道",
        MarathonRunnerAction.Jump => "跳跃",
        _ => "下蹲"
    };

    /// <summary>
    /// Any segment type other than straight or the two turns is named "bridge".
    /// </summary>
    private static string SegmentTypeName(MarathonSegmentType type) => type switch
    {
        MarathonSegmentType.Straight => "straight",
        MarathonSegmentType.TurnLeft => "turnLeft",
        MarathonSegmentType.TurnRight => "turnRight",
        _ => "bridge"
    };

    /// <summary>
    /// Any obstacle type other than the low hurdle is named "overheadBar".
    /// </summary>
    private static string ObstacleTypeName(MarathonObstacleType type) => type switch
    {
        MarathonObstacleType.LowHurdle => "lowHurdle",
        _ => "overheadBar"
    };

    /// <summary>
    /// Returns "Inactive" before a run starts. A manual pause overrides the engine phase, and any
    /// phase not listed maps to "GameOver".
    /// </summary>
    private string RendererPhaseName(MarathonRunSnapshot snapshot) => _hasStarted
        ? _manuallyPaused ? "UserPaused" : snapshot.Phase switch
        {
            MarathonRunPhase.Running => "Running",
            MarathonRunPhase.PausedForTrackingLoss => "TrackingLost",
            MarathonRunPhase.OffTrackFalling => "OffTrackFalling",
            _ => "GameOver"
        }
        : "Inactive";

    /// <summary>
    /// Faults the ready completion, which has no effect once it is already completed. If the page
    /// is still alive, it stops the game and returns to setup with camera start disabled, so the
    /// player must re-enter.
    /// </summary>
    private void ShowSceneFailure(string message)
    {
        _sceneReady = false;
        _sceneReadyCompletion.TrySetException(new InvalidOperationException(message));
        if (_isDisposed) return;
        _gameTimer.Stop(); _engine.PauseForTrackingLoss(); ClearHeldInputs(); _audioPlayer.Pause();
        CameraStartButton.IsEnabled = false;
        SetupPanel.Visibility = Visibility.Visible;
        GameOverPanel.Visibility = TrackingLostPanel.Visibility = Visibility.Collapsed;
        SetupStatusText.Text = message;
    }

    private void DisposePage()
    {
        // Safe to call more than once. The flag is set first so that queued dispatcher callbacks
        // and pending awaits bail out.
        if (_isDisposed) return;
        _isDisposed = true; _sceneReadyCompletion.TrySetCanceled();
        _gameTimer.Stop(); _clock.Stop(); _audioPlayer.Dispose(); _sceneReady = false;
        GameScene.NavigationCompleted -= OnSceneNavigationCompleted;
        if (GameScene.CoreWebView2 is not null)
            GameScene.CoreWebView2.WebMessageReceived -= OnSceneWebMessageReceived;
        GameScene.Close();
        PoseCanvas.PaintSurface -= OnPosePaintSurface;
        _bodyTracking.AnalyzedFrameAvailable -= OnAnalyzedFrameAvailable;
        _bodyTracking.TrackingLost -= OnTrackingLost;
        _bodyTracking.StatusChanged -= OnTrackingStatusChanged;
        _bodyTracking.Dispose();
        // Disposed under the preview lock so a paint in progress finishes before the bitmap goes
        // away.
        lock (_previewGate) { _previewBitmap?.Dispose(); _previewBitmap = null; }
        _dbContext.Dispose();
    }
}
