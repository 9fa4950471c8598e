/*
 * Pose detector contract: async initialization, then per-frame detection from RGB pixels, possibly
 * returning null.
 */
namespace DormeNex.MediaPipe;

using System;
using System.Threading.Tasks;
using DormeNex.Core.Models;

public interface IBodyPoseDetector : IDisposable
{
    Task InitializeAsync();
    BodyPoseResult? DetectPose(byte[] rgbPixels, int width, int height);
    bool IsInitialized { get; }
}
