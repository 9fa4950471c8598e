/*
 * Turns a camera RGB frame into a SkiaSharp bitmap and paints it mirrored, scaled to fit and
 * centered, with pose landmarks drawn on top. CreateBitmap converts a frame's bytes once. Draw is
 * then called from a paint event with that bitmap and an optional pose, and landmark coordinates
 * are treated as fractions of the frame size.
 */
using SkiaSharp;
using SkiaSharp.Views.Windows;
using DormeNex.Core.Models;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DormeNex.Services;

/// <summary>
/// 将摄像头 RGB 帧等比缩放居中渲染为镜像画面，并叠加骨骼点。
/// </summary>
internal static class CameraPosePreview
{
    /// <summary>
    /// 将 RGB 字节复制为 BGRA 格式的 <see cref="SKBitmap"/>，供 <see cref="Draw"/> 绘制。
    /// </summary>
    public static SKBitmap CreateBitmap(byte[] rgb, int width, int height)
    {
        var pixels = checked(width * height);
        // A buffer shorter than width × height × 3 bytes is rejected. Checked arithmetic turns
        // oversized dimensions into an OverflowException instead of a wrapped size.
        if (width <= 0 || height <= 0 || rgb.Length < checked(pixels * 3))
            throw new ArgumentException("Invalid camera frame");
        var bitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Opaque);
        var bgra = new byte[checked(pixels * 4)];
        for (int src = 0, dst = 0; src < pixels * 3; src += 3, dst += 4)
        {
            // Swaps the red and blue bytes into BGRA order and sets alpha to fully opaque.
            bgra[dst] = rgb[src + 2];
            bgra[dst + 1] = rgb[src + 1];
            bgra[dst + 2] = rgb[src];
            bgra[dst + 3] = 255;
        }
        Marshal.Copy(bgra, 0, bitmap.GetPixels(), bgra.Length);
        return bitmap;
    }

    /// <summary>
    /// 等比缩放居中绘制镜像预览与骨骼点。
    /// </summary>
    public static void Draw(SKPaintSurfaceEventArgs e, SKBitmap bitmap, BodyPoseResult? pose = null)
    {
        var canvas = e.Surface.Canvas;
        canvas.Clear(new SKColor(20, 38, 57));
        if (bitmap == null) return;
        // Fit-inside scale example: a 640×480 frame on a 1000×500 surface gives min(1.5625,
        // 1.0417) = 1.0417. The frame renders at about 667×500, offset about 167 px from each
        // side.
        var scale = Math.Min(e.Info.Width / (float)bitmap.Width, e.Info.Height / (float)bitmap.Height);
        var renderedWidth = bitmap.Width * scale;
        var renderedHeight = bitmap.Height * scale;
        var rect = SKRect.Create((e.Info.Width - renderedWidth) / 2f, (e.Info.Height - renderedHeight) / 2f, renderedWidth, renderedHeight);
        canvas.Save();
        // Translating by the surface width and then scaling x by −1 flips everything drawn before
        // Restore horizontally.
        canvas.Translate(e.Info.Width, 0);
        canvas.Scale(-1, 1);
        canvas.DrawBitmap(bitmap, rect);
        if (pose != null)
        {
            // Landmarks below 0.2 confidence or with non-finite coordinates are dropped, and only
            // the first landmark of a duplicated name is kept.
            var points = pose.Landmarks.Where(p => p.Confidence >= 0.2 && float.IsFinite(p.X) && float.IsFinite(p.Y))
                .GroupBy(p => p.Name).ToDictionary(g => g.Key, g => new SKPoint(
                    rect.Left + (1 - g.First().X) * renderedWidth,
                    rect.Top + g.First().Y * renderedHeight));
            using var paint = new SKPaint { Color = new SKColor(101, 215, 160), StrokeWidth = 3, IsAntialias = true };
            // A bone is drawn only when both of its end landmarks survived the filtering.
            foreach (var (first, second) in new[] {
                ("leftShoulder","rightShoulder"), ("leftShoulder","leftHip"), ("rightShoulder","rightHip"), ("leftHip","rightHip"),
                ("leftShoulder","leftElbow"), ("leftElbow","leftWrist"), ("rightShoulder","rightElbow"), ("rightElbow","rightWrist"),
                ("leftHip","leftKnee"), ("leftKnee","leftAnkle"), ("rightHip","rightKnee"), ("rightKnee","rightAnkle"),
                ("leftAnkle","leftHeel"), ("leftHeel","leftFootIndex"), ("rightAnkle","rightHeel"), ("rightHeel","rightFootIndex")
            })
                if (points.TryGetValue(first, out var a) && points.TryGetValue(second, out var b)) canvas.DrawLine(a, b, paint);
            foreach (var point in points.Values) canvas.DrawCircle(point, 3, paint);
        }
        canvas.Restore();
    }
}
