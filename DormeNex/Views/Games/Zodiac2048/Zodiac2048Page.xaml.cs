/*
 * Runs a head-controlled 2048 game whose tiles show zodiac animal images or characters. A
 * head-tracking session raises direction, preview-frame and tracking events on its own thread.
 * Each handler hands its work to the UI dispatcher and checks _isDisposed before touching
 * controls. While the onboarding panel is visible, samples drive a four-step tutorial and a
 * centre-then-hold-down start gesture. Once a game runs, a held direction moves the engine and
 * starts a timed slide, merge and spawn animation drawn with SkiaSharp. Best score and tutorial
 * completion are read on navigation and written back through a serialized task chain that
 * PrepareToNavigateFromAsync awaits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using SkiaSharp;
using DormeNex.Core.Storage;
using DormeNex.Core.Training;
using DormeNex.MediaPipe.Models;
using DormeNex.Services;
using SkiaSharp.Views.Windows;
using Windows.System;

namespace DormeNex.Views.Games.Zodiac2048;

public sealed partial class Zodiac2048Page : Page, IAsyncNavigationCleanup
{
    /// <summary>
    /// Frame interval for the board animation timer; 16 ms gives roughly 62 ticks per second.
    /// </summary>
    private static readonly TimeSpan BoardFrameInterval = TimeSpan.FromMilliseconds(16);
    /// <summary>
    /// The move animation is timed from StartBoardAnimation. Tiles slide during 0–180 ms and merged
    /// tiles pulse from 180 to 300 ms. The spawned tile appears at 350 ms and grows for 120 ms, so
    /// the whole animation ends at 470 ms; only then do input and the result panel resume.
    /// </summary>
    private static readonly TimeSpan SlideAnimationDuration = TimeSpan.FromMilliseconds(180);
    private static readonly TimeSpan MergeAnimationDuration = TimeSpan.FromMilliseconds(300);
    private static readonly TimeSpan SpawnAnimationDelay = TimeSpan.FromMilliseconds(350);
    private static readonly TimeSpan SpawnAnimationDuration = TimeSpan.FromMilliseconds(120);
    /// <summary>
    /// Indexed by log2 of a tile value in DrawZodiacCharacter, so tile 2 uses index 1 and tile 2048
    /// uses index 11. It is used only when no image was loaded for that value.
    /// </summary>
    private static readonly string[] ZodiacCharacters =
    [
        "", "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊", "猴", "鸡", "狗"
    ];
    /// <summary>
    /// Set in InitializeDisplay, which the constructor calls right after InitializeComponent, so it
    /// is non-null for every later use; it feeds layout metrics to ArrangeDisplay.
    /// </summary>
    private GameDisplayController _display = null!;
    private const string BestScorePreferenceKey = "2048BestScore";
    private const string TutorialPreferenceKey = "headGameTutorialCompleted";

    private void InitializeDisplay()
    {
        _display = new GameDisplayController(this, GameViewingPosture.Seated, ArrangeDisplay);
        // The board must also be resized when only the game area changes size, not just when
        // display metrics change.
        GameArea.SizeChanged += (_, _) => ArrangeBoard();
    }

    private void ArrangeDisplay(GameDisplayMetrics metrics)
    {
        GameLayout.Padding = new Thickness(metrics.Gap);
        GameLayout.RowSpacing = metrics.Gap;
        HeaderPanel.Padding = new Thickness(metrics.Compact ? 12 : 16);
        // Title and controls columns share one width so the header title stays centred. With Body
        // 16 this is max(ButtonHeight, 16 * 5.5 + 24 = 112).
        var sideColumnWidth = Math.Max(metrics.ButtonHeight, metrics.Body * 5.5 + 24);
        TitleColumn.Width = ControlsColumn.Width = new GridLength(sideColumnWidth);
        ReturnSlot.MinHeight = metrics.ButtonHeight;
        GameReturnButton.Margin = new Thickness(metrics.Gap + HeaderPanel.Padding.Left, metrics.Gap + HeaderPanel.Padding.Top, 0, 0);
        // Limits the header title to the width left after gaps, padding, a 32 px allowance and
        // both side columns. It is floored at 1 so a narrow window never yields a zero or negative
        // MaxWidth.
        HeaderViewbox.MaxWidth = Math.Max(1, ActualWidth - 2 * metrics.Gap - 2 * HeaderPanel.Padding.Left - 32 - 2 * sideColumnWidth);
        // The guide column scales with body text but stays between 200 and 320; Body 16 gives 160,
        // which is raised to 200.
        GuideColumn.Width = new GridLength(Math.Clamp(metrics.Body * 10, 200, 320));
        PreviewColumn.Width = new GridLength(metrics.PreviewWidth);
        // Keeps the in-game camera preview at a 4:3 aspect ratio.
        GamePreviewPanel.Height = metrics.PreviewWidth * 3.0 / 4.0;
        DirectionPad.Visibility = metrics.Compact ? Visibility.Collapsed : Visibility.Visible;
        // Each pad cell is the icon size plus 12, and the pad spans three cells plus 6 spacing per
        // cell in each direction; the pad is hidden on compact layouts.
        var cell = metrics.Icon + 12; DirectionPad.Width = DirectionPad.Height = (cell + 6) * 3;
        foreach (var border in DirectionPad.Children.OfType<Border>()) border.Width = border.Height = cell;
        SetupCard.Width = Math.Max(1, Math.Min(1200, ActualWidth - 4 * metrics.Gap)); SetupCard.Margin = new Thickness(metrics.Gap);
        // Below 1050 px of page width, the tutorial steps move under the camera into row 1 and
        // their column collapses to zero. Otherwise they sit to the right of a camera column at
        // least 280 wide.
        var stacked = ActualWidth < 1050; TutorialCameraColumn.Width = stacked ? new GridLength(1, GridUnitType.Star) : new GridLength(Math.Max(280, metrics.PreviewWidth)); TutorialStepsColumn.Width = stacked ? new GridLength(0) : new GridLength(1, GridUnitType.Star); Grid.SetRow(TutorialStepsPanel, stacked ? 1 : 0); Grid.SetColumn(TutorialStepsPanel, stacked ? 0 : 1);
        ArrangeBoard();
    }

    /// <summary>
    /// Sizes the square board to the width left between the guide and preview columns, limited by
    /// the area height. With a 1200 x 500 area, guide 200, preview 320 and spacing 16: min(1200 -
    /// 200 - 320 - 32, 500) = 500.
    /// </summary>
    private void ArrangeBoard()
    {
        // Before the first layout pass the actual size is zero, so nothing is computed until a
        // later SizeChanged.
        if (GameArea.ActualWidth <= 0 || GameArea.ActualHeight <= 0)
        {
            return;
        }

        OperationGuide.MaxHeight = GameArea.ActualHeight;
        var boardSize = Math.Max(1, Math.Min(
            GameArea.ActualWidth - GuideColumn.Width.Value - PreviewColumn.Width.Value - 2 * GameArea.ColumnSpacing,
            GameArea.ActualHeight));
        BoardHost.Width = BoardHost.Height = boardSize;
    }
    private readonly Zodiac2048GameEngine _engine = new();
    private readonly HeadGameTutorialController _tutorialController = new();
    /// <summary>
    /// Gates game moves. It is built with a 600 ms span plus a separate 2 s entry for Up, and its
    /// Update result is acted on only when it is neither null nor None.
    /// </summary>
    private readonly DirectionHoldController _gameDirectionController = new(
        TimeSpan.FromMilliseconds(600),
        new Dictionary<HeadDirection, TimeSpan> { [HeadDirection.Up] = TimeSpan.FromSeconds(2) });
    /// <summary>
    /// Gates the hands-free start gesture after the tutorial, using a 1 s span.
    /// </summary>
    private readonly DirectionHoldController _startDirectionController = new(TimeSpan.FromSeconds(1));
    private readonly HeadTrackingSession _headTracking;
    private readonly AudioPlayerService _backgroundMusic = new();
    private readonly AudioPlayerService _directionAudio = new();
    private readonly DormeNexDbContext _dbContext;
    private readonly UserPreferenceRepository _preferences;
    /// <summary>
    /// Tile bitmaps keyed by tile value; values without a decoded image are drawn as a character
    /// instead.
    /// </summary>
    private readonly Dictionary<int, SKBitmap> _tileImages = [];
    /// <summary>
    /// Guards _previewBitmap, which the tracking event thread replaces while UI-thread paint
    /// handlers read it.
    /// </summary>
    private readonly object _previewGate = new();
    private readonly DispatcherTimer _boardAnimationTimer = new()
    {
        Interval = BoardFrameInterval
    };
    /// <summary>
    /// Time since the current move animation began; both the tick handler and the paint handler
    /// read it to pick the animation phase.
    /// </summary>
    private readonly Stopwatch _boardAnimationClock = new();
    private SKBitmap? _previewBitmap;
    /// <summary>
    /// Kept so PrepareToNavigateFromAsync can wait for the initialization started in OnNavigatedTo.
    /// </summary>
    private Task _initializationTask = Task.CompletedTask;
    /// <summary>
    /// Tail of the serialized preference-write chain built by QueuePreferenceWrite.
    /// </summary>
    private Task _preferenceWriteTask = Task.CompletedTask;
    private int _bestScore;
    private bool _tutorialWasStored;
    private bool _hasStarted;
    private bool _hasTracking;
    /// <summary>
    /// Set once the head returns to centre after the tutorial. The down-hold start gesture is
    /// ignored until then, so the tutorial's own final down step cannot start a game.
    /// </summary>
    private bool _hasCenteredAfterTutorial;
    private bool _isPopulatingCameras;
    /// <summary>
    /// True between StartBoardAnimation and StopBoardAnimation; direction samples are discarded
    /// while it is set.
    /// </summary>
    private bool _isBoardAnimating;
    /// <summary>
    /// Set once by DisposeSession and checked by every dispatched callback and after each await,
    /// because tracking events and async continuations can arrive after the page is left.
    /// </summary>
    private bool _isDisposed;
    /// <summary>
    /// The move transition being animated, or null when the board is drawn directly from the engine
    /// state.
    /// </summary>
    private Zodiac2048MoveTransition? _activeBoardTransition;

    public Zodiac2048Page()
    {
        // Named controls must exist before InitializeDisplay hooks GameArea and before later steps
        // touch named elements.
        InitializeComponent();
        InitializeDisplay();

        var modelDirectory = Path.Combine(AppContext.BaseDirectory, "Resources", "Models", "mediapipe");
        // Tracking only starts in InitializePageAsync; here the session is created with the model
        // folder and the upward activation threshold, and its events are wired.
        _headTracking = new HeadTrackingSession(modelDirectory, HeadDirectionMapper.ZodiacUpActivationThreshold);
        _headTracking.DirectionSampled += OnDirectionSampled;
        _headTracking.PreviewFrameAvailable += OnPreviewFrameAvailable;
        _headTracking.StatusChanged += OnTrackingStatusChanged;
        _headTracking.TrackingLost += OnTrackingLost;
        _headTracking.TrackingRestored += OnTrackingRestored;
        _dbContext = DormeNexDbContext.CreateDefault();
        _preferences = new UserPreferenceRepository(_dbContext);
        _boardAnimationTimer.Tick += OnBoardAnimationTick;

        // Tile images load synchronously once per page instance and are disposed in
        // DisposeSession.
        LoadTileImages();
        UpdateDirectionIndicator(HeadDirection.None);
        UpdateTutorialUi();
    }

    /// <summary>
    /// The stored task lets a navigation-away that arrives during initialization wait for it to
    /// finish.
    /// </summary>
    protected override async void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        _initializationTask = InitializePageAsync();
        await _initializationTask;
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Disposing the session first means pending dispatched callbacks see _isDisposed and stop
        // touching controls.
        DisposeSession();
        _display.Dispose();
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Waits for initialization, swallowing any exception so the camera still stops. It then stops
    /// tracking and waits for every queued preference write, so the best score and tutorial flag
    /// reach the store before DisposeSession disposes the database context.
    /// </summary>
    public async Task PrepareToNavigateFromAsync()
    {
        try
        {
            await _initializationTask;
        }
        catch
        {
        }

        await _headTracking.StopAsync();
        await _preferenceWriteTask;
    }

    /// <summary>
    /// Reads stored preferences, then initializes and starts head tracking, updating the setup
    /// panel at each stage. It returns early if the page was disposed during any await, and any
    /// failure is logged and shown on the setup panel.
    /// </summary>
    private async Task InitializePageAsync()
    {
        try
        {
            var bestScoreValue = await _preferences.GetAsync(BestScorePreferenceKey);
            var tutorialValue = await _preferences.GetAsync(TutorialPreferenceKey);
            if (_isDisposed)
            {
                return;
            }

            // A missing or non-numeric value gives 0, and a negative stored value is raised to 0;
            // the invariant culture matches how the score is written.
            _bestScore = int.TryParse(
                bestScoreValue,
                NumberStyles.Integer,
                CultureInfo.InvariantCulture,
                out var bestScore) ? Math.Max(0, bestScore) : 0;
            // Only a value that bool.TryParse reads as true marks the tutorial done; anything else
            // requires it again.
            _tutorialWasStored = bool.TryParse(tutorialValue, out var completed) && completed;
            if (_tutorialWasStored)
            {
                _tutorialController.MarkAllCompleted();
            }

            BestScoreText.Text = _bestScore.ToString(CultureInfo.InvariantCulture);
            UpdateTutorialUi();

            var trackingReady = await _headTracking.InitializeAsync();
            if (_isDisposed)
            {
                return;
            }

            // The camera list is filled even when tracking is not ready, so the user can pick
            // another device.
            PopulateCameraSelectors();
            OpenCameraSettingsButton.Visibility = trackingReady ? Visibility.Collapsed : Visibility.Visible;
            if (!trackingReady)
            {
                SetupStatusText.Text = "相机或姿态识别尚未就绪。请检查相机权限和设备连接。";
                return;
            }

            SetupStatusText.Text = "正在启动摄像头，请将头部保持在画面内...";
            var trackingStarted = await _headTracking.StartAsync();
            if (_isDisposed)
            {
                return;
            }

            // Start stays disabled until the camera runs and the tutorial is completed.
            StartButton.IsEnabled = trackingStarted && _tutorialController.IsCompleted;
            OpenCameraSettingsButton.Visibility = trackingStarted ? Visibility.Collapsed : Visibility.Visible;
            if (!trackingStarted)
            {
                SetupStatusText.Text = "无法启动摄像头。请检查 Windows 相机权限后重试。";
            }
        }
        catch (Exception exception)
        {
            CrashLog.Write("Zodiac.Initialize", exception);
            if (!_isDisposed)
            {
                SetupStatusText.Text = "初始化失败：" + exception.Message;
                OpenCameraSettingsButton.Visibility = Visibility.Visible;
            }
        }
    }

    private void PopulateCameraSelectors()
    {
        // The flag makes the SelectionChanged raised by these assignments return early in
        // OnCameraSelectionChanged.
        _isPopulatingCameras = true;
        SetupCameraSelector.ItemsSource = _headTracking.AvailableCameras;
        SetupCameraSelector.SelectedItem = _headTracking.SelectedCamera;
        _isPopulatingCameras = false;
    }

    /// <summary>
    /// Switches tracking to the chosen camera. Tracking is marked lost and both hold controllers
    /// are cleared first, so samples from the old camera or a half-finished hold do not carry over.
    /// _hasTracking becomes true again only through OnTrackingRestored.
    /// </summary>
    private async void OnCameraSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_isPopulatingCameras
            || sender is not ComboBox comboBox
            || comboBox.SelectedItem is not CameraDeviceInfo camera)
        {
            return;
        }

        // Reassigning under the flag keeps the selector in step without re-entering this handler.
        _isPopulatingCameras = true;
        SetupCameraSelector.SelectedItem = camera;
        _isPopulatingCameras = false;

        SetupStatusText.Text = "正在切换到：" + camera.DisplayName;
        _hasTracking = false;
        _gameDirectionController.Reset(HeadDirection.None);
        _startDirectionController.Reset(HeadDirection.None);
        await _headTracking.SelectCameraAsync(camera);
        if (!_isDisposed)
        {
            // Re-evaluated after the switch, because the new camera may not be running.
            StartButton.IsEnabled = _headTracking.IsRunning && _tutorialController.IsCompleted;
        }
    }

    private async void OnStartGame(object sender, RoutedEventArgs e)
    {
        // Start is ignored until the tutorial is completed. Tracking is started on demand if it
        // was stopped, and a failed start reveals the camera settings button.
        if (!_tutorialController.IsCompleted)
        {
            return;
        }

        if (!_headTracking.IsRunning && !await _headTracking.StartAsync())
        {
            OpenCameraSettingsButton.Visibility = Visibility.Visible;
            return;
        }

        BeginGame();
    }

    private async void OnRestartGame(object sender, RoutedEventArgs e)
    {
        // Unlike a first start, a restart that cannot get the camera running returns the user to
        // the onboarding panel.
        if (!_headTracking.IsRunning && !await _headTracking.StartAsync())
        {
            OnboardingPanel.Visibility = Visibility.Visible;
            OpenCameraSettingsButton.Visibility = Visibility.Visible;
            return;
        }

        BeginGame();
    }

    /// <summary>
    /// Every start path goes through here. The running animation is stopped first so a stale
    /// transition is not drawn over the fresh board. Both hold controllers are cleared so a
    /// direction already held does not fire a move at once. The tracking-lost overlay shows
    /// immediately if no head is currently detected.
    /// </summary>
    private void BeginGame()
    {
        StopBoardAnimation();
        _hasStarted = true;
        _gameDirectionController.Reset(HeadDirection.None);
        _startDirectionController.Reset(HeadDirection.None);
        _hasCenteredAfterTutorial = false;
        OnboardingPanel.Visibility = Visibility.Collapsed;
        ResultPanel.Visibility = Visibility.Collapsed;
        TrackingLostPanel.Visibility = _hasTracking ? Visibility.Collapsed : Visibility.Visible;
        _engine.NewGame();
        if (SoundToggle.IsOn)
        {
            _backgroundMusic.Play("near_a_brook.mp3", loop: true);
        }

        TrackingStatusText.Text = "准备就绪，开始合成吧！";
        UpdateGameUi();
    }

    private void OnResetTutorial(object sender, RoutedEventArgs e)
    {
        _tutorialController.Reset();
        _tutorialWasStored = false;
        _hasCenteredAfterTutorial = false;
        _startDirectionController.Reset(HeadDirection.None);
        // Persists false so the tutorial is required again on the next visit as well.
        QueuePreferenceWrite(TutorialPreferenceKey, bool.FalseString);
        UpdateTutorialUi();
        SetupStatusText.Text = "请从向左转头开始，并保持 1 秒。";
    }

    private async void OnExitGame(object sender, RoutedEventArgs e)
    {
        // The button stays disabled for the whole exit so repeated clicks cannot start two
        // navigations. When the main window exists it handles the return; otherwise the page
        // cleans up itself before going back.
        GameReturnButton.IsEnabled = false;
        try
        {
            if (App.MainWindow is MainWindow mainWindow)
            {
                await mainWindow.ReturnToTrainingAsync().ConfigureAwait(true);
                return;
            }

            await PrepareToNavigateFromAsync();
            if (Frame.CanGoBack)
            {
                Frame.GoBack();
            }
        }
        finally
        {
            GameReturnButton.IsEnabled = true;
        }
    }

    private async void OnOpenCameraSettings(object sender, RoutedEventArgs e)
    {
        // The message appears only if the settings launch reports failure and the page is still
        // alive.
        if (!await Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-webcam")) && !_isDisposed)
        {
            SetupStatusText.Text = "无法打开系统设置，请手动前往“设置 > 隐私和安全性 > 相机”。";
        }
    }

    /// <summary>
    /// Runs on the tracking session's thread. _isDisposed is checked both before queuing and inside
    /// the queued work, because disposal can happen in between.
    /// </summary>
    private void OnDirectionSampled(HeadDirection direction, DateTime timestamp)
    {
        if (_isDisposed)
        {
            return;
        }

        DispatcherQueue.TryEnqueue(() =>
        {
            if (!_isDisposed)
            {
                HandleDirectionSample(direction, timestamp);
            }
        });
    }

    /// <summary>
    /// Routes each sample. The onboarding panel sends it to the tutorial, while a game that has not
    /// started, has a visible result or has lost tracking ignores it, and an animating board
    /// discards it. Otherwise the hold controller decides whether a direction was held long enough,
    /// and only a move the engine accepts plays a sound and redraws.
    /// </summary>
    private void HandleDirectionSample(HeadDirection direction, DateTime timestamp)
    {
        UpdateDirectionIndicator(direction);
        DirectionText.Text = DirectionDisplayText(direction);

        if (OnboardingPanel.Visibility == Visibility.Visible)
        {
            HandleTutorialSample(direction, timestamp);
            return;
        }
        if (!_hasStarted || ResultPanel.Visibility == Visibility.Visible || !_hasTracking)
        {
            return;
        }
        if (_isBoardAnimating)
        {
            // Resetting here means a head held through the animation must be held again
            // afterwards, so one long hold yields one move, not a chain.
            _gameDirectionController.Reset(HeadDirection.None);
            return;
        }

        var readyDirection = _gameDirectionController.Update(direction, timestamp);
        // Move returns false when the board cannot shift that way; in that case nothing is played
        // or redrawn.
        if (readyDirection is not HeadDirection.None and not null &&
            _engine.Move(readyDirection.Value))
        {
            PlayDirectionFeedback(readyDirection.Value);
            if (_engine.LastTransition is { } transition)
            {
                // With a transition, the score updates now but the board redraw and the result
                // panel wait. OnBoardAnimationTick calls UpdateGameUi when the animation ends, so
                // the final move is seen before the result appears.
                StartBoardAnimation(transition);
                UpdateGameUi(invalidateBoard: false, showResult: false);
            }
            else
            {
                UpdateGameUi();
            }
        }
    }

    /// <summary>
    /// Until completed, each accepted tutorial step plays a sound, and finishing the last step
    /// persists the flag. After that, the game starts once the head has centred and then holds down
    /// for the start controller's span; any other direction clears the hold.
    /// </summary>
    private void HandleTutorialSample(HeadDirection direction, DateTime timestamp)
    {
        if (!_hasTracking)
        {
            return;
        }

        SetupStatusText.Text = DirectionDisplayText(direction) + "。";
        if (!_tutorialController.IsCompleted)
        {
            if (_tutorialController.Handle(direction, timestamp))
            {
                _directionAudio.Play("GuitarUp.MP3");
                if (_tutorialController.IsCompleted)
                {
                    _tutorialWasStored = true;
                    QueuePreferenceWrite(TutorialPreferenceKey, bool.TrueString);
                }

                UpdateTutorialUi();
            }
            return;
        }

        if (direction == HeadDirection.None)
        {
            _hasCenteredAfterTutorial = true;
            _startDirectionController.Reset(HeadDirection.None);
            SetupStatusText.Text = "教程已完成。点击开始练习，或低头保持 1 秒开始。";
        }
        else if (!_hasCenteredAfterTutorial || direction != HeadDirection.Down)
        {
            _startDirectionController.Reset(HeadDirection.None);
        }
        else
        {
            SetupStatusText.Text = "检测到低头，保持 1 秒开始...";
            if (_startDirectionController.Update(direction, timestamp) == HeadDirection.Down)
            {
                BeginGame();
            }
        }
    }

    /// <summary>
    /// Runs on the tracking thread. The flag and controller resets take effect immediately, so new
    /// samples are ignored at once; only control updates go through the dispatcher. The lost
    /// overlay appears only in a running game with no result shown.
    /// </summary>
    private void OnTrackingLost()
    {
        _hasTracking = false;
        _gameDirectionController.Reset(HeadDirection.None);
        _startDirectionController.Reset(HeadDirection.None);

        DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            UpdateDirectionIndicator(HeadDirection.None);
            DirectionText.Text = "未检测到头部";
            TrackingStatusText.Text = "未检测到头部，输入已暂停";
            if (OnboardingPanel.Visibility == Visibility.Visible)
            {
                SetupStatusText.Text = "未检测到头部，请回到摄像头画面内。";
            }
            else if (_hasStarted && ResultPanel.Visibility != Visibility.Visible)
            {
                TrackingLostPanel.Visibility = Visibility.Visible;
            }
        });
    }

    private void OnTrackingRestored()
    {
        // Set before dispatching, so samples are accepted again even before this UI update runs.
        _hasTracking = true;
        DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            TrackingLostPanel.Visibility = Visibility.Collapsed;
            TrackingStatusText.Text = "头部识别已恢复。";
            if (OnboardingPanel.Visibility == Visibility.Visible)
            {
                SetupStatusText.Text = _tutorialController.IsCompleted
                    ? "教程已完成。点击开始练习，或回正后低头保持 1 秒开始。"
                    : "已检测到头部，请按当前教程方向完成动作。";
            }
        });
    }

    /// <summary>
    /// Mirrors tracking status to the setup panel while onboarding is shown. The settings button is
    /// revealed when the status contains the substring checked below, and otherwise keeps its
    /// current visibility; it is never hidden here.
    /// </summary>
    private void OnTrackingStatusChanged(string status)
    {
        DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            TrackingStatusText.Text = status;
            if (OnboardingPanel.Visibility == Visibility.Visible)
            {
                SetupStatusText.Text = status;
                OpenCameraSettingsButton.Visibility =
                    status.Contains("权限", StringComparison.Ordinal)
                        ? Visibility.Visible
                        : OpenCameraSettingsButton.Visibility;
            }
        });
    }

    /// <summary>
    /// Runs on the tracking thread. The frame is converted outside the lock to keep the lock short,
    /// then swapped in and the old bitmap disposed; if disposal happened meanwhile, the new bitmap
    /// is dropped. Only visible preview canvases are invalidated.
    /// </summary>
    private void OnPreviewFrameAvailable(byte[] rgbPixels, int width, int height)
    {
        if (_isDisposed || width <= 0 || height <= 0)
        {
            return;
        }

        var nextBitmap = CreatePreviewBitmap(rgbPixels, width, height);
        lock (_previewGate)
        {
            if (_isDisposed)
            {
                nextBitmap.Dispose();
                return;
            }
            var previous = _previewBitmap;
            _previewBitmap = nextBitmap;
            previous?.Dispose();
        }

        DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            if (OnboardingPanel.Visibility == Visibility.Visible)
            {
                SetupPreviewCanvas.Invalidate();
            }
            if (GamePreviewPanel.Visibility == Visibility.Visible)
            {
                GamePreviewCanvas.Invalidate();
            }
        });
    }

    /// <summary>
    /// Converts packed 3-byte RGB to opaque BGRA by swapping the first and third bytes and adding
    /// alpha 255. For example, bytes 10, 20, 30 become 30, 20, 10, 255. The checked product throws
    /// OverflowException for huge dimensions, and if the input holds fewer than width * height * 3
    /// bytes, the remaining pixels stay zero.
    /// </summary>
    private static SKBitmap CreatePreviewBitmap(byte[] rgbPixels, int width, int height)
    {
        var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Opaque);
        var bitmap = new SKBitmap(info);
        var bgraPixels = new byte[checked(width * height * 4)];

        var read = 0;
        var write = 0;
        while (read + 2 < rgbPixels.Length)
        {
            bgraPixels[write] = rgbPixels[read + 2];
            bgraPixels[write + 1] = rgbPixels[read + 1];
            bgraPixels[write + 2] = rgbPixels[read];
            bgraPixels[write + 3] = 255;
            read += 3;
            write += 4;
        }

        System.Runtime.InteropServices.Marshal.Copy(
            bgraPixels,
            0,
            bitmap.GetPixels(),
            bgraPixels.Length);
        return bitmap;
    }

    /// <summary>
    /// Shared by both preview canvases. The frame is letterboxed to fit with its aspect ratio kept,
    /// then mirrored horizontally. For example, a 640x480 frame on an 800x400 surface scales by
    /// min(1.25, 0.833) to about 533x400, centred. It is drawn under the lock so the tracking
    /// thread cannot dispose it mid-draw.
    /// </summary>
    private void OnPreviewPaintSurface(object? sender, SKPaintSurfaceEventArgs e)
    {
        var canvas = e.Surface.Canvas;
        canvas.Clear(new SKColor(23, 32, 25));

        lock (_previewGate)
        {
            var bitmap = _previewBitmap;
            if (bitmap is null)
            {
                return;
            }

            var scale = Math.Min(
                (float)e.Info.Width / bitmap.Width,
                (float)e.Info.Height / bitmap.Height);
            var drawWidth = bitmap.Width * scale;
            var drawHeight = bitmap.Height * scale;
            var destination = new SKRect(
                (e.Info.Width - drawWidth) / 2,
                (e.Info.Height - drawHeight) / 2,
                (e.Info.Width + drawWidth) / 2,
                (e.Info.Height + drawHeight) / 2);

            canvas.Save();
            // Translating and then flipping the x axis maps x to width - x; the centred
            // destination stays centred after the flip.
            canvas.Translate(e.Info.Width, 0);
            canvas.Scale(-1, 1);
            canvas.DrawBitmap(bitmap, destination);
            canvas.Restore();
        }
    }

    /// <summary>
    /// Refreshes the score, and raises and persists the best score whenever the current score
    /// passes it. The animation path passes false for both flags, then calls again with defaults
    /// when the animation finishes.
    /// </summary>
    private void UpdateGameUi(bool invalidateBoard = true, bool showResult = true)
    {
        CurrentScoreText.Text = _engine.Score.ToString(CultureInfo.InvariantCulture);
        if (_engine.Score > _bestScore)
        {
            _bestScore = _engine.Score;
            BestScoreText.Text = _bestScore.ToString(CultureInfo.InvariantCulture);
            QueuePreferenceWrite(
                BestScorePreferenceKey,
                _bestScore.ToString(CultureInfo.InvariantCulture));
        }
        if (invalidateBoard)
        {
            BoardCanvas.Invalidate();
        }

        // Returns unless showResult is set and the game has ended by winning or losing; && binds
        // tighter than ||.
        if (!showResult || !_engine.IsGameOver && !_engine.HasWon)
        {
            return;
        }

        TrackingLostPanel.Visibility = Visibility.Collapsed;
        ResultTitleText.Text = _engine.HasWon ? "恭喜" : "游戏结束";
        ResultMessageText.Text = _engine.HasWon
            ? $"你唤醒了十二生肖的极致力量！本局得分 {_engine.Score}。"
            : $"棋盘已满，本局得分 {_engine.Score}。调整一下，再来一次吧。";
        ResultPanel.Visibility = Visibility.Visible;
    }

    private void StartBoardAnimation(Zodiac2048MoveTransition transition)
    {
        _activeBoardTransition = transition;
        _isBoardAnimating = true;
        // Restarting the clock sets time zero for the slide, merge and spawn phases read by
        // OnPaintSurface.
        _boardAnimationClock.Restart();
        _boardAnimationTimer.Start();
        BoardCanvas.Invalidate();
    }

    private void OnBoardAnimationTick(object? sender, object e)
    {
        if (_isDisposed || !_isBoardAnimating)
        {
            return;
        }

        // Invalidating before the time check ensures the frame at or past 470 ms is still drawn.
        // After that, the animation stops and the full UI update shows the settled board and any
        // result.
        BoardCanvas.Invalidate();
        var totalDuration = SpawnAnimationDelay + SpawnAnimationDuration;
        if (_boardAnimationClock.Elapsed < totalDuration)
        {
            return;
        }

        StopBoardAnimation();
        UpdateGameUi();
    }

    private void StopBoardAnimation()
    {
        _boardAnimationTimer.Stop();
        _boardAnimationClock.Stop();
        _activeBoardTransition = null;
        _isBoardAnimating = false;
        // Clearing the game hold controller makes input resume from a fresh hold after every
        // animation or restart.
        _gameDirectionController.Reset(HeadDirection.None);
    }

    /// <summary>
    /// Draws the 4x4 board in a centred square. The gap is 1.4% of the side, and four cells plus
    /// five gaps fill it: a 400 px square gives a gap of 5.6 and cells of (400 - 28) / 4 = 93. With
    /// no active transition the engine board is drawn; otherwise elapsed time picks the phase.
    /// </summary>
    private void OnPaintSurface(object? sender, SKPaintSurfaceEventArgs e)
    {
        var canvas = e.Surface.Canvas;
        canvas.Clear(new SKColor(89, 77, 64));

        var maximumSize = Math.Min(e.Info.Width, e.Info.Height);
        var gap = maximumSize * 0.014f;
        var cellSize = (maximumSize - gap * 5) / 4f;
        var originX = (e.Info.Width - maximumSize) / 2;
        var originY = (e.Info.Height - maximumSize) / 2;
        using var emptyPaint = new SKPaint { Color = new SKColor(203, 216, 203), IsAntialias = true };

        for (var row = 0; row < 4; row++)
        {
            for (var column = 0; column < 4; column++)
            {
                var x = originX + gap + column * (cellSize + gap);
                var y = originY + gap + row * (cellSize + gap);
                canvas.DrawRoundRect(x, y, cellSize, cellSize, gap * 0.75f, gap * 0.75f, emptyPaint);
            }
        }

        if (_activeBoardTransition is not { } transition)
        {
            DrawBoard(canvas, _engine.Board, originX, originY, gap, cellSize);
            return;
        }

        var elapsed = _boardAnimationClock.Elapsed;
        // In the slide phase, from 0 to 180 ms, each moving tile is interpolated from its old cell
        // to its new cell with ease-out cubic; at 90 ms progress is 1 - 0.5^3 = 0.875. Only the
        // motions are drawn, so the settled board is not shown yet.
        if (elapsed < SlideAnimationDuration)
        {
            var progress = EaseOutCubic(elapsed.TotalMilliseconds / SlideAnimationDuration.TotalMilliseconds);
            foreach (var motion in transition.Motions)
            {
                var fromX = originX + gap + motion.FromColumn * (cellSize + gap);
                var fromY = originY + gap + motion.FromRow * (cellSize + gap);
                var toX = originX + gap + motion.ToColumn * (cellSize + gap);
                var toY = originY + gap + motion.ToRow * (cellSize + gap);
                DrawTileValue(
                    canvas,
                    motion.Value,
                    Lerp(fromX, toX, progress),
                    Lerp(fromY, toY, progress),
                    cellSize);
            }
            return;
        }

        // After 180 ms the settled board is drawn. From 350 ms the spawned tile grows from 15% to
        // full size over 120 ms.
        DrawSettledBoard(canvas, transition, elapsed, originX, originY, gap, cellSize);
        if (elapsed >= SpawnAnimationDelay && transition.SpawnedTile is { } spawn)
        {
            var spawnProgress = Math.Clamp(
                (elapsed - SpawnAnimationDelay).TotalMilliseconds / SpawnAnimationDuration.TotalMilliseconds,
                0,
                1);
            var spawnScale = 0.15f + 0.85f * EaseOutBack(spawnProgress);
            var spawnX = originX + gap + spawn.Column * (cellSize + gap);
            var spawnY = originY + gap + spawn.Row * (cellSize + gap);
            DrawTileValue(canvas, spawn.Value, spawnX, spawnY, cellSize, spawnScale);
        }
    }

    /// <summary>
    /// Draws every positive cell at its grid position; zero or negative values count as empty.
    /// </summary>
    private void DrawBoard(
        SKCanvas canvas,
        int[,] board,
        float originX,
        float originY,
        float gap,
        float cellSize)
    {
        for (var row = 0; row < 4; row++)
        {
            for (var column = 0; column < 4; column++)
            {
                var value = board[row, column];
                if (value <= 0)
                {
                    continue;
                }

                var x = originX + gap + column * (cellSize + gap);
                var y = originY + gap + row * (cellSize + gap);
                DrawTileValue(canvas, value, x, y, cellSize);
            }
        }
    }

    /// <summary>
    /// Tiles in merged cells pulse with scale 1 + 0.12 * sin(pi * p), where p runs from 0 to 1
    /// across 180–300 ms. The scale peaks at 1.12 at 240 ms and returns to 1; from 300 ms every
    /// tile is drawn at normal size.
    /// </summary>
    private void DrawSettledBoard(
        SKCanvas canvas,
        Zodiac2048MoveTransition transition,
        TimeSpan elapsed,
        float originX,
        float originY,
        float gap,
        float cellSize)
    {
        var mergeProgress = Math.Clamp(
            (elapsed - SlideAnimationDuration).TotalMilliseconds / (MergeAnimationDuration - SlideAnimationDuration).TotalMilliseconds,
            0,
            1);

        for (var row = 0; row < 4; row++)
        {
            for (var column = 0; column < 4; column++)
            {
                var value = transition.SettledBoard[row, column];
                if (value <= 0)
                {
                    continue;
                }

                // MergedCells is scanned once for each of the 16 cells.
                var scale = transition.MergedCells.Any(cell => cell.Row == row && cell.Column == column) &&
                            elapsed < MergeAnimationDuration
                    ? 1f + 0.12f * (float)Math.Sin(Math.PI * mergeProgress)
                    : 1f;
                var x = originX + gap + column * (cellSize + gap);
                var y = originY + gap + row * (cellSize + gap);
                DrawTileValue(canvas, value, x, y, cellSize, scale);
            }
        }
    }

    /// <summary>
    /// Scales about the cell centre: with size 100 and scale 0.5 the tile is 50 wide, placed at x +
    /// 25.
    /// </summary>
    private void DrawTileValue(SKCanvas canvas, int value, float x, float y, float size, float scale = 1)
    {
        var scaledSize = size * scale;
        var scaledX = x + (size - scaledSize) / 2;
        var scaledY = y + (size - scaledSize) / 2;
        if (_tileImages.TryGetValue(value, out var image))
        {
            DrawTileImage(canvas, image, scaledX, scaledY, scaledSize);
        }
        else
        {
            DrawZodiacCharacter(canvas, value, scaledX, scaledY, scaledSize);
        }
    }

    /// <summary>
    /// Fits the image inside the cell minus a 6% inset on each side and centres it with its aspect
    /// ratio kept; a 100 px cell leaves an 88 px square.
    /// </summary>
    private static void DrawTileImage(SKCanvas canvas, SKBitmap bitmap, float x, float y, float size)
    {
        var inset = size * 0.06f;
        var availableSize = size - inset * 2;
        var fitScale = Math.Min(
            availableSize / bitmap.Width,
            availableSize / bitmap.Height);
        var drawWidth = bitmap.Width * fitScale;
        var drawHeight = bitmap.Height * fitScale;
        var destination = new SKRect(
            x + (size - drawWidth) / 2,
            y + (size - drawHeight) / 2,
            x + (size + drawWidth) / 2,
            y + (size + drawHeight) / 2);
        canvas.DrawBitmap(bitmap, destination);
    }

    private static void DrawZodiacCharacter(SKCanvas canvas, int value, float x, float y, float size)
    {
        // The index is capped at the last array index, so values above 2048 reuse the last
        // character; 64 gives index 6. The text is centred horizontally, with its baseline at 64%
        // of the tile height.
        var index = Math.Min((int)Math.Log2(value), ZodiacCharacters.Length - 1);

        using var textPaint = new SKPaint
        {
            Color = new SKColor(71, 97, 63),
            IsAntialias = true
        };
        using var font = new SKFont(
            SKTypeface.FromFamilyName("Microsoft YaHei UI", SKFontStyle.Bold),
            size * 0.38f);
        canvas.DrawText(ZodiacCharacters[index], x + size / 2, y + size * 0.64f, SKTextAlign.Center, font, textPaint);
    }

    private static float Lerp(float from, float to, float progress) => from + (to - from) * progress;

    /// <summary>
    /// Maps 0..1 to 0..1, fast at first and slowing at the end; input outside the range is clamped.
    /// </summary>
    private static float EaseOutCubic(double progress)
    {
        var clamped = (float)Math.Clamp(progress, 0, 1);
        return 1 - MathF.Pow(1 - clamped, 3);
    }

    /// <summary>
    /// Gives f(0) = 0 and f(1) = 1, but exceeds 1 in between, so the spawned tile briefly
    /// over-grows. At 0.5, t = -0.5 gives 1 + 2.70158 * -0.125 + 1.70158 * 0.25 ≈ 1.09.
    /// </summary>
    private static float EaseOutBack(double progress)
    {
        const float overshoot = 1.70158f;
        var clamped = (float)Math.Clamp(progress, 0, 1) - 1;
        return 1 + (overshoot + 1) * clamped * clamped * clamped + overshoot * clamped * clamped;
    }

    /// <summary>
    /// Restyles the four step tiles and shows the current step's instruction and animation. A null
    /// CurrentStepIndex means every step is done, so the final down-to-start prompt is shown. It
    /// also recomputes Start and Reset availability after each tutorial change.
    /// </summary>
    private void UpdateTutorialUi()
    {
        UpdateTutorialStep(0, TutorialStepLeft, TutorialStepLeftIcon, TutorialStepLeftText, "向左转头");
        UpdateTutorialStep(1, TutorialStepRight, TutorialStepRightIcon, TutorialStepRightText, "向右转头");
        UpdateTutorialStep(2, TutorialStepUp, TutorialStepUpIcon, TutorialStepUpText, "抬头");
        UpdateTutorialStep(3, TutorialStepDown, TutorialStepDownIcon, TutorialStepDownText, "低头");

        if (_tutorialController.CurrentStepIndex is { } index)
        {
            var direction = _tutorialController.DirectionFor(index);
            TutorialInstructionText.Text = $"第 {index + 1}/4 步：{TutorialActionText(direction)}并保持 1 秒";
            TutorialDirectionImage.Source = new BitmapImage(
                new Uri("ms-appx:///Resources/Imported/GIF/" + TutorialImageName(direction) + ".gif"));
        }
        else
        {
            TutorialInstructionText.Text = "已完成所有步骤。点击开始练习，或回正后低头保持 1 秒开始。";
            TutorialDirectionImage.Source = new BitmapImage(
                new Uri("ms-appx:///Resources/Imported/GIF/LookDown.gif"));
        }

        StartButton.IsEnabled = _headTracking.IsRunning && _tutorialController.IsCompleted;
        // Reset is offered once the tutorial was stored earlier or has just been completed.
        ResetTutorialButton.Visibility = _tutorialWasStored || _tutorialController.IsCompleted
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void UpdateTutorialStep(
        int index,
        Border border,
        FontIcon icon,
        TextBlock label,
        string title)
    {
        // Any state other than Active or Completed is styled as waiting.
        var state = _tutorialController.StateFor(index);
        border.Background = new SolidColorBrush(state switch
        {
            HeadGameTutorialStepState.Active => Microsoft.UI.ColorHelper.FromArgb(255, 217, 234, 217),
            HeadGameTutorialStepState.Completed => Microsoft.UI.ColorHelper.FromArgb(255, 224, 239, 219),
            _ => Microsoft.UI.ColorHelper.FromArgb(255, 242, 245, 240)
        });
        icon.Glyph = state == HeadGameTutorialStepState.Completed ? "\uE73E" : "\uEA3A";
        icon.Foreground = new SolidColorBrush(state switch
        {
            HeadGameTutorialStepState.Active => Microsoft.UI.ColorHelper.FromArgb(255, 71, 97, 63),
            HeadGameTutorialStepState.Completed => Microsoft.UI.ColorHelper.FromArgb(255, 79, 138, 69),
            _ => Microsoft.UI.ColorHelper.FromArgb(255, 138, 138, 138)
        });
        label.Text = title + " · " + state switch
        {
            HeadGameTutorialStepState.Active => "进行中",
            HeadGameTutorialStepState.Completed => "已完成",
            _ => "等待检测"
        };
    }

    /// <summary>
    /// Highlights exactly one of the five pad cells, with centre meaning no direction; new brushes
    /// are created on every call.
    /// </summary>
    private void UpdateDirectionIndicator(HeadDirection direction)
    {
        var inactiveBrush = new SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(255, 232, 238, 230));
        var activeBrush = new SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(255, 115, 165, 89));
        DirectionUp.Background = direction == HeadDirection.Up ? activeBrush : inactiveBrush;
        DirectionDown.Background = direction == HeadDirection.Down ? activeBrush : inactiveBrush;
        DirectionLeft.Background = direction == HeadDirection.Left ? activeBrush : inactiveBrush;
        DirectionRight.Background = direction == HeadDirection.Right ? activeBrush : inactiveBrush;
        DirectionCenter.Background = direction == HeadDirection.None ? activeBrush : inactiveBrush;
    }

    private static string DirectionDisplayText(HeadDirection direction) => direction switch
    {
        HeadDirection.Up => "检测到抬头",
        HeadDirection.Down => "检测到低头",
        HeadDirection.Left => "检测到向左转头",
        HeadDirection.Right => "检测到向右转头",
        _ => "保持头部居中"
    };

    private static string TutorialActionText(HeadDirection direction) => direction switch
    {
        HeadDirection.Left => "向左转头",
        HeadDirection.Right => "向右转头",
        HeadDirection.Up => "抬头",
        HeadDirection.Down => "轻轻低头",
        _ => "保持头部居中"
    };

    /// <summary>
    /// Any direction without its own animation falls back to the looking-down one.
    /// </summary>
    private static string TutorialImageName(HeadDirection direction) => direction switch
    {
        HeadDirection.Left => "LookLeft",
        HeadDirection.Right => "LookRight",
        HeadDirection.Up => "LookUp",
        HeadDirection.Down => "LookDown",
        _ => "LookDown"
    };

    private void PlayDirectionFeedback(HeadDirection direction)
    {
        if (!SoundToggle.IsOn)
        {
            return;
        }

        // None, or any other value, maps to no sound.
        var sound = direction switch
        {
            HeadDirection.Left => "GuitarLeft.MP3",
            HeadDirection.Right => "GuitarRight.MP3",
            HeadDirection.Up => "GuitarUp.MP3",
            HeadDirection.Down => "GuitarDown.MP3",
            _ => null
        };
        if (sound is not null)
        {
            _directionAudio.Play(sound);
        }
    }

    /// <summary>
    /// Turning sound off stops both players. Turning it on resumes background music only during a
    /// running game with no result shown; direction sounds resume on the next move.
    /// </summary>
    private void OnSoundToggled(object sender, RoutedEventArgs e)
    {
        if (!SoundToggle.IsOn)
        {
            _backgroundMusic.Stop();
            _directionAudio.Stop();
        }
        else if (_hasStarted && ResultPanel.Visibility != Visibility.Visible)
        {
            _backgroundMusic.Play("near_a_brook.mp3", loop: true);
        }
    }

    /// <summary>
    /// Chains each write after the previous one, so writes reach the repository in call order and
    /// the last one can be awaited on the way out.
    /// </summary>
    private void QueuePreferenceWrite(string key, string value)
    {
        _preferenceWriteTask = WritePreferenceAfterAsync(_preferenceWriteTask, key, value);
    }

    /// <summary>
    /// Failures are swallowed so one failed write neither faults the chain nor blocks later writes.
    /// ConfigureAwait(false) lets the continuations run off the UI thread.
    /// </summary>
    private async Task WritePreferenceAfterAsync(Task previousWrite, string key, string value)
    {
        try
        {
            await previousWrite.ConfigureAwait(false);
            await _preferences.SetAsync(key, value).ConfigureAwait(false);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Maps each tile value to an image file named after its animal. Files that are missing or fail
    /// to decode are skipped, leaving that value to the character fallback.
    /// </summary>
    private void LoadTileImages()
    {
        var values = new (int Value, string Name)[]
        {
            (2, "Rat"),
            (4, "Ox"),
            (8, "Tiger"),
            (16, "Rabbit"),
            (32, "Dragon"),
            (64, "Snake"),
            (128, "Horse"),
            (256, "Goat"),
            (512, "Monkey"),
            (1024, "Rooster"),
            (2048, "Dog")
        };

        var directory = Path.Combine(AppContext.BaseDirectory, "Resources", "Imported", "Images");
        foreach (var (value, name) in values)
        {
            var path = Path.Combine(directory, name + ".png");
            if (!File.Exists(path))
            {
                continue;
            }

            var bitmap = SKBitmap.Decode(path);
            if (bitmap is not null)
            {
                _tileImages[value] = bitmap;
            }
        }
    }

    /// <summary>
    /// Repeated calls do nothing after the first. The flag is set first so queued callbacks and
    /// pending awaits see it. Animation, audio, canvas and tracking handlers are detached before
    /// the objects behind them are disposed. The preview bitmap is released under the same lock the
    /// frame handler uses, and the database context goes last.
    /// </summary>
    private void DisposeSession()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        StopBoardAnimation();
        _boardAnimationTimer.Tick -= OnBoardAnimationTick;
        _backgroundMusic.Stop();
        _directionAudio.Stop();
        BoardCanvas.PaintSurface -= OnPaintSurface;
        SetupPreviewCanvas.PaintSurface -= OnPreviewPaintSurface;
        GamePreviewCanvas.PaintSurface -= OnPreviewPaintSurface;
        _headTracking.DirectionSampled -= OnDirectionSampled;
        _headTracking.PreviewFrameAvailable -= OnPreviewFrameAvailable;
        _headTracking.StatusChanged -= OnTrackingStatusChanged;
        _headTracking.TrackingLost -= OnTrackingLost;
        _headTracking.TrackingRestored -= OnTrackingRestored;
        _headTracking.Dispose();
        _backgroundMusic.Dispose();
        _directionAudio.Dispose();
        lock (_previewGate)
        {
            _previewBitmap?.Dispose();
            _previewBitmap = null;
        }
        foreach (var image in _tileImages.Values)
        {
            image.Dispose();
        }
        _tileImages.Clear();
        _dbContext.Dispose();
    }
}
