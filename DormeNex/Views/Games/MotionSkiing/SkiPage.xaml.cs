/*
 * Hosts a motion-controlled skiing game: a WebView2 page served from a local folder renders the
 * run, while camera body tracking supplies poses that a classifier turns into steering, tuck and
 * jump controls sent to the page through a scene bridge. Loading reads the mirror preference,
 * enumerates cameras and navigates the scene at the same time, then waits for the page's ready
 * message before Start can be enabled. Analyzed frames arrive off the UI thread and are queued
 * onto the dispatcher. The frame handler shares the _busy flag with the watchdog, start, restart
 * and refresh handlers, so only one of those async steps runs at a time. Scene messages feed
 * distance, speed, score and status back into the native header, and IsInactive lets async
 * continuations stop touching UI once the page is leaving.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Web.WebView2.Core;
using SkiaSharp;
using SkiaSharp.Views.Windows;
using DormeNex.Core.Models;
using DormeNex.Core.Ski;
using DormeNex.Core.Storage;
using DormeNex.Core.Training;
using DormeNex.Services;
using DormeNex.Views.Training;
using System.Text.Json;
using System.Diagnostics;

namespace DormeNex.Views.Games.MotionSkiing;

public sealed partial class SkiPage : Page, DormeNex.Services.IAsyncNavigationCleanup
{
    private GameDisplayController _display;

    /// <summary>
    /// The controller calls ArrangeDisplay with fresh metrics whenever the layout must be
    /// recomputed for standing viewing.
    /// </summary>
    private void InitializeDisplay() =>
        _display = new(this, GameViewingPosture.Standing, ArrangeDisplay);

    private void ArrangeDisplay(GameDisplayMetrics metrics)
    {
        HeaderPanel.Margin = new(metrics.Gap, metrics.Gap, metrics.Gap, 0);
        PreviewDock.Margin = new(metrics.Gap);
        PoseCanvas.Width = PreviewDock.Width = metrics.PreviewWidth;
        // Keeps the preview at a 4:3 aspect, for example 240 wide gives 180 high.
        PoseCanvas.Height = metrics.PreviewWidth * 3 / 4;
        HeaderPanel.Padding = new(metrics.Compact ? 12 : 16);
        ActionDistancePanel.Orientation = Orientation.Horizontal;
        // The side columns take whichever is wider: two buttons plus spacing, or about five and a
        // half body-text widths. With ButtonHeight 72 and Body 28 that is max(152, 178) = 178.
        double sideWidth = Math.Max(metrics.ButtonHeight * 2 + 8, metrics.Body * 5.5 + 24);
        TitleColumn.Width = ControlsColumn.Width = new(sideWidth);
        RunStatusColumn.Width = new(1, GridUnitType.Star);
        // Width left for the centre line after both gaps, both header paddings, two fixed 16
        // margins and both side columns. At 1600 wide with gap 24, padding 16 and side 178 this
        // gives 1600-48-32-32-356 = 1132. Math.Max keeps it at least 1 on narrow windows.
        double lineWidth = Math.Max(1, ActualWidth - 2 * metrics.Gap - 2 * HeaderPanel.Padding.Left - 2 * 16 - 2 * sideWidth);
        StatsViewbox.MaxWidth = ActionText.MaxWidth = lineWidth;
        // Reserves about four instruction-size widths plus 20 beside the status so it trims before
        // crowding the stats.
        StatusText.MaxWidth = Math.Max(1, lineWidth - metrics.Instruction * 4 - 20);
        foreach (TextBlock line in new[] { ActionText, DistanceText, SpeedText, ScoreText, LevelText, StatusText })
        {
            line.MaxLines = 1;
            line.TextWrapping = TextWrapping.NoWrap;
            line.TextTrimming = TextTrimming.CharacterEllipsis;
        }
        ReturnSlot.MinHeight = metrics.ButtonHeight;
        GameReturnButton.Margin = new(metrics.Gap + HeaderPanel.Padding.Left, metrics.Gap + HeaderPanel.Padding.Top, 0, 0);
        ExtraStats.Visibility = Visibility.Visible;
        // Re-applies the current text so its visibility is re-evaluated against the possibly
        // changed Compact flag.
        SetStatus(StatusText.Text);
        SetupPanel.Width = Math.Max(1, Math.Min(1000, ActualWidth - 2 * metrics.Gap));
        SetupPanel.MaxHeight = Math.Max(1, ActualHeight - 2 * metrics.Gap);
        SetupPanel.Margin = new(metrics.Gap);
        // Pushes the same metrics into the web page so its CSS sizes track the native layout.
        ApplyWebDisplay();
    }

    private async void ApplyWebDisplay()
    {
        // Skips the push before the WebView2 core exists; the scene load calls this again once the
        // page reports ready.
        if (IsInactive || GameScene.CoreWebView2 is null) return;
        var metrics = _display.Metrics;
        string json = JsonSerializer.Serialize(new
        {
            body = metrics.Body,
            metric = metrics.Metric,
            action = metrics.Instruction,
            button = metrics.ButtonHeight,
            preview = metrics.PreviewWidth,
        });
        try
        {
            // The optional call makes this a no-op if the injected display function is not defined
            // in the current document.
            await GameScene.ExecuteScriptAsync(
                $"window.dormeNexWindowsDisplay?.({json})");
        }
        catch (Exception ex)
        {
            // Script failures during teardown are expected and not logged.
            if (!IsInactive) CrashLog.Write("Ski.Display", ex);
        }
    }

    private bool IsInactive => _disposed || _leaving;

    /// <summary>
    /// Requests analyzed frames about every 33 ms, roughly 30 per second.
    /// </summary>
    private readonly BodyTrackingSession _tracking = new(frameInterval: TimeSpan.FromMilliseconds(33));
    private readonly SkiBody2DActionClassifier _classifier = new();
    private readonly AudioPlayerService _music = new();
    private readonly Stopwatch _clock = Stopwatch.StartNew();
    private readonly DispatcherTimer _watchdog = new() { Interval = TimeSpan.FromMilliseconds(200) };
    private readonly DormeNexDbContext _db = DormeNexDbContext.CreateDefault();
    private readonly UserPreferenceRepository _preferences;
    /// <summary>
    /// Tail of the chain of mirror-preference writes, so each new write waits for the previous one
    /// and teardown can await the last.
    /// </summary>
    private Task _preferenceWrite = Task.CompletedTask;
    /// <summary>
    /// Held so PrepareToNavigateFromAsync can wait for an in-flight load or refresh to finish.
    /// </summary>
    private Task _initialization = Task.CompletedTask;
    /// <summary>
    /// Completed by the page's ready message and replaced on every load. It is cancelled on refresh
    /// or teardown and faulted by ShowFailure.
    /// </summary>
    private TaskCompletionSource<bool> _sceneReady;
    private SkiSceneBridge _bridge;
    private bool _disposed, _leaving, _populating;
    /// <summary>
    /// _waiting starts true, so controls are withheld until the first frame that confirms the
    /// player is standing.
    /// </summary>
    private bool _started, _userPaused, _waiting = true, _busy;
    private bool _incident, _gameOver;
    /// <summary>
    /// Time of the last usable pose, in seconds on _clock; the watchdog compares against it.
    /// </summary>
    private double _lastPoseTime;
    /// <summary>
    /// Guards _previewBitmap between the dispatcher-side frame update, the paint handler and
    /// teardown.
    /// </summary>
    private readonly object _previewGate = new();
    private BodyPoseResult _latestPose;
    private SKBitmap _previewBitmap;
    private string _sceneStatus = "";

    public SkiPage()
    {
        InitializeComponent();
        InitializeDisplay();
        _preferences = new(_db);
        _tracking.AnalyzedFrameAvailable += OnFrame;
        _tracking.TrackingLost += OnTrackingLost;
        _tracking.StatusChanged += OnStatus;
        _watchdog.Tick += OnWatchdog;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Stored before awaiting so navigation away can wait on the same task.
        _initialization = InitializeAsync();
        await _initialization;
    }

    private async Task InitializeAsync()
    {
        try
        {
            StartButton.IsEnabled = false;
            // Camera enumeration starts first so it overlaps the preference read and the scene
            // load.
            var cameras = _tracking.RefreshCamerasAsync();
            string mirrored = await _preferences.GetAsync("skiCameraControlMirrored");
            // The page may have been left while the preference was read.
            if (IsInactive) return;
            // A missing or unparsable stored value leaves mirroring off.
            MirrorToggle.IsChecked = bool.TryParse(mirrored, out bool isMirrored) && isMirrored;
            await Task.WhenAll(InitializeSceneAsync(), cameras);
            if (IsInactive) return;
            PopulateCameras();
            // The enumeration result decides whether Start is usable.
            StartButton.IsEnabled = await cameras;
            SetupStatusText.Text = StartButton.IsEnabled
                ? "场景已就绪，请启动摄像头" : "未发现摄像头，请连接设备并刷新";
            SetStatus("");
        }
        // A refresh replaced this load's scene, and the newer load reports its own outcome.
        catch (OperationCanceledException) { }
        catch (Exception ex) { ShowFailure(ex); }
    }

    private async Task InitializeSceneAsync()
    {
        if (GameScene.CoreWebView2 is null)
        {
            await GameScene.EnsureCoreWebView2Async();
            if (IsInactive) return;
            var core = GameScene.CoreWebView2;
            // Injected into every document the view creates. The script adds a style block that
            // sizes text from CSS variables and hides the page's own HUD and pause overlay. It
            // watches the HUD for changes and posts a windowsHud message carrying the level and a
            // translated status, but only when the level or status changed. It also defines the
            // function that ApplyWebDisplay calls to set those variables.
            await core.AddScriptToExecuteOnDocumentCreatedAsync(@"(() => {
  const install = () => {
    if (document.getElementById('windows-game-display')) return;
    const style = document.createElement('style');
    style.id = 'windows-game-display';
    style.textContent = `
      :root { --win-body:28px; --win-metric:36px; --win-action:44px; --win-button:72px; --win-preview:240px; }
      #trail-mark { display:none !important; }
      /* Windows already presents tracking/user pause instructions above the scene. */
      #overlay-paused { display:none !important; }
      #hud { display:none !important; }
      .hud-group { max-width:100%; flex-wrap:wrap; }
      .hud-item { min-width:0; padding:8px 12px; }
      .hud-item small, #hud-level, #hud-status { font-size:var(--win-body); letter-spacing:0; }
      .hud-item span { font-size:var(--win-metric); }
      .overlay { padding:20px; overflow:auto; }
      .overlay-panel { width:min(900px, calc(100% - var(--win-preview) - 24px)); margin-inline:0 !important; }
      .overlay h1 { font-size:var(--win-action); line-height:1.2; }
      .overlay h1 span, .overlay .lede, .overlay .hint, .overlay .hint strong,
      .overlay .stats, .overlay .action, .overlay .eyebrow, #best-record,
      #loading, #loading .detail { font-size:var(--win-body) !important; line-height:1.4; }
      .overlay .lede { max-width:100%; }
      .overlay .stats b { font-size:var(--win-metric); }
      .overlay .action { min-height:var(--win-button); box-sizing:border-box; }
      #crash-action { width:auto; height:auto; min-width:var(--win-button); border-radius:16px; padding:16px 24px; }
      @media(max-width:1000px), (max-height:600px) {
        #hud-level { display:none; }
        .overlay .eyebrow, .overlay h1 span { display:none; }
      }
    `;
    document.head.append(style);
    // Mirror display-only state into the native header without changing shared gameplay.
    const hud = document.getElementById('hud');
    if (hud) {
      const labels = {'Regaining balance…':'正在恢复平衡…', 'Getting back up…':'正在起身…',
        'Ski patrol is coming…':'救援人员正在赶来…', 'Getting you onto the stretcher…':'正在转移至担架…',
        'Ski patrol is taking you to safety…':'正在护送至安全区…', 'Back on your skis':'已恢复滑雪',
        'Stumbling…':'失去平衡', 'Big Air!':'高空腾跃', 'Airborne':'腾空中', 'Tuck Boost':'下蹲加速'};
      let previous = '';
      const publish = () => {
        const raw = document.getElementById('hud-status').textContent;
        const level = document.getElementById('hud-level').textContent;
        const signature = level + '|' + raw;
        if (signature === previous) return;
        previous = signature;
        window.chrome?.webview?.postMessage({type:'windowsHud',
          level,
          status:labels[raw] || raw.replace(/^Shield · (.*)s$/, '护盾 $1 秒')});
      };
      new MutationObserver(publish).observe(hud, {subtree:true, childList:true, characterData:true});
      publish();
    }
  };
  window.dormeNexWindowsDisplay = (m) => {
    install();
    for (const key of ['body','metric','action','button','preview'])
      if (Number.isFinite(m[key])) document.documentElement.style.setProperty('--win-' + key, m[key] + 'px');
  };
  if (document.readyState === 'loading') document.addEventListener('DOMContentLoaded', install, {once:true});
  else install();
})();");
            if (IsInactive) return;
            // Serves the bundled game folder under an https host name, so the scene loads from a
            // fixed origin that IsSceneUri can recognise.
            core.SetVirtualHostNameToFolderMapping("dormenex-ski.local",
                Path.Combine(AppContext.BaseDirectory, "Resources", "GameWeb"),
                CoreWebView2HostResourceAccessKind.DenyCors);
            core.Settings.AreDefaultContextMenusEnabled = false;
            core.Settings.AreDevToolsEnabled = false;
            core.Settings.IsStatusBarEnabled = false;
            core.NavigationStarting += OnNavigationStarting;
            core.NewWindowRequested += OnNewWindow;
            core.PermissionRequested += OnPermission;
            core.ProcessFailed += OnProcessFailed;
            core.WebMessageReceived += OnMessage;
            GameScene.NavigationCompleted += OnNavigationCompleted;
        }
        // Each load gets a fresh bridge, and closing the old one stops it from driving a replaced
        // scene. On refresh the core already exists, so only this part and the navigation run
        // again.
        _bridge?.Close();
        _bridge = new(async script => await GameScene.ExecuteScriptAsync(script));
        // A load still waiting for its ready message is cancelled, so its wait cannot time out
        // later and fail the scene that replaced it.
        _sceneReady?.TrySetCanceled();
        _sceneReady = new(TaskCreationOptions.RunContinuationsAsynchronously);
        GameScene.CoreWebView2.Navigate("https://dormenex-ski.local/SkiGame/ski.html");
        // A missing ready message fails the load after 45 seconds with a timeout, which
        // InitializeAsync routes to ShowFailure.
        await _sceneReady.Task.WaitAsync(TimeSpan.FromSeconds(45));
        ApplyWebDisplay();
    }

    /// <summary>
    /// Only an exact https URI on the local host with the game page path counts; different paths
    /// and hosts fail.
    /// </summary>
    private static bool IsSceneUri(string uri) => Uri.TryCreate(uri, UriKind.Absolute, out var result)
        && result.Scheme == "https" && result.Host == "dormenex-ski.local"
        && result.AbsolutePath == "/SkiGame/ski.html";
    private void OnNavigationStarting(CoreWebView2 sender, CoreWebView2NavigationStartingEventArgs args) =>
        args.Cancel = !IsSceneUri(args.Uri);
    private void OnNewWindow(CoreWebView2 sender, CoreWebView2NewWindowRequestedEventArgs args) =>
        args.Handled = true;
    private void OnPermission(CoreWebView2 sender, CoreWebView2PermissionRequestedEventArgs args) =>
        args.State = CoreWebView2PermissionState.Deny;
    private void OnNavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        if (!args.IsSuccess) ShowFailure(new InvalidOperationException($"雪山场景加载失败：{args.WebErrorStatus}"));
    }
    private void OnProcessFailed(CoreWebView2 sender, CoreWebView2ProcessFailedEventArgs args) =>
        ShowFailure(new InvalidOperationException("雪山场景进程已退出，请刷新场景"));

    private void OnMessage(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        // Ignores messages after leaving and any message whose source is not the game page.
        if (IsInactive || !IsSceneUri(args.Source)) return;
        try
        {
            using var document = JsonDocument.Parse(args.WebMessageAsJson);
            var root = document.RootElement;
            if (!root.TryGetProperty("type", out var typeElement)) return;
            switch (typeElement.GetString())
            {
                case "ready":
                    // A mismatched protocol version throws, and the catch below turns it into a
                    // visible failure.
                    if (root.GetProperty("protocolVersion").GetInt32() != SkiSceneBridge.ProtocolVersion)
                        throw new InvalidOperationException("滑雪场景协议版本不兼容");
                    _sceneReady?.TrySetResult(true);
                    break;
                case "state":
                    if (_bridge is null || !_bridge.TryReadState(root, out var state)) break;
                    DistanceText.Text = $"距离 {state.Distance:F0} m";
                    // Multiplying by 3.6 converts metres per second to km/h, so 10 becomes 36.
                    SpeedText.Text = $"速度 {state.Speed * 3.6:F0} km/h";
                    ScoreText.Text = $"得分 {state.Score}";
                    // Incident phases keep the run going but block player input in OnFrame.
                    _incident = state.Phase is "Recovering" or "Rescuing";
                    _gameOver = state.Phase == "Crashed";
                    // Pause is disabled once the run has crashed, because only a restart can
                    // continue it.
                    PauseButton.IsEnabled = _started && !_gameOver;
                    if (_gameOver)
                    {
                        _music.Pause();
                        ActionText.Text = "本轮结束";
                        SetStatus("本轮结束，可重新开始");
                    }
                    else if (_incident)
                    {
                        ActionText.Text = state.Phase == "Rescuing" ? "救援中" : "恢复平衡";
                        SetStatus("");
                    }
                    break;
                case "windowsHud":
                    // Strips the page's level prefix so only the level value follows the native
                    // label.
                    LevelText.Text = "等级 " + root.GetProperty("level").GetString()?.Replace("Lv. ", "");
                    // Kept even when not shown so OnFrame can restore it once normal skiing
                    // resumes.
                    _sceneStatus = root.GetProperty("status").GetString() ?? "";
                    if (!_waiting && !_userPaused && !_gameOver && !_incident) SetStatus(_sceneStatus);
                    break;
                case "restartRequested":
                    // Restarts only after a crash and only for the current bridge session, so a
                    // late request from a replaced scene is ignored.
                    if (_gameOver && root.GetProperty("sessionId").GetString() == _bridge?.SessionId)
                        OnRestart(this, new()); break;
                case "error":
                    throw new InvalidOperationException(
                        root.TryGetProperty("message", out var message)
                        ? message.GetString() : "滑雪场景错误");
            }
        }
        catch (Exception ex) { ShowFailure(ex); }
    }

    private void PopulateCameras()
    {
        // Suppresses OnCameraSelectionChanged while the list and selection are set in code, so
        // filling the list does not re-select a camera.
        _populating = true;
        CameraSelector.ItemsSource = _tracking.AvailableCameras;
        CameraSelector.SelectedItem = _tracking.SelectedCamera;
        _populating = false;
    }

    private async void OnCameraSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_populating || IsInactive || CameraSelector.SelectedItem is not
            DormeNex.MediaPipe.Models.CameraDeviceInfo camera) return;
        try
        {
            await _tracking.SelectCameraAsync(camera);
            // Start is re-enabled only when the bridge is open and the scene finished loading
            // successfully.
            if (!IsInactive) StartButton.IsEnabled = _bridge is { IsClosed: false }
                && _sceneReady?.Task.IsCompletedSuccessfully == true;
        }
        catch (Exception ex) { ShowFailure(ex); }
    }

    private async void OnStart(object sender, RoutedEventArgs e)
    {
        if (_busy || IsInactive) return;
        _busy = true;
        StartButton.IsEnabled = false;
        try
        {
            SetupStatusText.Text = "正在启动摄像头与姿态识别…";
            // The run starts only if tracking actually started.
            if (await _tracking.StartAsync() && !IsInactive) await StartRunAsync();
        }
        catch (Exception ex) { ShowFailure(ex); }
        finally
        {
            _busy = false;
            if (!IsInactive) StartButton.IsEnabled = _bridge is { IsClosed: false }
                && _sceneReady?.Task.IsCompletedSuccessfully == true;
        }
    }

    private async Task StartRunAsync()
    {
        if (_bridge is null || _bridge.IsClosed)
            throw new InvalidOperationException("请先刷新滑雪场景");
        // Cleared during the reset so frames and the watchdog ignore the run until it is set up
        // again.
        _started = false;
        // The seed covers the full unsigned 32-bit range, from 0 to 4294967295.
        await _bridge.ResetAsync((uint)Random.Shared.NextInt64(0, 1L << 32));
        if (IsInactive) return;
        _classifier.Reset();
        _userPaused = _incident = _gameOver = false;
        _waiting = true;
        _started = true;
        // Resets the watchdog clock so the player gets the full 0.65 s grace before the first
        // pause.
        _lastPoseTime = _clock.Elapsed.TotalSeconds;
        SetupPanel.Visibility = Visibility.Collapsed;
        PoseCanvas.Visibility = PreviewToggle.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        PauseButton.IsEnabled = RestartButton.IsEnabled = true;
        PauseIcon.Glyph = "\uE769";
        AutomationProperties.SetName(PauseButton, "暂停");
        ToolTipService.SetToolTip(PauseButton, "暂停");
        ActionText.Text = "站立校准";
        SetStatus("请后退，让头部和双脚入镜");
        // The looping track is loaded and then held paused until OnFrame sees confirmed standing
        // and resumes it.
        _music.Play("ski.mp3", loop: true);
        _music.Pause();
        _watchdog.Start();
    }

    private void OnFrame(byte[] pixels, int width, int height, BodyPoseResult pose)
    {
        if (IsInactive || !_started) return;
        // The bitmap is created here and then belongs to the queued callback. It is disposed if
        // the callback cannot be queued or the page went inactive.
        var bitmap = CameraPosePreview.CreateBitmap(pixels, width, height);
        if (!DispatcherQueue.TryEnqueue(async () =>
        {
            if (IsInactive || !_started)
            {
                bitmap.Dispose();
                return;
            }
            lock (_previewGate)
            {
                // Replaces the shown preview and disposes the previous bitmap under the same lock
                // the paint handler uses.
                _previewBitmap?.Dispose();
                _previewBitmap = bitmap;
            }
            _latestPose = pose;
            PoseCanvas.Invalidate();
            FramingText.Text = FullBodyFraming.Hint(pose);
            // While another async step runs, the frame still updates the preview but is not
            // classified.
            if (_busy) return;
            _busy = true;
            try
            {
                var now = _clock.Elapsed.TotalSeconds;
                // Mirrors each normalized landmark horizontally before classifying, so an X of 0.2
                // becomes 0.8.
                var flippedPose = pose is null ? null : pose with
                {
                    Landmarks = pose.Landmarks
                        .Select(p => p with { X = 1f - p.X }).ToArray()
                };
                var frame = _classifier.Classify(flippedPose, now,
                    MirrorToggle.IsChecked == true);
                if (frame.BodyAction is MarathonBodyAction.Calibrating or MarathonBodyAction.NoPose)
                {
                    // Calibration or a lost body pauses the scene. Returning before _lastPoseTime
                    // is updated means the watchdog may pause again as well.
                    await PauseForTrackingAsync();
                    if (!IsInactive)
                    {
                        ActionText.Text = _userPaused ? "已暂停" :
                            frame.BodyAction == MarathonBodyAction.Calibrating ?
                            "站立校准" : "全身入镜";
                        SetStatus(frame.BodyAction == MarathonBodyAction.Calibrating ?
                            $"自然站立校准中 {_classifier.CalibrationProgress:P0}" :
                            "请后退，让头部和双脚入镜");
                    }
                    return;
                }
                _lastPoseTime = now;
                if (_userPaused || _gameOver || _bridge is null) return;
                // After any pause, controls resume only on a frame the classifier confirms as
                // standing.
                if (_waiting && !frame.ConfirmedStanding) return;
                if (_waiting) { _waiting = false; _music.Resume(); }
                // Sends unpaused controls. During an incident steering is zeroed and tuck and jump
                // are suppressed, so the scene's recovery plays out undisturbed.
                await _bridge.SetControlsAsync(false, _incident ? 0 : frame.Steering,
                    !_incident && frame.Tuck, !_incident && frame.Jump, "trackingLost");
                if (IsInactive) return;
                if (!_incident)
                    ActionText.Text = frame.BodyAction == MarathonBodyAction.Jumping ? "跳跃" :
                        frame.Tuck ? "下蹲" : frame.Steering < 0 ? "左转" :
                        frame.Steering > 0 ? "右转" : "直行";
                // Restores the scene's latest status that windowsHud messages stored while it
                // could not be shown.
                if (!_incident) SetStatus(_sceneStatus);
            }
            catch (Exception ex) { ShowFailure(ex); }
            finally { _busy = false; }
        }))
            bitmap.Dispose();
    }

    private async Task PauseForTrackingAsync()
    {
        // Every pause, user or tracking, sets _waiting, so play only resumes after the classifier
        // again confirms standing.
        _waiting = true;
        _music.Pause();
        if (_bridge is not null)
            await _bridge.SetControlsAsync(true, 0, false, false, _userPaused ? "userPaused" : "trackingLost");
    }

    private void OnTrackingLost() =>
        DispatcherQueue.TryEnqueue(() => _lastPoseTime = double.NegativeInfinity);

    private async void OnWatchdog(object sender, object args)
    {
        if (IsInactive || !_started || _busy
            || _clock.Elapsed.TotalSeconds - _lastPoseTime <= 0.65) return;
        _busy = true;
        try
        {
            await PauseForTrackingAsync();
            if (!IsInactive) { ActionText.Text = _userPaused ? "已暂停" : "全身入镜"; SetStatus("请自然站立，让头部和双脚入镜"); }
        }
        catch (Exception ex) { ShowFailure(ex); }
        finally { _busy = false; }
    }

    private async void OnPause(object sender, RoutedEventArgs e)
    {
        if (!_started || _gameOver) return;
        // Toggles the pause. Resuming still goes through PauseForTrackingAsync, which keeps the
        // scene paused until a standing frame resumes it.
        _userPaused = !_userPaused;
        ActionText.Text = _userPaused ? "已暂停" : "自然站立";
        PauseIcon.Glyph = _userPaused ? "\uE768" : "\uE769";
        AutomationProperties.SetName(PauseButton, _userPaused ? "继续" : "暂停");
        ToolTipService.SetToolTip(PauseButton, _userPaused ? "继续" : "暂停");
        try
        {
            await PauseForTrackingAsync();
            if (!IsInactive) SetStatus(_userPaused ? "已暂停" : "自然站立后继续");
        }
        catch (Exception ex) { ShowFailure(ex); }
    }

    private async void OnRestart(object sender, RoutedEventArgs e)
    {
        if (_busy || !_started || IsInactive) return;
        _busy = true;
        try { await StartRunAsync(); }
        catch (Exception ex) { ShowFailure(ex); }
        finally { _busy = false; }
    }

    private void SetStatus(string text)
    {
        StatusText.Text = text;
        ToolTipService.SetToolTip(StatusText, text);
        // Hidden in compact layouts, when empty, or when it would only repeat the action line.
        StatusText.Visibility = _display.Metrics.Compact || string.IsNullOrWhiteSpace(text) || text == ActionText.Text
            ? Visibility.Collapsed : Visibility.Visible;
    }

    private async void OnReturnToTraining(object sender, RoutedEventArgs e)
    {
        GameReturnButton.IsEnabled = false;
        try
        {
            // Otherwise the page runs its own cleanup before navigating back.
            if (App.MainWindow is MainWindow window) await window.ReturnToTrainingAsync();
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

    private async void OnConfigure(object sender, RoutedEventArgs e)
    {
        if (IsInactive) return;
        try
        {
            // Stops frames and the watchdog from acting before tracking is shut down.
            _started = false;
            _watchdog.Stop();
            await PauseForTrackingAsync();
            await _tracking.StopAsync();
            if (IsInactive) return;
            SetupPanel.Visibility = Visibility.Visible;
            PoseCanvas.Visibility = Visibility.Collapsed;
            PauseButton.IsEnabled = RestartButton.IsEnabled = false;
            StartButton.IsEnabled = _bridge is { IsClosed: false }
                && _sceneReady?.Task.IsCompletedSuccessfully == true;
        }
        catch (Exception ex) { ShowFailure(ex); }
    }

    private async void OnRefresh(object sender, RoutedEventArgs e)
    {
        if (_busy || IsInactive) return;
        _busy = true;
        try
        {
            _started = false;
            _watchdog.Stop();
            _music.Stop();
            await _tracking.StopAsync();
            // InitializeAsync reports its own errors, and the OperationCanceledException it
            // swallows covers the replaced ready wait.
            _initialization = InitializeAsync();
            await _initialization;
        }
        finally { _busy = false; }
    }

    private async void OnMirror(object sender, RoutedEventArgs e)
    {
        bool mirrored = MirrorToggle.IsChecked == true;
        try
        {
            var previous = _preferenceWrite;
            // Chains this write after the previous one, so rapid toggles are saved in order.
            _preferenceWrite = SaveMirrorAsync(previous, mirrored);
            // The mirror setting changes how poses are classified, so the classifier starts over
            // and the player must confirm standing again.
            _classifier.Reset();
            if (_started) await PauseForTrackingAsync();
        }
        catch (Exception ex) { ShowFailure(ex); }
    }

    private async Task SaveMirrorAsync(Task previous, bool mirrored)
    {
        // Preserve preference-write ordering without stranding the UI task in a
        // faulted previous write.
        try { await previous; await _preferences.SetAsync("skiCameraControlMirrored", mirrored.ToString()); }
        catch (Exception) { }
    }
    private void OnPreview(object sender, RoutedEventArgs e) =>
        PoseCanvas.Visibility = _started && PreviewToggle.IsChecked == true
            ? Visibility.Visible : Visibility.Collapsed;
    private void OnStatus(string status) => DispatcherQueue.TryEnqueue(() =>
    {
        if (!IsInactive) SetupStatusText.Text = status;
    });

    private void OnPosePaintSurface(object sender, SKPaintSurfaceEventArgs e)
    {
        lock (_previewGate)
            CameraPosePreview.Draw(e, _previewBitmap, _latestPose);
    }

    private void ShowFailure(Exception ex)
    {
        // Faulting the pending ready wait first ends a load in progress, even when the page is
        // already leaving.
        _sceneReady?.TrySetException(ex);
        if (IsInactive) return;                // navigation/app shutdown owns teardown
        _bridge?.Close();
        _watchdog.Stop();
        _music.Pause();
        _started = false;
        // Shows the message both in the header and on the setup panel, which becomes visible for a
        // refresh or retry.
        SetStatus(SetupStatusText.Text = ex.Message);
        SetupPanel.Visibility = Visibility.Visible;
        StartButton.IsEnabled = false;
        PauseButton.IsEnabled = RestartButton.IsEnabled = false;
    }

    public async Task PrepareToNavigateFromAsync()
    {
        // Setting _leaving makes IsInactive true, so pending continuations stop touching UI.
        // Cancelling the ready wait lets the awaited initialization finish quickly instead of
        // running until its timeout.
        _leaving = true;
        _started = false;
        _watchdog.Stop();
        _music.Stop();
        _sceneReady?.TrySetCanceled();
        _bridge?.Close();
        await _initialization;
        await _tracking.StopAsync();
        await _preferenceWrite;
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Handlers are detached before the tracking session and player are disposed, so no late
        // frame or status reaches a torn-down page.
        _disposed = true;
        _bridge?.Close();
        _sceneReady?.TrySetCanceled();
        _watchdog.Stop();
        _tracking.AnalyzedFrameAvailable -= OnFrame;
        _tracking.TrackingLost -= OnTrackingLost;
        _tracking.StatusChanged -= OnStatus;
        _tracking.Dispose();
        _music.Dispose();
        if (GameScene.CoreWebView2 is { } core)
        {
            core.WebMessageReceived -= OnMessage;
            core.NavigationStarting -= OnNavigationStarting;
            core.NewWindowRequested -= OnNewWindow;
            core.PermissionRequested -= OnPermission;
            core.ProcessFailed -= OnProcessFailed;
        }
        GameScene.NavigationCompleted -= OnNavigationCompleted;
        GameScene.Close();
        // Released under the gate so a paint in progress does not draw a disposed bitmap.
        lock (_previewGate) { _previewBitmap?.Dispose(); _previewBitmap = null; }
        _display.Dispose();
        _db.Dispose();
        base.OnNavigatedFrom(e);
    }
}
