/*
 * Runs a head-steered starship game. A head-tracking session turns camera frames into head
 * directions, and a 60 Hz timer advances a run engine (fuel, score, supplies, phase) and a world
 * state (player, hazards, supply positions). After each tick, the state is sent to a
 * WebView2-hosted 3D scene through a bridge. Collision and collection events are queued during a
 * tick and sent with the next sync payload. A run only advances once the bridge is Ready and a
 * scene session has started; manual pause and tracking loss both go through the engine's
 * tracking-lost handler. Leaving the page stops the timers, awaits initialization, then stops the
 * camera; navigating away tears down the subscriptions, bridge, WebView and preview bitmap.
 */
using System.Diagnostics;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Web.WebView2.Core;
using SkiaSharp;
using SkiaSharp.Views.Windows;
using DormeNex.Core.Starship;
using DormeNex.Core.Training;
using DormeNex.MediaPipe.Models;
using DormeNex.Services;
using Windows.Foundation;
using Windows.Graphics;

namespace DormeNex.Views.Games.HeadPilotStarship;

public sealed partial class StarshipPage : Page, IAsyncNavigationCleanup
{
    /// <summary>
    /// The watchdog timer calls the bridge's CheckWatchdogs every 250 ms, four times a second.
    /// </summary>
    private static readonly TimeSpan WatchdogTickInterval = TimeSpan.FromMilliseconds(250);
    /// <summary>
    /// Raises OnGameTick; it only runs after StartRun has opened the run gate.
    /// </summary>
    private readonly DispatcherTimer _gameTimer;
    private readonly DispatcherTimer _watchdogTimer;
    private readonly HeadTrackingSession _headTracking;
    private readonly StarshipSceneBridge _bridge;
    /// <summary>
    /// Measures real time between ticks. It is restarted on every tick and on every resume, so the
    /// next elapsed value leaves out setup and pause time.
    /// </summary>
    private readonly Stopwatch _clock = new();
    /// <summary>
    /// Filled during a tick and emptied by BuildPayload, so each event goes into exactly one
    /// payload.
    /// </summary>
    private readonly List<StarshipVisualEventState> _visualEvents = [];
    /// <summary>
    /// Guards _previewBitmap, which the tracking callback replaces, the paint handler reads and
    /// DisposeSession frees.
    /// </summary>
    private readonly object _previewGate = new();
    /// <summary>
    /// Starts completed, so PrepareToNavigateFromAsync can await it even if OnNavigatedTo never
    /// ran.
    /// </summary>
    private Task _initializationTask = Task.CompletedTask;
    private GameDisplayController _display = null!;
    /// <summary>
    /// The same seed is passed to every scene session that RunSceneAsync starts.
    /// </summary>
    private const int SceneSeed = unchecked((int)0x5350494E);
    /// <summary>
    /// Created here so the HUD and tracking handlers can read Phase before the first StartRun,
    /// which replaces it with a fresh engine.
    /// </summary>
    private StarshipRunEngine _engine = new(null, StarshipRunEngine.InitialFuel, StarshipRunEngine.FuelDrainPerSecond);
    private StarshipWorldState _world = new();
    private SKBitmap? _previewBitmap;
    private HeadDirection _currentDirection;
    private double _runTime;
    /// <summary>
    /// Distance to the current supply shown on the HUD. It is reset to the spawn distance for each
    /// run and then derived from the world's supply Z.
    /// </summary>
    private double _supplyDistance = StarshipRunEngine.SupplySpawnDistance;
    /// <summary>
    /// Id of the supply whose committed direction has already moved the ship, so the same maneuver
    /// is not applied again on later ticks.
    /// </summary>
    private Guid? _appliedManeuverSupplyId;
    /// <summary>
    /// RunSceneAsync sets this and _gatingSessionId to the same fresh id. StartRun only reports a
    /// scene failure while the two are equal.
    /// </summary>
    private string _sceneSessionId = "";
    private string _gatingSessionId = "";
    /// <summary>
    /// Set by PrepareToNavigateFromAsync. Async continuations and preview callbacks check it and
    /// stop touching the UI.
    /// </summary>
    private bool _leaving;
    /// <summary>
    /// True while the camera list is filled from code, so OnCameraSelectionChanged does not switch
    /// cameras at that point.
    /// </summary>
    private bool _isPopulatingCameras;
    private bool _manualPause;
    /// <summary>
    /// Latest head-lost state, recorded even while paused or before the run gate opens. Resuming
    /// from a manual pause reads it.
    /// </summary>
    private bool _headLost;
    private bool _hasStarted;
    private bool _isCockpitView;
    /// <summary>
    /// Opens only after the scene session is ready. It gates ticks, syncs, pause, the cockpit
    /// toggle and the tracking-loss handlers.
    /// </summary>
    private bool _runGateOpen;
    /// <summary>
    /// Makes sure the GameOver visual event is queued only once per run.
    /// </summary>
    private bool _gameOverEventSent;
    /// <summary>
    /// Set first thing in DisposeSession. Every callback that can arrive after teardown checks it.
    /// </summary>
    private bool _isDisposed;
    /// <summary>
    /// Increasing sequence number stamped on each payload. It is reset to 0 for each scene session.
    /// </summary>
    private long _sceneSequence;
    /// <summary>
    /// Visual event ids, starting at 0 in each scene session.
    /// </summary>
    private long _nextVisualEventId;

