/*
 * Samples a video at fixed intervals and runs body pose detection on each sample, building a
 * timeline of landmark poses. AnalyzeAsync takes a thumbnail for each sample time from a one-clip
 * MediaComposition, decodes it to BGRA and converts it to RGB with ToRgb. It then feeds the pixels
 * to a single BodyPoseDetector and reports progress after each frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Media.Editing;
using Windows.Storage;
using Windows.Storage.Streams;
using DormeNex.Core.Models;
using DormeNex.MediaPipe;

namespace DormeNex.Services;

public sealed class VideoPoseAnalysisService
{
    /// <summary>
    /// Sample rate for analysis, also stored as the result's FrameRate, so frame i sits at i / 10
    /// seconds.
    /// </summary>
    private const int AnalysisFramesPerSecond = 10;
    private const int AnalysisFrameSize = 512;

    public async Task<VideoPoseData> AnalyzeAsync(
        StorageFile videoFile,
        IProgress<double>? progress = null,
        CancellationToken cancellationToken = default)
    {
        var clip = await MediaClip.CreateFromFileAsync(videoFile);
        var composition = new MediaComposition();
        composition.Clips.Add(clip);

        var duration = clip.OriginalDuration;
        // Rounds up so the tail is covered: 2.35 s gives ceil(23.5) = 24 frames, and a zero-length
        // clip still yields one frame at time 0.
        int frameCount = Math.Max(1, (int)Math.Ceiling(duration.TotalSeconds * AnalysisFramesPerSecond));
        var frames = new List<PoseFrame>(frameCount);

        using var detector = new BodyPoseDetector(null, true);
        await detector.InitializeAsync();

        for (int index = 0; index < frameCount; index++)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Clamps the sample time to the clip length so the last, rounded-up sample never seeks
            // past the end.
            var time = TimeSpan.FromSeconds(Math.Min(duration.TotalSeconds, index / (double)AnalysisFramesPerSecond));
            using var imageStream = await composition.GetThumbnailAsync(
                time,
                AnalysisFrameSize,
                AnalysisFrameSize,
                VideoFramePrecision.NearestFrame);
            var decoder = await BitmapDecoder.CreateAsync(imageStream);
            using var bitmap = await decoder.GetSoftwareBitmapAsync(
                BitmapPixelFormat.Bgra8,
                BitmapAlphaMode.Ignore);

            var rgb = ToRgb(bitmap);
            // Runs detection on the thread pool; the token only stops the work from starting and
            // does not interrupt a detection already running.
            var result = await Task.Run(
                () => detector.DetectPose(rgb, bitmap.PixelWidth, bitmap.PixelHeight),
                cancellationToken);

            // A frame with no detected pose still gets an entry with an empty pose list, which
            // keeps timestamps evenly spaced.
            frames.Add(new PoseFrame
            {
                Timestamp = time.TotalSeconds,
                Poses = result is null
                    ? new List<PoseRecord>()
                    : new List<PoseRecord>(1)
                    {
                        new PoseRecord
                        {
                            // MediaPipe uses a top-left origin; stored coordinates are flipped vertically.
                            // BodyPoseDetector mirrors X for the camera preview; the video is shown
                            // unmirrored, so X is mirrored back to line up with it.
                            Landmarks = result.Landmarks.Select(landmark => new LandmarkPoint
                            {
                                Name = landmark.Name,
                                X = 1f - landmark.X,
                                Y = 1f - landmark.Y,
                                Confidence = landmark.Confidence
                            }).ToList(),
                            Area = result.Area
                        }
                    }
            });

            // Reports the fraction done, which reaches 1.0 after the last frame.
            progress?.Report((index + 1d) / frameCount);
        }

        return new VideoPoseData
        {
            Duration = duration.TotalSeconds,
            FrameRate = AnalysisFramesPerSecond,
            Frames = frames
        };
    }

    private static byte[] ToRgb(SoftwareBitmap bitmap)
    {
        var bgra = new byte[bitmap.PixelWidth * bitmap.PixelHeight * 4];
        bitmap.CopyToBuffer(bgra.AsBuffer());
        var rgb = new byte[bitmap.PixelWidth * bitmap.PixelHeight * 3];
        for (int source = 0, target = 0; source < bgra.Length; source += 4, target += 3)
        {
            // Reorders each pixel and drops alpha: B=10, G=20, R=30, A=255 becomes 30, 20, 10.
            rgb[target] = bgra[source + 2];
            rgb[target + 1] = bgra[source + 1];
            rgb[target + 2] = bgra[source];
        }

        return rgb;
    }
}
