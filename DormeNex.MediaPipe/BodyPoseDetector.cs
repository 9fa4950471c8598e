/*
 * Runs a MediaPipe pose-tracking graph on the CPU to turn packed RGB frames into named body
 * landmarks plus the area of a box around the visible ones. InitializeAsync checks the graph text
 * and model files under a resource root, attaches pollers for the landmark and presence streams
 * and starts the run. DetectPose then pushes one frame with a strictly increasing timestamp and
 * reads presence before landmarks. One lock serializes initialization, detection and disposal,
 * which share the graph, the pollers and the last timestamp. Dispose drains or cancels the graph
 * and releases everything, after which every public call throws.
 */
using Mediapipe.Net.Framework;
using Mediapipe.Net.Framework.Format;
using Mediapipe.Net.Framework.Packets;
using Mediapipe.Net.Framework.Protobuf;
using DormeNex.Core.Models;
using System.Diagnostics;

namespace DormeNex.MediaPipe;

public sealed class BodyPoseDetector : IBodyPoseDetector
{
    private const string InputStreamName = "input_video";
    private const string LandmarkStreamName = "pose_landmarks";
    private const string PresenceStreamName = "pose_landmarks_present";
    private const int RgbChannelCount = 3;

    private readonly string _resourceRoot;
    private readonly object _syncRoot = new();
    private readonly bool _smoothLandmarks;
    private CalculatorGraph? _graph;
    private OutputStreamPoller<NormalizedLandmarkList>? _landmarkPoller;
    private OutputStreamPoller<bool>? _presencePoller;
    private long _lastTimestampMicroseconds;
    private bool _isDisposed;

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// A null root falls back to Resources/Models/mediapipe under the application's base directory;
    /// smoothLandmarks only chooses which graph file Initialize loads.
    /// </summary>
    public BodyPoseDetector(string? resourceRoot = null, bool smoothLandmarks = true)
    {
        _resourceRoot = resourceRoot
            ?? Path.Combine(AppContext.BaseDirectory, "Resources", "Models", "mediapipe");
        _smoothLandmarks = smoothLandmarks;
    }

