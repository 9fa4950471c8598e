/*
 * Throttles incoming RGB frames to a minimum interval, keeps only the newest unprocessed frame,
 * and drains it on one background task through the pose detector. Each processed frame raises
 * OnBodyPose when a pose is found and always raises OnHeadObservation, which falls back to
 * NoHeadDetected when no head metrics can be estimated. ProcessFrame drops frames until the
 * detector reports it is initialized, so EnsureInitializedAsync must succeed first. Dispose stops
 * the loop, waits for it unless called from inside it, and then disposes the detector.
 */
namespace DormeNex.MediaPipe;

using System;
using System.Threading.Tasks;
using DormeNex.Core.Models;
using DormeNex.Core.Monitoring;

public class FrameProcessor : IDisposable
{
    private readonly IBodyPoseDetector _poseDetector;
    /// <summary>
    /// Guards the pending frame, the loop task, the throttle time and the disposal flag, which
    /// caller threads and the background loop share.
    /// </summary>
    private readonly object _frameGate = new();
    /// <summary>
    /// Single slot: a newer frame replaces one the loop has not taken yet, so stale frames are
    /// skipped.
    /// </summary>
    private PendingFrame? _pendingFrame;
    /// <summary>
    /// Started only while null and cleared by the loop under the lock, so at most one drain loop
    /// runs at a time.
    /// </summary>
    private Task? _processingTask;
    private bool _isDisposed = false;
    /// <summary>
    /// MinValue lets the first frame always pass the throttle.
    /// </summary>
    private DateTime _lastProcessTime = DateTime.MinValue;
    /// <summary>
    /// 33 ms allows roughly 30 frames per second.
    /// </summary>
    private TimeSpan _minInterval = TimeSpan.FromMilliseconds(33);

    public event Action<CervicalMonitoringObservation>? OnHeadObservation;
    public event Action<BodyPoseResult>? OnBodyPose;
    
    public bool IsReady => _poseDetector.IsInitialized;
    public string? InitializationErrorMessage { get; private set; }

    public FrameProcessor(IBodyPoseDetector poseDetector)
    {
        _poseDetector = poseDetector;
    }

    public void SetFrameInterval(TimeSpan interval)
    {
        _minInterval = interval;
    }

    public async Task<bool> EnsureInitializedAsync()
    {
        try
        {
            if (!_poseDetector.IsInitialized)
            {
                await _poseDetector.InitializeAsync();
            }
            InitializationErrorMessage = null;
            return true;
        }
        catch (Exception ex)
        {
            InitializationErrorMessage = ex.Message;
            return false;
        }
    }

    public void ProcessFrame(byte[] rgbPixels, int width, int height)
    {
        if (!IsReady || _isDisposed) return;

        lock (_frameGate)
        {
            var now = DateTime.UtcNow;
            // For example, with 33 ms, a frame arriving 20 ms after the last accepted one is
            // dropped.
            if (now - _lastProcessTime < _minInterval) return;
            _lastProcessTime = now;

            _pendingFrame = new PendingFrame(rgbPixels, width, height, now);

            if (_processingTask is null)
            {
                _processingTask = Task.Run(ProcessPendingFrames);
            }
        }
    }

    private void ProcessPendingFrames()
    {
        while (true)
        {
            PendingFrame frame;
            lock (_frameGate)
            {
                // Clearing the task under the same lock means a frame arriving after the loop
                // exits starts a new loop.
                if (_isDisposed || _pendingFrame is null)
                {
                    _processingTask = null;
                    break;
                }

                frame = _pendingFrame;
                _pendingFrame = null;
            }

            try
            {
                // Detection and event handlers run outside the lock, so ProcessFrame callers are
                // not blocked by them.
                ProcessLatestFrame(frame);
            }
            catch (ObjectDisposedException) when (_isDisposed)
            {
                // A detector disposed during shutdown ends the loop quietly.
                break;
            }
            catch (Exception ex)
            {
                // Other errors are recorded here and the loop moves on to the next frame.
                InitializationErrorMessage = ex.Message;
            }
        }
    }

    private void ProcessLatestFrame(PendingFrame frame)
    {
        var result = _poseDetector.DetectPose(frame.RgbPixels, frame.Width, frame.Height);
        if (result is not null)
        {
            OnBodyPose?.Invoke(result);
        }

        // Called even when result is null.
        var metrics = PoseHeadPostureEstimator.Estimate(result);

        if (metrics is not null)
        {
            var cervicalState = CervicalPostureGeometry.Classify(metrics.PitchScore, metrics.YawScore);
            OnHeadObservation?.Invoke(new CervicalMonitoringObservation(
                cervicalState,
                frame.Timestamp,
                metrics.YawScore,
                metrics.PitchScore,
                0f,
                metrics.HorizontalRatio,
                metrics.VerticalRatio));
        }
        else
        {
            // Without metrics, listeners still receive a NoHeadDetected observation with zero
            // scores and NaN ratios.
            OnHeadObservation?.Invoke(new CervicalMonitoringObservation(
                CervicalPostureState.NoHeadDetected,
                frame.Timestamp,
                0f,
                0f,
                0f,
                float.NaN,
                float.NaN));
        }
    }

    public void Dispose()
    {
        Task? processingTask;

        lock (_frameGate)
        {
            if (_isDisposed) return;
            _isDisposed = true;
            _pendingFrame = null;
            processingTask = _processingTask;
        }

        // Waiting on its own task from an event handler would deadlock, so that case skips the
        // wait.
        if (processingTask is not null && Task.CurrentId != processingTask.Id)
        {
            // Blocks until the current frame finishes, so the detector is not disposed while in
            // use.
            processingTask.GetAwaiter().GetResult();
        }

        _poseDetector.Dispose();
    }

    private sealed record PendingFrame(byte[] RgbPixels, int Width, int Height, DateTime Timestamp);
}
