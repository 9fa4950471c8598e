/*
 * Lists follow-along training levels and runs a camera-scored session for the chosen one. Bundled
 * levels come from a JSON config in the app's resource folder, and custom levels come from a
 * repository filtered by the current kind. Importing a video runs pose analysis on it and saves
 * the result as a new custom level. Opening a level loads its reference poses into the scoring
 * engine and creates a media player. The player then waits through camera setup and a
 * wrist-in-circle calibration, and only after that plays while each camera pose is scored. The
 * private _mode state machine decides which panels show, what happens to each pose and what the
 * SkiaSharp overlay draws. Pose and status events are queued onto the UI thread, and _isDisposed
 * is checked after every await so late work never touches a torn-down page.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SkiaSharp;
using SkiaSharp.Views.Windows;
using DormeNex.Core.Models;
using DormeNex.Core.Training;
using DormeNex.Models;
using DormeNex.MediaPipe.Models;
using DormeNex.Services;
using WinRT.Interop;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Storage.Pickers;

namespace DormeNex.Views.Games.DanceTraining;

public sealed partial class DanceLevelSelectPage : Page
{
    /// <summary>
    /// Bone pairs drawn by DrawSkeleton, in snake_case names with a "_1" suffix. A line appears
    /// only when both names match keys of the mapped point dictionary, so a pair whose names never
    /// occur draws nothing.
    /// </summary>
    private static readonly (string From, string To)[] SkeletonConnections =
    [
        ("left_shoulder_1", "right_shoulder_1"),
        ("left_shoulder_1", "left_elbow_1"),
        ("left_elbow_1", "left_wrist_1"),
        ("right_shoulder_1", "right_elbow_1"),
        ("right_elbow_1", "right_wrist_1"),
        ("left_shoulder_1", "left_hip_1"),
        ("right_shoulder_1", "right_hip_1"),
        ("left_hip_1", "right_hip_1"),
        ("left_hip_1", "left_knee_1"),
        ("left_knee_1", "left_ankle_1"),
        ("right_hip_1", "right_knee_1"),
        ("right_knee_1", "right_ankle_1"),
    ];

    /// <summary>
    /// Bound to LevelRepeater in the constructor; LoadLevelsAsync clears and rebuilds it on every
    /// load, delete and import.
    /// </summary>
    private readonly ObservableCollection<FollowAlongLevelItem> _levels = [];
    private readonly CustomTrainingLevelRepository _customLevelRepository = new();
    private readonly BodyTrackingSession _bodyTracking = new();
    private readonly DanceScoringEngine _scoringEngine = new();
    private MediaPlayer? _mediaPlayer;
    private CancellationTokenSource? _importCancellation;
    private FollowAlongLevelItem? _selectedLevel;
    /// <summary>
    /// Kept after opening so OnRestartLevel can reload reference poses without rereading the pose
    /// file.
    /// </summary>
    private VideoPoseData? _poseData;
    /// <summary>
    /// Latest scoring result; the overlay draws its targets and live points in Gameplay and Paused,
    /// and it is reset to Empty on restart and on leaving the level.
    /// </summary>
    private FollowAlongFrameResult _frameResult = FollowAlongFrameResult.Empty;
    /// <summary>
    /// Confidence-filtered landmarks from the most recent pose, drawn as the skeleton outside
    /// Gameplay and Paused.
    /// </summary>
    private IReadOnlyList<FollowAlongPoint> _calibrationPoints = [];
    /// <summary>
    /// Time the wrist first entered the calibration circle; set back to null whenever a check
    /// fails, so the 700 ms hold must be unbroken.
    /// </summary>
    private DateTime? _calibrationHoldStarted;
    private TrainingMode _mode = TrainingMode.Selection;
    /// <summary>
    /// True only while the camera list is filled in code, so OnCameraSelectionChanged does not
    /// switch cameras in response.
    /// </summary>
    private bool _isPopulatingCameras;
    /// <summary>
    /// Set once by DisposePage and never cleared; every continuation after an await checks it
    /// before touching controls.
    /// </summary>
    private bool _isDisposed;
    /// <summary>
    /// These three defaults match the fallback branch of ConfigureForFeature.
    /// </summary>
    private string _kind = "dance";
    private string _pageTitle = "Dance（视频跟练）";
    private string _configFile = "DanceLevelConfig.json";
    /// <summary>
    /// Video width divided by height, defaulting to portrait 9:16; AspectFitRect uses it so the
    /// overlay lines up with the letterboxed video.
    /// </summary>
    private float _videoAspectRatio = 9f / 16f;

    public DanceLevelSelectPage()
    {
        InitializeComponent();
        LevelRepeater.ItemsSource = _levels;
        // Both tracking events stay subscribed until DisposePage removes them.
        _bodyTracking.PoseChanged += OnPoseChanged;
        _bodyTracking.StatusChanged += OnTrackingStatusChanged;
    }

    protected override async void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // A missing or non-string navigation parameter gives null, which selects the dance
        // configuration.
        ConfigureForFeature(e.Parameter as string);
        // LoadLevelsAsync catches its own errors, so this async void handler does not throw here.
        await LoadLevelsAsync();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Tears down tracking, the media player and any running import before base navigation
        // handling.
        DisposePage();
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Sets the kind, title and config file from featureId, and any unknown or null id falls back
    /// to dance. The kind also filters custom levels and tags imported ones.
    /// </summary>
    private void ConfigureForFeature(string? featureId)
    {
        (_kind, _pageTitle, _configFile) = featureId switch
        {
            "kungFu" => ("kungFu", "Kung Fu（功夫）", "KungFuLevelConfig.json"),
            "workout" => ("workout", "Work out（健身）", "WorkoutLevelConfig.json"),
            _ => ("dance", "Dance（视频跟练）", "DanceLevelConfig.json")
        };
        SelectionTitleText.Text = _pageTitle;
        SelectionSubtitleText.Text = "关卡选择";
    }

    /// <summary>
    /// Rebuilds the list with bundled levels first, sorted by Number, and then custom levels. A
    /// missing config, bad JSON or an empty result ends in the catch, which shows the message and
    /// keeps any levels already added.
    /// </summary>
    private async Task LoadLevelsAsync()
    {
        _levels.Clear();
        LevelErrorBar.IsOpen = false;
        try
        {
            var resourceDirectory = TrainingResourceDirectory();
            var configPath = Path.Combine(resourceDirectory, _configFile);
            var config = JsonSerializer.Deserialize<DanceLevelConfig>(await File.ReadAllTextAsync(configPath))
                         ?? throw new InvalidDataException("关卡配置无效。");
            // Level Number 3 gets the id "bundled:3", and its Number text becomes the title when
            // Title is null.
            foreach (var level in config.Levels.OrderBy(item => item.Number))
            {
                var videoPath = Path.Combine(resourceDirectory, level.VideoFile);
                var posePath = Path.Combine(resourceDirectory, level.PoseFile);
                // Levels whose video or pose file is missing are skipped quietly rather than
                // failing the whole load.
                if (!File.Exists(videoPath) || !File.Exists(posePath)) continue;
                _levels.Add(new FollowAlongLevelItem(
                    $"bundled:{level.Number}",
                    level.Title ?? level.Number.ToString(),
                    $"第 {level.Number} 关",
                    videoPath,
                    posePath,
                    level.Landmarks));
            }

            // Only custom levels saved under the current kind are listed, and only these carry
            // IsCustom, which enables deletion.
            foreach (var custom in await _customLevelRepository.ListAsync(_kind))
            {
                if (!File.Exists(custom.VideoPath) || !File.Exists(custom.PosePath)) continue;
                _levels.Add(new(
                    custom.Id,
                    custom.Title,
                    "自定义关卡",
                    custom.VideoPath,
                    custom.PosePath,
                    custom.Landmarks,
                    IsCustom: true));
            }

            // Thrown so that an empty list reaches the same error display as other load failures.
            if (_levels.Count == 0)
                throw new InvalidDataException("没有找到可用的训练关卡资源。");
        }
        catch (Exception exception)
        {
            LevelErrorBar.Message = exception.Message;
            LevelErrorBar.IsOpen = true;
        }
    }

    private async void OnOpenLevel(object sender, RoutedEventArgs e)
    {
        // The button's Tag holds the level Id; a missing Tag or an Id no longer in the list is
        // ignored.
        if (sender is not Button { Tag: string id }
            || _levels.FirstOrDefault(level => level.Id == id) is not { } level) return;
        await OpenLevelAsync(level);
    }

    private async void OnDeleteLevel(object sender, RoutedEventArgs e)
    {
        // Only custom levels can be deleted; a bundled Id returns without showing a dialog.
        if (sender is not Button { Tag: string id }
            || _levels.FirstOrDefault(level => level.Id == id) is not { IsCustom: true } level) return;

        var dialog = new ContentDialog
        {
            Style = (Style)Resources["AppContentDialogStyle"],
            XamlRoot = XamlRoot,
            Title = "删除自定义关卡",
            Content = $"将删除“{level.Title}”及其本地分析数据。",
            PrimaryButtonText = "删除",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Close,
        };
        // DefaultButton is Close, so pressing Enter cancels instead of deleting.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;

        await _customLevelRepository.DeleteAsync(id);
        // Reloads so the deleted level leaves the list.
        await LoadLevelsAsync();
    }

    private async void OnImportVideo(object sender, RoutedEventArgs e)
    {
        var picker = new FileOpenPicker { SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.VideosLibrary };
        picker.FileTypeFilter.Add(".mp4");
        picker.FileTypeFilter.Add(".mov");
        picker.FileTypeFilter.Add(".m4v");
        // Without a main window the picker cannot be tied to a window handle, so the import is
        // skipped.
        if (App.MainWindow is null) return;
        // Desktop WinUI pickers need the owner window handle before they are shown.
        InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(App.MainWindow));
        var file = await picker.PickSingleFileAsync();
        // The page may have been left while the picker was open.
        if (_isDisposed || file is null) return;

        // Stored so OnCancelImport and DisposePage can cancel the analysis.
        _importCancellation = new CancellationTokenSource();
        ImportProgressPanel.Visibility = Visibility.Visible;
        ImportProgressBar.Value = 0;
        ImportStatusText.Text = "正在使用 MediaPipe 分析视频…";
        // Progress created on the UI thread reports back on it. Value is a fraction, so 0.42 sets
        // the bar to 42 and the text to 42%.
        var progress = new Progress<double>(value =>
        {
            if (_isDisposed) return;
            ImportProgressBar.Value = value * 100d;
            ImportStatusText.Text = $"正在使用 MediaPipe 分析视频… {value:P0}";
        });

        try
        {
            var analysis = new VideoPoseAnalysisService();
            var poseData = await analysis.AnalyzeAsync(file, progress, _importCancellation.Token);
            if (_isDisposed) return;
            ImportStatusText.Text = "正在保存关卡…";
            // The title is the file name without its extension, so "routine.mp4" becomes
            // "routine"; the level scores the default wrist and ankle landmarks.
            await _customLevelRepository.AddAsync(
                _kind,
                Path.GetFileNameWithoutExtension(file.Name),
                file.Path,
                poseData,
                DefaultScoringLandmarks());
            await LoadLevelsAsync();
        }
        catch (OperationCanceledException)
        {
            if (_isDisposed) return;
            LevelErrorBar.Message = "已取消视频分析。";
            LevelErrorBar.Severity = InfoBarSeverity.Informational;
            LevelErrorBar.IsOpen = true;
        }
        catch (Exception exception)
        {
            if (_isDisposed) return;
            LevelErrorBar.Message = $"导入失败：{exception.Message}";
            LevelErrorBar.Severity = InfoBarSeverity.Error;
            LevelErrorBar.IsOpen = true;
        }
        finally
        {
            // The source is disposed and cleared whatever the outcome, so a later cancel click
            // does nothing.
            if (!_isDisposed) ImportProgressPanel.Visibility = Visibility.Collapsed;
            _importCancellation?.Dispose();
            _importCancellation = null;
        }
    }

    private void OnCancelImport(object sender, RoutedEventArgs e) => _importCancellation?.Cancel();

    /// <summary>
    /// Loads the pose JSON, reference poses, aspect ratio and media player before switching to the
    /// game view, and only then starts tracking. Any failure before or during tracking setup shows
    /// the message and returns to level selection.
    /// </summary>
    private async Task OpenLevelAsync(FollowAlongLevelItem level)
    {
        try
        {
            _selectedLevel = level;
            var poseJson = await File.ReadAllTextAsync(level.PosePath);
            if (_isDisposed) return;
            _poseData = JsonSerializer.Deserialize<VideoPoseData>(poseJson)
                        ?? throw new InvalidDataException("参考姿态数据无效。");
            // Reference poses and the level's scoring landmarks are loaded before the toggle's
            // scaling setting is applied.
            _scoringEngine.LoadReferencePoses(_poseData, level.Landmarks);
            _scoringEngine.ScalingEnabled = ScalingToggle.IsOn;
            // The aspect ratio is read before the overlay first draws the level.
            await LoadVideoAspectRatioAsync(level.VideoPath);
            if (_isDisposed) return;
            CreateMediaPlayer(level.VideoPath);

            LevelSelectionRoot.Visibility = Visibility.Collapsed;
            GameRoot.Visibility = Visibility.Visible;
            CalibrationSetupPanel.Visibility = Visibility.Visible;
            CalibrationGuidePanel.Visibility = Visibility.Collapsed;
            ResultPanel.Visibility = Visibility.Collapsed;
            GameTitleText.Text = $"{_pageTitle} · {level.Title}";
            ScoreText.Text = "得分 0";
            ComboText.Text = "连击 0";

            // In CalibrationSetup, status events also update TrackingStatusText.
            _mode = TrainingMode.CalibrationSetup;
            PoseCanvas.Invalidate();
            var trackingReady = await _bodyTracking.InitializeAsync();
            if (_isDisposed) return;
            // Guards the programmatic ItemsSource and SelectedItem changes from triggering a
            // camera switch.
            _isPopulatingCameras = true;
            CameraSelector.ItemsSource = _bodyTracking.AvailableCameras;
            CameraSelector.SelectedItem = _bodyTracking.SelectedCamera;
            _isPopulatingCameras = false;
            // If tracking fails to initialize, calibration cannot be started until camera
            // selection makes it ready.
            StartCalibrationButton.IsEnabled = trackingReady;
        }
        catch (Exception exception)
        {
            if (_isDisposed) return;
            LevelErrorBar.Message = exception.Message;
            LevelErrorBar.IsOpen = true;
            LevelSelectionRoot.Visibility = Visibility.Visible;
            GameRoot.Visibility = Visibility.Collapsed;
        }
    }

    private async void OnCameraSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Ignores changes made while filling the list and any selection that is not a camera, such
        // as null.
        if (_isPopulatingCameras || CameraSelector.SelectedItem is not CameraDeviceInfo camera) return;
        await _bodyTracking.SelectCameraAsync(camera);
        if (_isDisposed) return;
        StartCalibrationButton.IsEnabled = _bodyTracking.IsReady;
    }

    private async void OnStartCalibration(object sender, RoutedEventArgs e)
    {
        // Disabled to block a second start; it is re-enabled only when the start fails.
        StartCalibrationButton.IsEnabled = false;
        var started = await _bodyTracking.StartAsync();
        if (_isDisposed) return;
        if (!started)
        {
            StartCalibrationButton.IsEnabled = _bodyTracking.IsReady;
            return;
        }

        _mediaPlayer?.Pause();
        // Rewinds so gameplay after calibration begins at the start of the video.
        if (_mediaPlayer is not null) _mediaPlayer.PlaybackSession.Position = TimeSpan.Zero;
        _calibrationHoldStarted = null;
        _calibrationPoints = [];
        _mode = TrainingMode.Calibration;
        CalibrationSetupPanel.Visibility = Visibility.Collapsed;
        CalibrationGuidePanel.Visibility = Visibility.Visible;
        CalibrationGuideText.Text = "请全身进入画面";
        TrackingStatusText.Text = "MediaPipe 正在校准全身范围";
        PoseCanvas.Invalidate();
    }

    /// <summary>
    /// May run off the UI thread, so the pose is queued to the dispatcher and _isDisposed is
    /// checked again when it runs.
    /// </summary>
    private void OnPoseChanged(BodyPoseResult pose)
    {
        if (_isDisposed) return;
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            if (!_isDisposed) HandlePoseOnUiThread(pose);
        });
    }

    private void HandlePoseOnUiThread(BodyPoseResult pose)
    {
        // Every pose refreshes the skeleton points at confidence 0.2 or above, in any mode; only
        // Calibration and Gameplay process the pose further.
        _calibrationPoints = pose.Landmarks
            .Where(landmark => landmark.Confidence >= 0.2f)
            .Select(landmark => new FollowAlongPoint(PoseLandmarkNames.Normalize(landmark.Name), landmark.X, landmark.Y, landmark.Confidence))
            .ToList();

        if (_mode == TrainingMode.Calibration)
        {
            UpdateCalibration(pose);
        }
        else if (_mode is TrainingMode.Gameplay && _mediaPlayer is not null)
        {
            // Scored against the current playback time in seconds, so a Paused video is not scored
            // at all.
            _frameResult = _scoringEngine.EvaluateFrame(
                pose,
                _mediaPlayer.PlaybackSession.Position.TotalSeconds,
                DateTime.UtcNow);
            ScoreText.Text = $"得分 {_frameResult.Score}";
            ComboText.Text = $"连击 {_frameResult.Combo}";
            TrackingStatusText.Text = "MediaPipe 实时比对中";
        }
        PoseCanvas.Invalidate();
    }

    /// <summary>
    /// Calibration passes three gates in order: full body visible, a wrist inside the circle, and
    /// 700 ms of holding. Failing either of the first two restarts the hold timer.
    /// </summary>
    private void UpdateCalibration(BodyPoseResult pose)
    {
        if (!HasFullBody(pose))
        {
            _calibrationHoldStarted = null;
            CalibrationGuideText.Text = "请后退一些，确保全身进入画面";
            return;
        }

        // A wrist counts at confidence 0.35 or above within normalized distance 0.12 of (0.5,
        // 0.55). For example (0.58, 0.62) gives √(0.08²+0.07²) ≈ 0.106, which is inside.
        var handInside = pose.Landmarks
            .Where(landmark => landmark.Name is "leftWrist" or "rightWrist" && landmark.Confidence >= 0.35f)
            .Any(landmark => MathF.Sqrt(MathF.Pow(landmark.X - 0.5f, 2f) + MathF.Pow(landmark.Y - 0.55f, 2f)) <= 0.12f);
        if (!handInside)
        {
            _calibrationHoldStarted = null;
            CalibrationGuideText.Text = "将任意手腕移动到圆圈内";
            return;
        }

        // ??= keeps the first entry time, so elapsed grows across successive poses.
        _calibrationHoldStarted ??= DateTime.UtcNow;
        var elapsed = DateTime.UtcNow - _calibrationHoldStarted.Value;
        CalibrationGuideText.Text = elapsed < TimeSpan.FromMilliseconds(700) ? "保持不动…" : "校准完成";
        if (elapsed < TimeSpan.FromMilliseconds(700)) return;

        // Calibrates with the pose that completed the hold, then starts gameplay and playback
        // together.
        _scoringEngine.Calibrate(pose);
        _mode = TrainingMode.Gameplay;
        CalibrationGuidePanel.Visibility = Visibility.Collapsed;
        PlayPauseButton.Visibility = Visibility.Visible;
        PlayPauseIcon.Glyph = "\uE769";
        _mediaPlayer?.Play();
    }

    private void OnPlayPause(object sender, RoutedEventArgs e)
    {
        if (_mediaPlayer is null) return;
        // Only Gameplay and Paused toggle; in any other mode the button does nothing.
        if (_mode == TrainingMode.Gameplay)
        {
            _mediaPlayer.Pause();
            _mode = TrainingMode.Paused;
            PlayPauseIcon.Glyph = "\uE768";
            ToolTipService.SetToolTip(PlayPauseButton, "继续");
        }
        else if (_mode == TrainingMode.Paused)
        {
            _mediaPlayer.Play();
            _mode = TrainingMode.Gameplay;
            PlayPauseIcon.Glyph = "\uE769";
            ToolTipService.SetToolTip(PlayPauseButton, "暂停");
        }
    }

    private void OnScalingToggled(object sender, RoutedEventArgs e)
        => _scoringEngine.ScalingEnabled = ScalingToggle.IsOn;

    private async void OnRestartLevel(object sender, RoutedEventArgs e)
    {
        // Restart needs the cached level and pose data; both are null after OnBackToLevels.
        if (_selectedLevel is null || _poseData is null) return;
        // Reloads the reference poses from cached data, reapplies the scaling toggle and zeroes
        // the shown score before recalibrating.
        _scoringEngine.LoadReferencePoses(_poseData, _selectedLevel.Landmarks);
        _scoringEngine.ScalingEnabled = ScalingToggle.IsOn;
        _frameResult = FollowAlongFrameResult.Empty;
        ScoreText.Text = "得分 0";
        ComboText.Text = "连击 0";
        ResultPanel.Visibility = Visibility.Collapsed;
        await StartCalibrationAgainAsync();
    }

    private async Task StartCalibrationAgainAsync()
    {
        // StartAsync runs only when tracking is not already running.
        bool started = _bodyTracking.IsRunning || await _bodyTracking.StartAsync();
        if (_isDisposed) return;
        if (!started)
        {
            // If tracking cannot start, the setup panel returns so a camera can be chosen again.
            CalibrationSetupPanel.Visibility = Visibility.Visible;
            StartCalibrationButton.IsEnabled = _bodyTracking.IsReady;
            return;
        }

        _mediaPlayer?.Pause();
        if (_mediaPlayer is not null) _mediaPlayer.PlaybackSession.Position = TimeSpan.Zero;
        _calibrationHoldStarted = null;
        _mode = TrainingMode.Calibration;
        CalibrationGuidePanel.Visibility = Visibility.Visible;
        CalibrationGuideText.Text = "请全身进入画面";
        PlayPauseButton.Visibility = Visibility.Collapsed;
    }

    private async void OnBackToLevels(object sender, RoutedEventArgs e)
    {
        // Tracking stops before state is cleared, and the player is disposed last, after the views
        // have switched back.
        _mediaPlayer?.Pause();
        await _bodyTracking.StopAsync();
        if (_isDisposed) return;
        _mode = TrainingMode.Selection;
        _selectedLevel = null;
        _poseData = null;
        _frameResult = FollowAlongFrameResult.Empty;
        _calibrationPoints = [];
        CalibrationGuidePanel.Visibility = Visibility.Collapsed;
        CalibrationSetupPanel.Visibility = Visibility.Visible;
        ResultPanel.Visibility = Visibility.Collapsed;
        GameRoot.Visibility = Visibility.Collapsed;
        LevelSelectionRoot.Visibility = Visibility.Visible;
        DisposeMediaPlayer();
    }

    private void CreateMediaPlayer(string videoPath)
    {
        // Disposing first leaves one player and one MediaEnded subscription; AutoPlay is off so
        // playback waits for calibration.
        DisposeMediaPlayer();
        _mediaPlayer = new MediaPlayer
        {
            AutoPlay = false,
            Source = MediaSource.CreateFromUri(new Uri(videoPath)),
        };
        _mediaPlayer.MediaEnded += OnMediaEnded;
        TrainingVideo.SetMediaPlayer(_mediaPlayer);
    }

    /// <summary>
    /// When the video ends during gameplay the level ends and the result panel shows; in Paused or
    /// Calibration mode the end is ignored. The check runs on the UI thread because _mode is only
    /// changed there.
    /// </summary>
    private void OnMediaEnded(MediaPlayer sender, object args)
    {
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed || _mode != TrainingMode.Gameplay) return;
            _mode = TrainingMode.Paused;
            PlayPauseButton.Visibility = Visibility.Collapsed;
            ResultScoreText.Text = $"得分 {_scoringEngine.Score}";
            ResultMatchText.Text = $"匹配度 {_scoringEngine.MatchPercentage:F0}% · 最高连击 {_scoringEngine.HighestCombo}";
            ResultPanel.Visibility = Visibility.Visible;
        });
    }

    /// <summary>
    /// Reads the size from the file's video properties; zero height or any failure falls back to
    /// 9:16. For example 1920×1080 gives about 1.78.
    /// </summary>
    private async Task LoadVideoAspectRatioAsync(string videoPath)
    {
        try
        {
            var file = await Windows.Storage.StorageFile.GetFileFromPathAsync(videoPath);
            var properties = await file.Properties.GetVideoPropertiesAsync();
            _videoAspectRatio = properties.Height > 0
                ? properties.Width / (float)properties.Height
                : 9f / 16f;
        }
        catch
        {
            _videoAspectRatio = 9f / 16f;
        }
    }

    private void OnTrackingStatusChanged(string status)
    {
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed) return;
            SetupStatusText.Text = status;
            // TrackingStatusText mirrors status only in CalibrationSetup, so it does not overwrite
            // calibration or gameplay messages.
            if (_mode == TrainingMode.CalibrationSetup) TrackingStatusText.Text = status;
        });
    }

    private void OnPaintPoseOverlay(object sender, SKPaintSurfaceEventArgs e)
    {
        var canvas = e.Surface.Canvas;
        canvas.Clear(SKColors.Transparent);
        // Everything is drawn inside the fitted video rect, not across the whole canvas.
        var area = AspectFitRect(e.Info.Width, e.Info.Height, _videoAspectRatio);
        if (_mode == TrainingMode.Calibration) DrawCalibrationTarget(canvas, area);
        if (_mode is TrainingMode.Gameplay or TrainingMode.Paused) DrawTargets(canvas, _frameResult, area);
        if (OverlayToggle.IsChecked == true)
        {
            // Gameplay and Paused draw the scored live points; other modes draw the latest
            // calibration points.
            var visiblePoints = _mode is TrainingMode.Gameplay or TrainingMode.Paused
                ? _frameResult.LivePoints
                : _calibrationPoints;
            DrawSkeleton(canvas, visiblePoints, area);
        }
    }

    private static void DrawCalibrationTarget(SKCanvas canvas, SKRect area)
    {
        // Uses the same center as the hit test in UpdateCalibration, with a filled disc at 0.12
        // and a ring at 0.09 of the shorter side.
        var center = ToPoint(0.5f, 0.55f, area);
        using var fill = new SKPaint { Color = new(101, 215, 160, 60), IsAntialias = true };
        using var stroke = new SKPaint { Color = new(101, 215, 160), Style = SKPaintStyle.Stroke, StrokeWidth = 5, IsAntialias = true };
        canvas.DrawCircle(center, Math.Min(area.Width, area.Height) * 0.12f, fill);
        canvas.DrawCircle(center, Math.Min(area.Width, area.Height) * 0.09f, stroke);
    }

    private static void DrawTargets(SKCanvas canvas, FollowAlongFrameResult result, SKRect area)
    {
        foreach (var target in result.Targets)
        {
            // Hit targets turn green and draw larger; their sizes are fixed pixels, not scaled to
            // the area.
            var hit = result.Hits.Contains(target.Name);
            var color = hit ? new SKColor(101, 215, 160) : new SKColor(110, 181, 255);
            var point = ToPoint(target.X, target.Y, area);
            using var fill = new SKPaint { Color = color.WithAlpha(48), IsAntialias = true };
            using var stroke = new SKPaint { Color = color, Style = SKPaintStyle.Stroke, StrokeWidth = hit ? 7 : 4, IsAntialias = true };
            canvas.DrawCircle(point, hit ? 37 : 31, fill);
            canvas.DrawCircle(point, hit ? 28 : 24, stroke);
        }
    }

    private static void DrawSkeleton(SKCanvas canvas, IReadOnlyList<FollowAlongPoint> points, SKRect area)
    {
        // Low-confidence points are dropped, and GroupBy with First keeps one point per name so
        // ToDictionary never meets a duplicate key.
        var mapped = points
            .Where(point => point.Confidence >= 0.2f)
            .GroupBy(point => point.Name)
            .ToDictionary(group => group.Key, group => ToPoint(group.First().X, group.First().Y, area));
        using var line = new SKPaint { Color = new(240, 244, 255, 150), StrokeWidth = 5, StrokeCap = SKStrokeCap.Round, IsAntialias = true };
        using var joint = new SKPaint { Color = new(101, 215, 160), IsAntialias = true };
        foreach (var (from, to) in SkeletonConnections)
        {
            if (mapped.TryGetValue(from, out var a) && mapped.TryGetValue(to, out var b)) canvas.DrawLine(a, b, line);
        }
        foreach (var point in mapped.Values) canvas.DrawCircle(point, 6, joint);
    }

    /// <summary>
    /// Fits the largest rect of the given width-to-height ratio centered in the canvas. A 1000×800
    /// canvas at 0.5625 gives width 450 spanning x 275 to 725 at full height. The Max calls guard
    /// against zero height and a near-zero ratio.
    /// </summary>
    private static SKRect AspectFitRect(int width, int height, float aspectRatio)
    {
        var canvasAspect = width / (float)Math.Max(1, height);
        if (canvasAspect > aspectRatio)
        {
            var renderWidth = height * aspectRatio;
            return new((width - renderWidth) / 2, 0, (width + renderWidth) / 2, height);
        }
        var renderHeight = width / Math.Max(0.01f, aspectRatio);
        return new(0, (height - renderHeight) / 2, width, (height + renderHeight) / 2);
    }

    /// <summary>
    /// Maps normalized 0 to 1 coordinates into the fitted rect.
    /// </summary>
    private static SKPoint ToPoint(float x, float y, SKRect area)
        => new(area.Left + x * area.Width, area.Top + y * area.Height);

    private static bool HasFullBody(BodyPoseResult pose)
    {
        // Wrists and ankles are checked by the tracker's camelCase names, while scoring landmarks
        // use snake_case; these are two different naming forms on purpose, so keep each
        // comparison in its own form.
        var names = pose.Landmarks.Where(landmark => landmark.Confidence >= 0.35f).Select(landmark => landmark.Name).ToHashSet();
        // Needs a pose Area of at least 0.14 and all four wrist and ankle landmarks at confidence
        // 0.35 or above; missing any one fails the check.
        return pose.Area >= 0.14f && names.Contains("leftWrist") && names.Contains("rightWrist") && names.Contains("leftAnkle") && names.Contains("rightAnkle");
    }

    /// <summary>
    /// The landmarks given to imported levels, in the snake_case scoring form.
    /// </summary>
    private static IReadOnlyList<string> DefaultScoringLandmarks()
        => ["left_wrist", "right_wrist", "left_ankle", "right_ankle"];

    private static string TrainingResourceDirectory()
        => Path.Combine(AppContext.BaseDirectory, "Resources", "Imported", "PreRecordedData");

    /// <summary>
    /// Unsubscribes before disposing; calling it again with no player does nothing.
    /// </summary>
    private void DisposeMediaPlayer()
    {
        if (_mediaPlayer is null) return;
        _mediaPlayer.MediaEnded -= OnMediaEnded;
        _mediaPlayer.Dispose();
        _mediaPlayer = null;
    }

    /// <summary>
    /// Runs once: it cancels any import, detaches canvas and tracking handlers, disposes tracking
    /// and then the media player.
    /// </summary>
    private void DisposePage()
    {
        if (_isDisposed) return;
        _isDisposed = true;
        _importCancellation?.Cancel();
        PoseCanvas.PaintSurface -= OnPaintPoseOverlay;
        PoseCanvas.Background = null;
        PoseCanvas.Visibility = Visibility.Collapsed;
        TrainingVideo.Visibility = Visibility.Collapsed;
        _bodyTracking.PoseChanged -= OnPoseChanged;
        _bodyTracking.StatusChanged -= OnTrackingStatusChanged;
        _bodyTracking.Dispose();
        DisposeMediaPlayer();
    }

    /// <summary>
    /// Selection moves to CalibrationSetup when a level opens, then to Calibration and then to
    /// Gameplay. Gameplay and Paused switch back and forth, and the video ending in Gameplay also
    /// leads to Paused.
    /// </summary>
    private enum TrainingMode
    {
        Selection,
        CalibrationSetup,
        Calibration,
        Gameplay,
        Paused
    }
}