    public StarshipPage()
    {
        // InitializeComponent runs first so the named elements that ArrangeDisplay uses exist
        // before the display controller is created.
        InitializeComponent();
        InitializeDisplay();
        var modelDirectory = Path.Combine(AppContext.BaseDirectory, "Resources", "Models", "mediapipe");
        _headTracking = new HeadTrackingSession(modelDirectory, HeadDirectionMapper.StarshipUpActivationThreshold);
        _headTracking.DirectionChanged += OnDirectionChanged;
        _headTracking.StatusChanged += OnTrackingStatusChanged;
        _headTracking.TrackingLost += OnTrackingLost;
        _headTracking.TrackingRestored += OnTrackingRestored;
        _headTracking.PreviewFrameAvailable += OnPreviewFrameAvailable;
        // The bridge runs scripts through this page's WebView2 and takes its times in milliseconds
        // from Environment.TickCount64.
        _bridge = new StarshipSceneBridge(
            new WebView2StarshipSceneExecutor(GameScene),
            new SystemStarshipSceneClock());
        _bridge.StateChanged += OnBridgeStateChanged;
        _bridge.PageError += OnBridgePageError;
        _bridge.SyncResultReceived += OnBridgeSyncResult;
        _bridge.ConsoleLog += OnBridgeConsoleLog;
        // An interval of 1/60 s, about 16.7 ms.
        _gameTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1.0 / 60.0) };
        _gameTimer.Tick += OnGameTick;
        _watchdogTimer = new DispatcherTimer { Interval = WatchdogTickInterval };
        _watchdogTimer.Tick += (_, _) => _bridge.CheckWatchdogs();
    }
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The task is stored before it is awaited so PrepareToNavigateFromAsync can wait for it;
        // the override itself has to stay async void.
        _initializationTask = InitializePageAsync();
        await _initializationTask;
    }

    private async Task InitializePageAsync()
    {
        try
        {
            // The scene is set up before the camera. After each await, the method returns if the
            // page is being disposed or left, so it does not touch a torn-down page.
            await InitializeGameSceneAsync();
            if (_isDisposed || _leaving) return;
            var ready = await _headTracking.InitializeAsync();
            if (_isDisposed || _leaving) return;
            // Brackets the programmatic fill so setting SelectedItem does not trigger
            // SelectCameraAsync.
            _isPopulatingCameras = true;
            CameraSelector.ItemsSource = _headTracking.AvailableCameras;
            CameraSelector.SelectedItem = _headTracking.SelectedCamera;
            _isPopulatingCameras = false;
            // StartAsync is only called when InitializeAsync reported ready; otherwise started is
            // false without trying.
            var started = ready && await _headTracking.StartAsync();
            if (_isDisposed || _leaving) return;
            // The Start button depends on the camera here. OnBridgeStateChanged sets it again from
            // IsReady when the scene becomes Ready.
            StartButton.IsEnabled = started;
            if (!started) PreviewPlaceholder.Text = "摄像头未就绪，请检查设备与权限";
        }
        catch (Exception exception)
        {
            CrashLog.Write("Starship.Initialize", exception);
            // The failure is always logged, but the UI is only updated while the page is still
            // active.
            if (_isDisposed || _leaving) return;
            StartButton.IsEnabled = false;
            // The chained assignment puts the same message in both the setup status and the
            // preview placeholder.
            SetupStatusText.Text = PreviewPlaceholder.Text = "摄像头启动失败：" + exception.Message;
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // DisposeSession does nothing on a second call because of _isDisposed. The display
        // controller is disposed after it.
        DisposeSession();
        _display.Dispose();
        base.OnNavigatedFrom(e);
    }

    public async Task PrepareToNavigateFromAsync()
    {
        // Setting _leaving first makes the initialization continuations return at their next
        // check. The timers and clock are stopped so no tick runs while this method waits.
        _leaving = true;
        _gameTimer.Stop();
        _clock.Stop();
        _watchdogTimer.Stop();
        _bridge.SetVisibility(false);
        // 初始化协程仍可能在其中第一个 await 之后恢复
        // 必须等它全部结束，才能安全停止摄像头
        await _initializationTask;
        await _headTracking.StopAsync();
    }

    private void OnPreviewFrameAvailable(byte[] pixels, int width, int height)
    {
        if (_isDisposed || _leaving || width <= 0 || height <= 0) return;
        // The bitmap is built outside the lock so conversion does not block the paint handler.
        var bitmap = CameraPosePreview.CreateBitmap(pixels, width, height);
        lock (_previewGate)
        {
            // Checked again under the lock because teardown may have freed the preview in the
            // meantime. The new bitmap is then freed instead of stored.
            if (_isDisposed || _leaving)
            {
                bitmap.Dispose();
                return;
            }
            _previewBitmap?.Dispose();
            _previewBitmap = bitmap;
        }
        // UI changes are posted to the dispatcher queue. The canvas is only redrawn when the
        // preview panel is shown.
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed || _leaving) return;
            PreviewPlaceholder.Visibility = Visibility.Collapsed;
            if (CameraPreviewPanel.Visibility == Visibility.Visible) CameraPreviewCanvas.Invalidate();
        });
    }

    private void OnPreviewPaintSurface(object? sender, SKPaintSurfaceEventArgs e)
    {
        // The lock is held while drawing so the bitmap cannot be freed or replaced in the middle
        // of a draw. With no frame yet, the surface is cleared to transparent.
        lock (_previewGate)
        {
            if (_previewBitmap == null)
            {
                e.Surface.Canvas.Clear(SKColors.Transparent);
                return;
            }
            CameraPosePreview.Draw(e, _previewBitmap);
        }
    }

    private void OnPreviewToggled(object? sender, RoutedEventArgs e)
    {
        CameraPreviewPanel.Visibility = PreviewToggle.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        // Redraws at once so a newly shown panel paints the latest frame.
        CameraPreviewCanvas.Invalidate();
    }

    private async void OnCameraSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        // Ignores changes made while the list is filled from code, and selections that are not
        // camera entries.
        if (_isPopulatingCameras || CameraSelector.SelectedItem is not CameraDeviceInfo camera) return;
        await _headTracking.SelectCameraAsync(camera);
        if (_isDisposed) return;
        StartButton.IsEnabled = _headTracking.IsReady;
    }
    private async void OnStartGame(object sender, RoutedEventArgs e)
    {
        // Disabled first to block repeat clicks. A running camera is reused; otherwise the camera
        // is started, and on failure the button follows IsReady again.
        StartButton.IsEnabled = false;
        var started = _headTracking.IsRunning || await _headTracking.StartAsync();
        if (_isDisposed) return;
        if (!started)
        {
            StartButton.IsEnabled = _headTracking.IsReady;
            return;
        }
        StartRun();
    }

    private async void OnRestartGame(object sender, RoutedEventArgs e)
    {
        // Same camera check as OnStartGame. On failure the onboarding panel is shown again instead
        // of starting.
        var started = _headTracking.IsRunning || await _headTracking.StartAsync();
        if (_isDisposed) return;
        if (!started)
        {
            OnboardingPanel.Visibility = Visibility.Visible;
            StartButton.IsEnabled = _headTracking.IsReady;
            return;
        }
        StartRun();
    }

    private async void StartRun()
    {
        // Resets the engine, world, timing, supply and flags for a new run, then waits for a new
        // scene session before any tick runs.
        StartButton.IsEnabled = false;
        _engine = new StarshipRunEngine(null, StarshipRunEngine.InitialFuel, StarshipRunEngine.FuelDrainPerSecond);
        _world = new StarshipWorldState();
        // Takes the current head direction with Down folded into None, so the first tick does not
        // use a direction from before the run.
        _currentDirection = MapDirection(_headTracking.CurrentDirection);
        _runTime = 0;
        _supplyDistance = StarshipRunEngine.SupplySpawnDistance;
        _appliedManeuverSupplyId = null;
        _manualPause = false;
        _hasStarted = true;
        _runGateOpen = false;
        _gameOverEventSent = false;
        OnboardingPanel.Visibility = Visibility.Collapsed;
        GameOverPanel.Visibility = Visibility.Collapsed;
        TrackingLostPanel.Visibility = Visibility.Collapsed;
        SceneFailurePanel.Visibility = Visibility.Collapsed;
        MissionPanel.Visibility = Visibility.Visible;
        _isCockpitView = false;
        CockpitViewToggle.IsChecked = false;
        CockpitViewToggle.Visibility = Visibility.Visible;
        ToolTipService.SetToolTip(CockpitViewToggle, "切换到驾驶舱视角");
        PauseButton.Visibility = Visibility.Visible;
        PauseIcon.Glyph = "\uE769";
        PrepareCurrentSupply();
        // Stopped until the new session is ready, so ticks do not advance the fresh engine early.
        _gameTimer.Stop();
        _clock.Stop();
        UpdateHud();
        // Restarted because a previous game over stops it.
        _watchdogTimer.Start();
        var sceneReady = await RunSceneAsync();
        if (_isDisposed || !_hasStarted) return;
        // A failed session only shows the failure panel while the session ids still match;
        // otherwise the method returns with the gate closed.
        if (!sceneReady && _gatingSessionId == _sceneSessionId)
        {
            ShowSceneFailure("三维场景未就绪，无法开始任务");
            return;
        }
        _runGateOpen = true;
        // The clock restarts right before the timer, so the first tick's elapsed time leaves out
        // the session setup.
        _clock.Restart();
        _gameTimer.Start();
    }

    private void OnToggleCockpitView(object sender, RoutedEventArgs e)
    {
        // Ignored until the run gate opens. Otherwise the tooltip is updated and a sync goes out
        // at once with the new camera mode.
        if (!_runGateOpen) return;
        _isCockpitView = CockpitViewToggle.IsChecked == true;
        ToolTipService.SetToolTip(CockpitViewToggle, _isCockpitView ? "切换到第三人称视角" : "切换到驾驶舱视角");
        SyncGameScene();
    }

    private void OnPauseGame(object sender, RoutedEventArgs e)
    {
        // Pausing is only possible during an open run that is not over. A manual pause uses the
        // engine's tracking-lost pause.
        if (!_hasStarted || !_runGateOpen || _engine.Phase == StarshipRunPhase.GameOver) return;
        _manualPause = !_manualPause;
        if (_manualPause)
        {
            _engine.HandleTrackingLost();
            PauseIcon.Glyph = "\uE768";
            TrackingStatusText.Text = "已暂停";
        }
        else
        {
            // While the head is still lost the run stays paused for tracking loss until it returns.
            if (_headLost)
            {
                // OnTrackingLost hides this panel while manually paused, so it is shown here when
                // the pause ends with the head still lost.
                TrackingLostPanel.Visibility = Visibility.Visible;
                TrackingStatusText.Text = "未检测到头部，任务已暂停";
            }
            else _engine.HandleTrackingRestored();
            PauseIcon.Glyph = "\uE769";
            // Restarted so the paused time is not counted in the next tick.
            _clock.Restart();
        }
    }

    private void OnGameTick(object? sender, object e)
    {
        if (_isDisposed) return;
        // Elapsed time is capped at 0.05 s: a 0.3 s stall advances the game by only 0.05 s, about
        // three 60 Hz frames.
        var elapsed = Math.Clamp(_clock.Elapsed.TotalSeconds, 0, 0.05);
        _clock.Restart();
        if (_engine.Phase == StarshipRunPhase.Running)
        {
            _runTime += elapsed;
            // Order per tick: feed the direction, move the ship if a maneuver was committed, drain
            // fuel, then process world events.
            _engine.HandleDirection(_currentDirection, _runTime);
            ApplyCommittedManeuver();
            _engine.Tick(elapsed);
            if (_engine.Phase == StarshipRunPhase.Running)
            {
                foreach (var worldEvent in _world.Tick(elapsed))
                {
                    // Stops once the engine leaves Running (for example a hazard ending the run),
                    // so later events from the same world tick are dropped.
                    if (_engine.Phase != StarshipRunPhase.Running) break;
                    if (worldEvent.Type == StarshipVisualEventType.HazardCollision)
                    {
                        _engine.HitHazard();
                        QueueVisualEvent(worldEvent.Type, worldEvent.Position.X, worldEvent.Position.Y, _world.RenderZ(worldEvent.Position.Z));
                        continue;
                    }
                    var target = _engine.CurrentSupply;
                    // Only events for the engine's current supply count; events for any other id
                    // are skipped.
                    if (target == null || target.Id != worldEvent.Id) continue;
                    var previousScore = _engine.Score;
                    // A supply counts as collected only if it was within the collect radius and
                    // the engine accepted it; otherwise it is a miss with a fuel penalty.
                    var collected = worldEvent.WithinCollectRadius && _engine.CollectCurrentSupply();
                    if (!collected) _engine.MissCurrentSupply(StarshipRunEngine.SupplyMissFuelPenalty);
                    // The score delta is the change caused by collecting: a score of 120 rising to
                    // 150 gives 30. Misses have no delta.
                    QueueVisualEvent(
                        collected ? StarshipVisualEventType.SupplyCollected : StarshipVisualEventType.SupplyMissed,
                        worldEvent.Position.X,
                        worldEvent.Position.Y,
                        _world.RenderZ(worldEvent.Position.Z),
                        StarshipRenderSnapshotBuilder.MapKind(target.Kind),
                        collected ? _engine.Score - previousScore : null);
                    // Presents the engine's next supply and clears the applied maneuver id.
                    PrepareCurrentSupply();
                }
            }
            // The HUD distance is the negated render Z: a render Z of -42.6 shows as 43 m. With no
            // supply it is 0.
            _supplyDistance = _world.Supply is { } supply ? -_world.RenderZ(supply.Position.Z) : 0;
        }
        // The HUD and the scene sync run on every tick, even when the engine is not Running, so
        // the scene receives paused and game-over phases.
        UpdateHud();
        SyncGameScene();
        // The visibility check makes this block run once. The timers are stopped here, and the
        // final tick's HUD and scene sync have already gone out; with no more syncs, the scene's
        // watchdog would otherwise report a stall over the game-over panel.
        if (_engine.Phase == StarshipRunPhase.GameOver && GameOverPanel.Visibility != Visibility.Visible)
        {
            _gameTimer.Stop();
            _watchdogTimer.Stop();
            if (!_gameOverEventSent)
            {
                _gameOverEventSent = true;
                QueueVisualEvent(StarshipVisualEventType.GameOver, _world.Player.X, _world.Player.Y, 0);
            }
            GameOverReasonText.Text = _engine.GameOverReason == StarshipGameOverReason.HazardCollision
                ? "星舰撞上了危险天体"
                : "燃料已经耗尽";
            FinalScoreText.Text = $"得分 {_engine.Score} · 收集 {_engine.CollectedSupplies} · 错过 {_engine.MissedSupplies}";
            GameOverPanel.Visibility = Visibility.Visible;
            CockpitViewToggle.Visibility = Visibility.Collapsed;
            PauseButton.Visibility = Visibility.Collapsed;
        }
    }
    private void ApplyCommittedManeuver()
    {
        var supply = _engine.CurrentSupply;
        // Moves the world at most once per supply: once the committed direction is applied,
        // matching ids make later ticks return early until PrepareCurrentSupply clears the id.
        if (supply == null || _engine.CommittedDirection is not { } direction ||
            _appliedManeuverSupplyId == supply.Id) return;
        _world.Move(direction);
        _appliedManeuverSupplyId = supply.Id;
    }

    private void PrepareCurrentSupply()
    {
        // When the phase is not Running, null is passed so no new supply appears after game over.
        _world.PresentSupply(_engine.Phase == StarshipRunPhase.Running ? _engine.CurrentSupply : null);
        // Cleared so the next supply's committed maneuver can be applied.
        _appliedManeuverSupplyId = null;
    }

    private void UpdateHud()
    {
        FuelText.Text = $"燃料 {_engine.Fuel}%";
        FuelBar.Value = _engine.Fuel;
        ScoreText.Text = $"得分 {_engine.Score}";
        ComboText.Text = $"连击 {_engine.Combo}";
        // Scales the hold progress by 100 for the bar: 0.4 becomes 40.
        HoldProgressBar.Value = _engine.InputHoldProgress * 100.0;
        // Negative distances show as 0; F0 rounds, so 12.6 shows as 13.
        SupplyDistanceText.Text = $"{Math.Max(0, _supplyDistance):F0} m";
        // With no current supply, the mission text keeps its last value.
        if (_engine.CurrentSupply is { } supply)
        {
            MissionText.Text = $"{DirectionTitle(supply.Direction)} · {SupplyKindTitle(supply.Kind)} · 第 {supply.Sector} 区";
        }
    }
    private void OnDirectionChanged(HeadDirection direction)
    {
        if (_isDisposed) return;
        var gameDirection = MapDirection(direction);
        // Stored at once for the next tick to read; only the label update goes through the
        // dispatcher queue.
        _currentDirection = gameDirection;
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed) return;
            TrackingStatusText.Text = HeadTrackingSession.DirectionText(gameDirection);
        });
    }

    private void OnTrackingLost()
    {
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            // Recorded before the checks, so a loss while paused or before the gate opens is still
            // known when the manual pause ends.
            _headLost = true;
            if (_isDisposed || !_hasStarted || !_runGateOpen) return;
            _engine.HandleTrackingLost();
            // During a manual pause the engine is still paused for tracking loss, but the
            // tracking-loss panel stays hidden.
            TrackingLostPanel.Visibility = _manualPause ? Visibility.Collapsed : Visibility.Visible;
            TrackingStatusText.Text = "未检测到头部，任务已暂停";
        });
    }

    private void OnTrackingRestored()
    {
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            _headLost = false;
            // During a manual pause the engine stays paused; OnPauseGame handles the resume.
            if (_isDisposed || !_hasStarted || !_runGateOpen || _manualPause) return;
            _engine.HandleTrackingRestored();
            TrackingLostPanel.Visibility = Visibility.Collapsed;
            // Restarted so the time the head was lost is not counted in the next tick.
            _clock.Restart();
        });
    }

    private void OnTrackingStatusChanged(string status)
    {
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed) return;
            SetupStatusText.Text = status;
            // While the run is paused for tracking loss, the tracking label keeps its paused
            // message.
            if (!_hasStarted || _engine.Phase != StarshipRunPhase.PausedForTrackingLoss)
            {
                TrackingStatusText.Text = status;
            }
        });
    }

    private async Task InitializeGameSceneAsync()
    {
        try
        {
            // Maps the virtual host to the local web folder with cross-origin access denied, turns
            // off menus, dev tools and the status bar, and subscribes the guard handlers. Prepare
            // runs before Source is set.
            await GameScene.EnsureCoreWebView2Async();
            if (_isDisposed) return;
            var coreWebView2 = GameScene.CoreWebView2;
            var webRoot = Path.Combine(AppContext.BaseDirectory, "Resources", "GameWeb");
            coreWebView2.SetVirtualHostNameToFolderMapping(
                StarshipWebViewSecurityPolicy.VirtualHostName,
                webRoot,
                CoreWebView2HostResourceAccessKind.DenyCors);
            coreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            coreWebView2.Settings.AreDevToolsEnabled = false;
            coreWebView2.Settings.IsStatusBarEnabled = false;
            coreWebView2.NavigationStarting += OnSceneNavigationStarting;
            coreWebView2.NewWindowRequested += OnSceneNewWindowRequested;
            coreWebView2.DownloadStarting += OnSceneDownloadStarting;
            coreWebView2.PermissionRequested += OnScenePermissionRequested;
            coreWebView2.ProcessFailed += OnSceneProcessFailed;
            coreWebView2.WebMessageReceived += OnSceneWebMessageReceived;
            GameScene.NavigationCompleted += OnSceneNavigationCompleted;
            // Without a main window, the scene is treated as visible.
            if (App.MainWindow is { } window)
            {
                window.VisibilityChanged += OnWindowVisibilityChanged;
                _bridge.SetVisibility(window.Visible);
            }
            else
            {
                _bridge.SetVisibility(true);
            }
            _bridge.Prepare();
            GameScene.Source = StarshipWebViewSecurityPolicy.PageUri;
            _watchdogTimer.Start();
        }
        catch (Exception exception)
        {
            CrashLog.Write("Starship.Scene", exception);
            SetupStatusText.Text = "三维场景初始化失败，请重新进入训练";
            ShowSceneFailure(SetupStatusText.Text);
        }
    }

    private void OnSceneNavigationStarting(CoreWebView2 sender, CoreWebView2NavigationStartingEventArgs args)
    {
        // Any navigation the policy does not allow is cancelled.
        if (!StarshipWebViewSecurityPolicy.IsAllowedNavigation(args.Uri)) args.Cancel = true;
    }

    private static void OnSceneNewWindowRequested(CoreWebView2 sender, CoreWebView2NewWindowRequestedEventArgs args)
        => args.Handled = true;

    private static void OnSceneDownloadStarting(CoreWebView2 sender, CoreWebView2DownloadStartingEventArgs args)
    {
        // Every download the page starts is cancelled.
        args.Cancel = true;
        args.Handled = true;
    }

    private static void OnScenePermissionRequested(CoreWebView2 sender, CoreWebView2PermissionRequestedEventArgs args)
    {
        // Every permission request from the page is denied.
        args.State = CoreWebView2PermissionState.Deny;
        args.Handled = true;
    }

    private void OnSceneProcessFailed(CoreWebView2 sender, CoreWebView2ProcessFailedEventArgs args)
    {
        ShowSceneFailure($"三维场景进程异常（{args.ProcessFailedKind}），请重新加载场景");
    }

    private void OnWindowVisibilityChanged(object sender, WindowVisibilityChangedEventArgs args)
        => _bridge.SetVisibility(args.Visible);

    private void OnSceneNavigationCompleted(
        WebView2 sender,
        CoreWebView2NavigationCompletedEventArgs args)
    {
        if (!args.IsSuccess) ShowSceneFailure($"三维场景资源加载失败（{args.WebErrorStatus}），请重新加载场景");
    }

    private void OnSceneWebMessageReceived(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        if (_isDisposed) return;
        // Messages from any other source are ignored. The raw JSON goes to the bridge.
        if (!StarshipWebViewSecurityPolicy.IsTrustedMessageSource(args.Source)) return;
        _bridge.HandlePageMessage(args.WebMessageAsJson);
    }

    private void OnBridgeStateChanged(StarshipBridgeState state, string? reason)
    {
        switch (state)
        {
            // Ready hides the failure panel and shows onboarding; Start stays tied to the camera's
            // readiness.
            case StarshipBridgeState.Ready:
                if (_isDisposed) break;
                SceneFailurePanel.Visibility = Visibility.Collapsed;
                SetupStatusText.Text = "三维场景就绪";
                OnboardingPanel.Visibility = Visibility.Visible;
                StartButton.IsEnabled = _headTracking.IsReady;
                break;
            case StarshipBridgeState.Failed:
                ShowSceneFailure(reason ?? "未知的三维场景错误");
                break;
        }
    }

    private void OnBridgePageError(string stage, string message)
    {
    }

    private void OnBridgeSyncResult(StarshipSyncResult result)
    {
        _ = result.AcceptedVisualEventIds ?? Array.Empty<long>();
    }

    private void OnBridgeConsoleLog(string level, string message)
    {
    }

    private void ShowSceneFailure(string message)
    {
        // Stops the timers and closes the gate, so no ticks or syncs run until StartRun succeeds
        // again.
        _gameTimer.Stop();
        _clock.Stop();
        _runGateOpen = false;
        SceneFailureText.Text = message;
        SceneFailurePanel.Visibility = Visibility.Visible;
    }

    private void OnReloadScene(object sender, RoutedEventArgs e)
    {
        SceneFailurePanel.Visibility = Visibility.Collapsed;
        var coreWebView2 = GameScene.CoreWebView2;
        // If the WebView core was never created, the panel is just hidden and nothing reloads.
        if (coreWebView2 == null) return;
        // The bridge is prepared again before the page reloads.
        _bridge.Prepare();
        try
        {
            coreWebView2.Reload();
        }
        catch (Exception)
        {
            ShowSceneFailure("三维场景重载失败，请重新进入训练");
        }
    }

    private async Task<bool> RunSceneAsync()
    {
        // Returns false without starting a session unless the bridge is Ready.
        if (_bridge.State != StarshipBridgeState.Ready) return false;
        _sceneSessionId = Guid.NewGuid().ToString("N");
        _gatingSessionId = _sceneSessionId;
        _sceneSequence = 0;
        _nextVisualEventId = 0;
        // The initial payload is built after the counters are reset, so it carries sequence 0.
        var initialPayload = BuildPayload();
        return await _bridge.RunSessionAsync(_sceneSessionId, SceneSeed, initialPayload);
    }

    private StarshipSyncPayload BuildPayload()
    {
        // Copied, then cleared, so queued events go out once. The post-increment gives the first
        // payload 0 and the next 1.
        var events = _visualEvents.ToList();
        _visualEvents.Clear();
        return _world.BuildPayload(
            _sceneSessionId,
            _sceneSequence++,
            StarshipRendererPhaseMapping.Map(_hasStarted, _manualPause, _engine.Phase),
            _isCockpitView ? StarshipCameraMode.Cockpit : StarshipCameraMode.ThirdPerson,
            events);
    }

    private void SyncGameScene()
    {
        // When the sync is skipped, queued visual events stay in the list for the next payload.
        if (_isDisposed || !_runGateOpen || _bridge.State != StarshipBridgeState.Ready) return;
        _bridge.Sync(BuildPayload());
    }

    private void QueueVisualEvent(
        StarshipVisualEventType type,
        double worldX,
        double worldY,
        double worldZ,
        StarshipSupplyKindName? kind = null,
        double? scoreDelta = null)
        => _visualEvents.Add(new StarshipVisualEventState(
            _nextVisualEventId++,
            type,
            worldX,
            worldY,
            worldZ,
            kind,
            scoreDelta));

    /// <summary>
    /// Any direction other than Left, Right or Up is shown as keeping centered.
    /// </summary>
    private static string DirectionTitle(HeadDirection direction) => direction switch
    {
        HeadDirection.Left => "向左转头",
        HeadDirection.Right => "向右转头",
        HeadDirection.Up => "抬头",
        _ => "保持居中"
    };

    private static HeadDirection MapDirection(HeadDirection direction) => direction switch
    {
        HeadDirection.Down => HeadDirection.None,
        _ => direction
    };

    private static string SupplyKindTitle(StarshipSupplyKind kind) => kind switch
    {
        StarshipSupplyKind.Fuel => "燃料补给",
        StarshipSupplyKind.LifeSupport => "生命支持",
        _ => "能量核心"
    };

    private void InitializeDisplay()
    {
        // ArrangeDisplay is passed as the layout callback.
        _display = new GameDisplayController(this, GameViewingPosture.Seated, ArrangeDisplay);
    }

    /// <summary>
    /// 退出训练。主窗口可用时交由主窗口返回训练，否则返回上一页
    /// </summary>
    private async void OnReturnToTraining(object sender, RoutedEventArgs e)
    {
        // Disabled while returning and re-enabled in finally, even if the return throws. Without
        // the main window, the page cleans up itself before going back.
        GameReturnButton.IsEnabled = false;
        try
        {
            if (App.MainWindow is MainWindow window)
            {
                await window.ReturnToTrainingAsync();
                return;
            }
            await PrepareToNavigateFromAsync();
            if (Frame.CanGoBack) Frame.GoBack();
        }
        finally
        {
            GameReturnButton.IsEnabled = true;
        }
    }

    private void ArrangeDisplay(GameDisplayMetrics metrics)
    {
        HeaderPanel.Margin = new Thickness(metrics.Gap, metrics.Gap, metrics.Gap, 0);
        HeaderPanel.Padding = new Thickness(metrics.Compact ? 12 : 16);
        CameraPreviewPanel.Margin = new Thickness(metrics.Gap);
        CameraPreviewPanel.Width = metrics.PreviewWidth;
        // The preview keeps a 4:3 ratio: a width of 320 gives a height of 240.
        PreviewSurface.Height = metrics.PreviewWidth * 3.0 / 4.0;

        // 状态 HUD 两侧各托管一个同尺寸占位
        // 让 Star*2 的中间列精确落在窗口正中，不受两侧控件数量与宽度影响
        var slot = Math.Max(metrics.ButtonHeight * 2 + 8, metrics.Body * 5.5 + 24);
        TitleColumn.Width = ControlsColumn.Width = new GridLength(slot);
        // For example, width 1280, gap 16, padding 16 and slot 112 give 1280 - 32 - 32 - 32 - 224
        // = 960. The result is never below 1.
        var available = Math.Max(1, ActualWidth - 2 * metrics.Gap - 2 * HeaderPanel.Padding.Left - 32 - 2 * slot);
        StatsViewbox.MaxWidth = MissionViewbox.MaxWidth = available;
        ReturnSlot.MinHeight = metrics.ButtonHeight;
        GameReturnButton.Margin = new Thickness(metrics.Gap + HeaderPanel.Padding.Left, metrics.Gap + HeaderPanel.Padding.Top, 0, 0);
        foreach (var label in new[] { GameTitle, FuelText, ScoreText, ComboText, SupplyDistanceText, MissionText })
        {
            label.MaxLines = 1;
            label.TextWrapping = TextWrapping.NoWrap;
        }
        SetupCard.MaxHeight = Math.Max(1d, ActualHeight - 2 * metrics.Gap);
        // The card is at most 800 wide, fits beside the preview, and is at least 1.
        SetupCard.Width = Math.Max(1d, Math.Min(800d, ActualWidth - metrics.PreviewWidth - 4 * metrics.Gap));
        SetupCard.Margin = new Thickness(metrics.Gap, metrics.Gap, metrics.PreviewWidth + 2 * metrics.Gap, metrics.Gap);
    }

    private void DisposeSession()
    {
        // Marks the page disposed before anything else, so callbacks that are already queued
        // return early. The bridge is unsubscribed before it is disposed, and the bitmap is freed
        // under the lock.
        if (_isDisposed) return;
        _isDisposed = true;
        _gameTimer.Stop();
        _clock.Stop();
        _watchdogTimer.Stop();
        _bridge.StateChanged -= OnBridgeStateChanged;
        _bridge.PageError -= OnBridgePageError;
        _bridge.SyncResultReceived -= OnBridgeSyncResult;
        _bridge.ConsoleLog -= OnBridgeConsoleLog;
        _bridge.Dispose();
        GameScene.NavigationCompleted -= OnSceneNavigationCompleted;
        if (App.MainWindow is { } window) window.VisibilityChanged -= OnWindowVisibilityChanged;
        var coreWebView2 = GameScene.CoreWebView2;
        if (coreWebView2 != null)
        {
            coreWebView2.NavigationStarting -= OnSceneNavigationStarting;
            coreWebView2.NewWindowRequested -= OnSceneNewWindowRequested;
            coreWebView2.DownloadStarting -= OnSceneDownloadStarting;
            coreWebView2.PermissionRequested -= OnScenePermissionRequested;
            coreWebView2.ProcessFailed -= OnSceneProcessFailed;
            coreWebView2.WebMessageReceived -= OnSceneWebMessageReceived;
        }
        GameScene.Close();
        _headTracking.DirectionChanged -= OnDirectionChanged;
        _headTracking.StatusChanged -= OnTrackingStatusChanged;
        _headTracking.TrackingLost -= OnTrackingLost;
        _headTracking.TrackingRestored -= OnTrackingRestored;
        _headTracking.PreviewFrameAvailable -= OnPreviewFrameAvailable;
        CameraPreviewCanvas.PaintSurface -= OnPreviewPaintSurface;
        _headTracking.Dispose();
        lock (_previewGate)
        {
            _previewBitmap?.Dispose();
            _previewBitmap = null;
        }
    }

    /// <summary>
    /// 页面级三维桥接执行器
    /// 通过当前 WebView2 的 ExecuteScriptAsync 执行脚本并返回结果
    /// </summary>
    private sealed class WebView2StarshipSceneExecutor(WebView2 webView) : IStarshipSceneExecutor
    {
        public async Task<string?> ExecuteAsync(string script)
        {
            // Returns null until the WebView core exists. Otherwise it returns
            // ExecuteScriptAsync's JSON-encoded result.
            if (webView.CoreWebView2 == null) return null;
            return await webView.CoreWebView2.ExecuteScriptAsync(script);
        }
    }

    private sealed class SystemStarshipSceneClock : IStarshipSceneClock
    {
        /// <summary>
        /// Milliseconds since system start. Changes to the wall clock do not affect it.
        /// </summary>
        public long NowMs => Environment.TickCount64;
    }
}
