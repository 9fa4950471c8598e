/*
 * A motion-controlled ball game page, driven by a body-tracking session whose pose and status
 * events are queued onto the UI thread. There each pose is stored for drawing and fed to the game
 * engine. A dispatcher timer advances the engine by a clamped delta, refreshes the score and combo
 * labels and invalidates the Skia canvas. The canvas paint handler draws the backdrop, play-area
 * frame, targets, skeleton and ball from the engine state. Navigating in fills the camera list;
 * navigating away tears everything down once, and `_isDisposed` is checked after each await and in
 * each queued callback.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using SkiaSharp;
using SkiaSharp.Views.Windows;
using DormeNex.Core.Models;
using DormeNex.Core.Training;
using DormeNex.MediaPipe.Models;
using DormeNex.Services;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace DormeNex.Views.Games.MotionBall;

public sealed partial class MotionBallPage : Page
{
    /// <summary>
    /// Bones of the drawn skeleton. A bone is drawn only when both of its landmark names pass the
    /// drawing confidence filter.
    /// </summary>
    private static readonly (string Start, string End)[] SkeletonConnections =
    [
        ("leftShoulder", "rightShoulder"),
        ("leftShoulder", "leftElbow"),
        ("leftElbow", "leftWrist"),
        ("rightShoulder", "rightElbow"),
        ("rightElbow", "rightWrist"),
        ("leftShoulder", "leftHip"),
        ("rightShoulder", "rightHip"),
        ("leftHip", "rightHip"),
        ("leftHip", "leftKnee"),
        ("leftKnee", "leftAnkle"),
        ("rightHip", "rightKnee"),
        ("rightKnee", "rightAnkle")
    ];

    private readonly MotionBallGameEngine _engine = new();
    private readonly BodyTrackingSession _bodyTracking = new();
    /// <summary>
    /// Measures real time between ticks. It is restarted on each tick, at round start and on
    /// resume, so idle or paused time never reaches the engine.
    /// </summary>
    private readonly Stopwatch _clock = new();
    private readonly DispatcherTimer _gameTimer;
    /// <summary>
    /// Written by the queued pose handler and read only by the paint handler, both on the UI
    /// thread.
    /// </summary>
    private BodyPoseResult? _latestPose;
    /// <summary>
    /// Raised while the combo box is filled in code, so the SelectionChanged this causes does not
    /// switch cameras.
    /// </summary>
    private bool _isPopulatingCameras;
    /// <summary>
    /// Set once by DisposeSession. Resumed awaits and queued callbacks return early when it is set,
    /// without touching controls.
    /// </summary>
    private bool _isDisposed;

    public MotionBallPage()
    {
        InitializeComponent();
        _bodyTracking.PoseChanged += OnPoseChanged;
        _bodyTracking.StatusChanged += OnTrackingStatusChanged;

        // A 16 ms interval gives roughly 60 ticks per second, on the UI thread.
        _gameTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(16) };
        _gameTimer.Tick += OnGameTick;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        await InitializeCameraAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        DisposeSession();
        base.OnNavigatedFrom(e);
    }

    private async Task InitializeCameraAsync()
    {
        var ready = await _bodyTracking.InitializeAsync();
        // The await can finish after the page was left and the session disposed; controls are then
        // left alone.
        if (_isDisposed)
        {
            return;
        }

        _isPopulatingCameras = true;
        CameraSelector.ItemsSource = _bodyTracking.AvailableCameras;
        CameraSelector.SelectedItem = _bodyTracking.SelectedCamera;
        _isPopulatingCameras = false;
        StartButton.IsEnabled = ready;
    }

    private async void OnCameraSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Also ignores a cleared selection, where SelectedItem is null or not a camera.
        if (_isPopulatingCameras || CameraSelector.SelectedItem is not CameraDeviceInfo camera)
        {
            return;
        }

        await _bodyTracking.SelectCameraAsync(camera);
        if (_isDisposed)
        {
            return;
        }

        // Readiness is re-read because the switch may leave the tracker usable or not.
        StartButton.IsEnabled = _bodyTracking.IsReady;
    }

    private async void OnStartGame(object sender, RoutedEventArgs e)
    {
        // Disabled first, so a second click cannot call StartAsync again while one call is
        // pending.
        StartButton.IsEnabled = false;
        var ready = await _bodyTracking.StartAsync();
        if (_isDisposed)
        {
            return;
        }

        if (!ready)
        {
            // After a failed start, the button comes back only if the session still reports ready,
            // allowing a retry.
            StartButton.IsEnabled = _bodyTracking.IsReady;
            return;
        }

        StartRound();
    }

    private async void OnRestartGame(object sender, RoutedEventArgs e)
    {
        // Short-circuits, so StartAsync runs only when tracking is not already running.
        var ready = _bodyTracking.IsRunning || await _bodyTracking.StartAsync();
        if (_isDisposed)
        {
            return;
        }

        if (!ready)
        {
            // Shows onboarding again so the user can pick a camera and press Start.
            OnboardingPanel.Visibility = Visibility.Visible;
            StartButton.IsEnabled = _bodyTracking.IsReady;
            return;
        }

        StartRound();
    }

    private void StartRound()
    {
        OnboardingPanel.Visibility = Visibility.Collapsed;
        PauseButton.Visibility = Visibility.Visible;
        PauseButton.Content = "暂停";
        _engine.Start();
        // Restarted after the engine reset, so the first tick measures from round start.
        _clock.Restart();
        _gameTimer.Start();
    }

    private void OnPauseGame(object sender, RoutedEventArgs e)
    {
        // The timer keeps ticking while paused; the engine still gets Update calls with IsPaused
        // set.
        _engine.IsPaused = !_engine.IsPaused;
        PauseButton.Content = _engine.IsPaused ? "继续" : "暂停";
        if (!_engine.IsPaused)
        {
            // On resume, restarting the clock keeps the paused time out of the next delta.
            _clock.Restart();
        }
    }

    private void OnGameTick(object? sender, object e)
    {
        // Caps a stalled frame. For example, a 200 ms hitch reaches the engine as 0.05 s, while a
        // normal 16.7 ms frame passes unchanged.
        var deltaTime = Math.Clamp(_clock.Elapsed.TotalSeconds, 0, 0.05);
        _clock.Restart();
        _engine.Update(deltaTime);
        ScoreText.Text = $"得分 {_engine.Score}";
        ComboText.Text = $"连击 {_engine.Combo}";
        // Requests a repaint; OnPaintSurface then draws from the state just updated.
        GameCanvas.Invalidate();
    }

    private void OnPoseChanged(BodyPoseResult pose)
    {
        // Queues the work on the page's dispatcher, so engine updates from poses and from ticks
        // happen on one thread.
        DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            _latestPose = pose;
            _engine.ApplyPose(pose);
            // Green when the whole body is framed, amber otherwise; both status texts follow the
            // same test.
            var fullBodyVisible = IsFullBodyVisible(pose);
            TrackingIndicator.Fill = new SolidColorBrush(fullBodyVisible
                ? Microsoft.UI.ColorHelper.FromArgb(255, 101, 215, 160)
                : Microsoft.UI.ColorHelper.FromArgb(255, 255, 209, 102));
            BodyStatusText.Text = fullBodyVisible ? "全身追踪稳定" : "请后退一些，确保手腕与脚踝可见";
            TrackingStatusText.Text = fullBodyVisible ? "MediaPipe 全身追踪中" : "已检测到身体，正在校准范围";
        });
    }

    private void OnTrackingStatusChanged(string status)
    {
        DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            SetupStatusText.Text = status;
            TrackingStatusText.Text = status;
        });
    }

    private static bool IsFullBodyVisible(BodyPoseResult pose)
    {
        // Uses a threshold of 0.45, stricter than the 0.35 used for drawing, so a joint can be
        // drawn while the body still counts as not fully visible.
        var visibleLandmarks = pose.Landmarks
            .Where(landmark => landmark.Confidence >= 0.45f)
            .Select(landmark => landmark.Name)
            .ToHashSet();

        // For example, a pose with area 0.2 but one ankle at confidence 0.4 fails.
        return pose.Area >= 0.16f &&
               visibleLandmarks.Contains("leftWrist") &&
               visibleLandmarks.Contains("rightWrist") &&
               visibleLandmarks.Contains("leftAnkle") &&
               visibleLandmarks.Contains("rightAnkle");
    }

    private void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
    {
        var canvas = e.Surface.Canvas;
        canvas.Clear(new SKColor(8, 11, 22));
        DrawStarField(canvas, e.Info.Width, e.Info.Height);

        // Leaves 32 px of margin on the sides and bottom and 92 px on top. Engine and landmark
        // coordinates map into this rectangle.
        var playArea = new SKRect(32, 92, e.Info.Width - 32, e.Info.Height - 32);
        using var boundsPaint = new SKPaint
        {
            Color = new SKColor(101, 215, 160, 70),
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 3,
            IsAntialias = true
        };
        canvas.DrawRoundRect(playArea, 18, 18, boundsPaint);

        // Targets are drawn before the skeleton and ball, which therefore sit on top.
        foreach (var target in _engine.Targets)
        {
            DrawTarget(canvas, ToPoint(target.X, target.Y, playArea), target.ColorIndex, (float)target.AgeSeconds);
        }

        if (_latestPose is not null)
        {
            DrawSkeleton(canvas, _latestPose, playArea);
        }

        DrawPlayerBall(canvas, ToPoint(_engine.BallX, _engine.BallY, playArea));
    }

    private static void DrawStarField(SKCanvas canvas, int width, int height)
    {
        using var paint = new SKPaint { Color = new SKColor(184, 199, 232, 115), IsAntialias = true };
        for (var i = 0; i < 84; i++)
        {
            // Fixed multipliers modulo the surface size give the same pattern every frame without
            // random state. Every seventh star (i divisible by 7) is larger.
            var x = (i * 127) % width;
            var y = (i * 71) % height;
            canvas.DrawCircle(x, y, i % 7 == 0 ? 1.7f : 1, paint);
        }
    }

    private static void DrawTarget(SKCanvas canvas, SKPoint point, int colorIndex, float age)
    {
        var colors = new[]
        {
            new SKColor(101, 215, 160),
            new SKColor(110, 181, 255),
            new SKColor(240, 123, 167),
            new SKColor(181, 138, 244)
        };
        // The index wraps over the four colors; for example, index 5 picks the second color.
        var color = colors[colorIndex % colors.Length];
        // Radii pulse by up to ±8%. sin(age*7) repeats about every 0.9 s (2π/7).
        var pulse = 1 + 0.08f * MathF.Sin(age * 7);

        using var glow = new SKPaint { Color = color.WithAlpha(55), IsAntialias = true };
        using var ring = new SKPaint
        {
            Color = color,
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 5,
            IsAntialias = true
        };
        using var core = new SKPaint { Color = color, IsAntialias = true };
        canvas.DrawCircle(point, 36 * pulse, glow);
        canvas.DrawCircle(point, 23 * pulse, ring);
        canvas.DrawCircle(point, 7, core);
    }

    private static void DrawPlayerBall(SKCanvas canvas, SKPoint point)
    {
        using var glow = new SKPaint { Color = new SKColor(255, 168, 38, 65), IsAntialias = true };
        using var fill = new SKPaint { Color = new SKColor(255, 168, 38), IsAntialias = true };
        using var shine = new SKPaint { Color = new SKColor(255, 240, 194), IsAntialias = true };
        canvas.DrawCircle(point, 42, glow);
        canvas.DrawCircle(point, 24, fill);
        // A small highlight offset up and to the left of the center.
        canvas.DrawCircle(point.X - 7, point.Y - 8, 6, shine);
    }

    private static void DrawSkeleton(SKCanvas canvas, BodyPoseResult pose, SKRect area)
    {
        // Keyed by name so each bone can look up both of its ends.
        var points = pose.Landmarks
            .Where(landmark => landmark.Confidence >= 0.35f)
            .ToDictionary(landmark => landmark.Name, landmark => ToPoint(landmark.X, landmark.Y, area));

        using var line = new SKPaint
        {
            Color = new SKColor(238, 244, 255, 125),
            StrokeWidth = 5,
            StrokeCap = SKStrokeCap.Round,
            IsAntialias = true
        };
        using var joint = new SKPaint { Color = new SKColor(101, 215, 160), IsAntialias = true };

        foreach (var (start, end) in SkeletonConnections)
        {
            if (points.TryGetValue(start, out var startPoint) && points.TryGetValue(end, out var endPoint))
            {
                canvas.DrawLine(startPoint, endPoint, line);
            }
        }

        // Joints are drawn after bones, so the dots cover the line ends.
        foreach (var point in points.Values)
        {
            canvas.DrawCircle(point, 6, joint);
        }
    }

    private static SKPoint ToPoint(float x, float y, SKRect area)
    {
        // Maps 0–1 coordinates linearly. For example, x 0.5 in a rectangle spanning 32 to 1032
        // gives 532; values outside 0–1 fall outside the frame.
        return new SKPoint(area.Left + x * area.Width, area.Top + y * area.Height);
    }

    private void DisposeSession()
    {
        if (_isDisposed)
        {
            return;
        }

        // Set before anything else, so callbacks and awaits that resume later already see it.
        _isDisposed = true;
        _gameTimer.Stop();
        _clock.Stop();
        GameCanvas.PaintSurface -= OnPaintSurface;
        GameCanvas.Background = null;
        GameCanvas.Visibility = Visibility.Collapsed;
        // Unsubscribed before Dispose, so the page stops receiving poses and status from the
        // session it releases.
        _bodyTracking.PoseChanged -= OnPoseChanged;
        _bodyTracking.StatusChanged -= OnTrackingStatusChanged;
        _bodyTracking.Dispose();
    }
}