    public Task InitializeAsync()
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        // Initialize returns at once when already initialized, so repeated calls do not build a
        // second graph.
        return Task.Run(Initialize);
    }

    public BodyPoseResult? DetectPose(byte[] rgbPixels, int width, int height)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        // Detection before initialization yields null instead of throwing.
        if (!IsInitialized || _graph is null || _landmarkPoller is null || _presencePoller is null)
        {
            return null;
        }

        // The buffer must be tightly packed at three bytes per pixel; for example 640 by 480 needs
        // exactly 921600 bytes.
        if (width <= 0 || height <= 0 || rgbPixels.Length != width * height * RgbChannelCount)
        {
            throw new ArgumentException("RGB 图像尺寸无效。", nameof(rgbPixels));
        }

        lock (_syncRoot)
        {
            // Dispose may have released the graph between the check above and this lock.
            if (_graph is null || _landmarkPoller is null || _presencePoller is null)
            {
                return null;
            }

            using var imageFrame = new ImageFrame(
                ImageFormat.Types.Format.Srgb,
                width,
                height,
                1u);
            // The whole managed buffer is copied into the frame's writable pixel memory, so its
            // length must match what the frame holds.
            System.Runtime.InteropServices.Marshal.Copy(
                rgbPixels,
                0,
                imageFrame.MutablePixelData(),
                rgbPixels.Length);

            // The graph rejects an input packet whose timestamp does not exceed the previous one,
            // so each frame gets a fresh, strictly increasing value.
            using var timestamp = new Timestamp(NextTimestampMicroseconds());
            var packet = new ImageFramePacket(imageFrame, timestamp);
            using (var addResult = _graph.AddPacketToInputStream(InputStreamName, packet))
            {
                // AssertOk throws when the graph refuses the packet, and the exception leaves the
                // lock.
                addResult.AssertOk();
            }

            using var presencePacket = new BoolPacket();
            // Presence is read first, so a frame with no detected pose returns null without
            // reading the landmark poller.
            if (!_presencePoller.Next(presencePacket) || !presencePacket.Get())
            {
                return null;
            }

            using var landmarkPacket = new NormalizedLandmarkListPacket();
            if (!_landmarkPoller.Next(landmarkPacket) || landmarkPacket.IsEmpty())
            {
                return null;
            }

            return BuildResult(landmarkPacket.Get());
        }
    }

    private long NextTimestampMicroseconds()
    {
        // Converts stopwatch ticks to microseconds; with a frequency of 10,000,000 ticks per
        // second each tick is 0.1 microseconds.
        var now = (long)(Stopwatch.GetTimestamp() * (1_000_000d / Stopwatch.Frequency));
        // Guards against equal or earlier clock readings: if the last value was 5000 and now is
        // also 5000, the frame gets 5001.
        var timestamp = Math.Max(now, _lastTimestampMicroseconds + 1);
        _lastTimestampMicroseconds = timestamp;
        return timestamp;
    }

    private void Initialize()
    {
        lock (_syncRoot)
        {
            if (IsInitialized)
            {
                return;
            }

            var graphFile = _smoothLandmarks
                 ? "pose_tracking_cpu.pbtxt"
                 : "pose_tracking_cpu_responsive.pbtxt";

            var graphPath = Path.Combine(_resourceRoot, graphFile);
            var detectionModelPath = Path.Combine(
                _resourceRoot,
                "mediapipe",
                "modules",
                "pose_detection",
                "pose_detection.tflite");
            var landmarkModelPath = Path.Combine(
                _resourceRoot,
                "mediapipe",
                "modules",
                "pose_landmark",
                "pose_landmark_lite.tflite");

            // All three files are checked up front so a missing one fails with a
            // FileNotFoundException naming its path, before any graph is built.
            foreach (var path in new[] { graphPath, detectionModelPath, landmarkModelPath })
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("缺少 MediaPipe 姿态识别资源。", path);
                }
            }

            FileSystemMediaPipeResourceManager.EnsureInitialized(_resourceRoot);
            var graph = new CalculatorGraph(File.ReadAllText(graphPath));
            try
            {
                // Pollers are attached before StartRun.
                _landmarkPoller = graph
                     .AddOutputStreamPoller<NormalizedLandmarkList>(LandmarkStreamName, false)
                     .Value();
                _presencePoller = graph.AddOutputStreamPoller<bool>(PresenceStreamName, false).Value();
                using (var runResult = graph.StartRun())
                {
                    runResult.AssertOk();
                    // The graph and flag are stored only after the run starts successfully, so a
                    // failed start leaves the detector uninitialized and retryable.
                    _graph = graph;
                    IsInitialized = true;
                }
            }
            catch
            {
                _landmarkPoller?.Dispose();
                _presencePoller?.Dispose();
                graph.Dispose();
                throw;
            }
        }
    }

    private static BodyPoseResult BuildResult(NormalizedLandmarkList list)
    {
        // Landmarks beyond the known joint names are ignored.
        var count = Math.Min(list.Landmark.Count, BodyPoseResult.JointNames.Length);
        var landmarks = new List<BodyLandmark>(count);
        // Bounds start inverted so the first kept landmark sets them.
        var minX = 1f;
        var minY = 1f;
        var maxX = 0f;
        var maxY = 0f;

        for (var i = 0; i < count; i++)
        {
            var landmark = list.Landmark[i];
            // The camera preview is mirrored, so keep landmarks aligned with the visible body.
            var x = Math.Clamp(1f - landmark.X, 0f, 1f);
            var y = Math.Clamp(landmark.Y, 0f, 1f);
            // A landmark without a visibility value counts as fully visible.
            var visibility = landmark.HasVisibility ? Math.Clamp(landmark.Visibility, 0f, 1f) : 1f;
            landmarks.Add(new BodyLandmark(BodyPoseResult.JointNames[i], x, y, visibility));

            // Written as not-below so a visibility of exactly 0.2 still widens the box.
            if (!(visibility < 0.2f))
            {
                minX = Math.Min(minX, x);
                minY = Math.Min(minY, y);
                maxX = Math.Max(maxX, x);
                maxY = Math.Max(maxY, y);
            }
        }

        // With x from 0.3 to 0.7 and y from 0.1 to 0.9 the area is 0.32; if no landmark was kept,
        // or the box is flat, it is 0.
        var boxArea = maxX > minX && maxY > minY ? (maxX - minX) * (maxY - minY) : 0f;
        return new BodyPoseResult(landmarks, boxArea);
    }

    public void Dispose()
    {
        // Checked outside the lock so a repeated Dispose returns without waiting on a running
        // detection.
        if (_isDisposed)
        {
            return;
        }

        lock (_syncRoot)
        {
            if (_graph is not null)
            {
                try
                {
                    // Closing the input lets the graph finish its pending packets before
                    // WaitUntilDone returns.
                    using var closeInputResult = _graph.CloseInputStream(InputStreamName);
                    closeInputResult.AssertOk();
                    using var doneResult = _graph.WaitUntilDone();
                    doneResult.AssertOk();
                }
                catch
                {
                    // If closing or waiting fails, the run is cancelled so disposal can still
                    // release the graph.
                    _graph.Cancel();
                }
            }

            _landmarkPoller?.Dispose();
            _presencePoller?.Dispose();
            _graph?.Dispose();
            _landmarkPoller = null;
            _presencePoller = null;
            _graph = null;
            IsInitialized = false;
            _isDisposed = true;
        }
    }
}
