using DormeNex.Core.Models;
using DormeNex.MediaPipe;

namespace DormeNex.Tests;

public class PoseDetectionTests
{
    private const int Width = 64;
    private const int Height = 48;

    [Fact]
    public async Task FrameWithoutPersonGivesNoHeadDetectedObservation()
    {
        using var processor = new FrameProcessor(new BodyPoseDetector());
        // Continuations run off the processor's event thread, so the awaiting test does not run
        // inside its callback.
        var observed = new TaskCompletionSource<CervicalMonitoringObservation>(
            TaskCreationOptions.RunContinuationsAsynchronously);
        processor.OnHeadObservation += observation => observed.TrySetResult(observation);

        Assert.True(await processor.EnsureInitializedAsync(), processor.InitializationErrorMessage);
        // A black frame, 3 bytes per pixel, with nobody in it.
        processor.ProcessFrame(new byte[Width * Height * 3], Width, Height);

        // Fails after 10 s instead of hanging if no observation comes.
        var observation = await observed.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(CervicalPostureState.NoHeadDetected, observation.State);
    }

    [Fact]
    public async Task DetectPoseRefusesBufferOfWrongSize()
    {
        using var detector = new BodyPoseDetector();
        await detector.InitializeAsync();

        // One byte short of width × height × 3.
        Assert.Throws<ArgumentException>(() => detector.DetectPose(new byte[Width * Height * 3 - 1], Width, Height));
    }

    [Fact]
    public async Task InitializeWithoutModelFilesFailsWithMissingPath()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        // Only the graph file is copied, so loading fails on the first model it names.
        File.Copy(
            Path.Combine(AppContext.BaseDirectory, "Resources", "Models", "mediapipe", "pose_tracking_cpu.pbtxt"),
            Path.Combine(root, "pose_tracking_cpu.pbtxt"));
        using var detector = new BodyPoseDetector(root);

        var error = await Assert.ThrowsAsync<FileNotFoundException>(detector.InitializeAsync);

        Assert.Equal(Path.Combine(root, "mediapipe", "modules", "pose_detection", "pose_detection.tflite"), error.FileName);
    }
}
