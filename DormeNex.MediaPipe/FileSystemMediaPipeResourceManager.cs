/*
 * Points the native mediapipe_c library at one directory on disk for its resources by installing a
 * process-wide path resolver and resource provider. EnsureInitialized stores the normalized root,
 * sets up glog logging once and installs both callbacks. A later call with the same root returns,
 * but a different root throws, because the root is compared case-insensitively after being
 * converted to a full path. ProvideResource reads the resolved file and hands its bytes to native
 * code by swapping them into the caller's std::string.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Mediapipe.Net.External;

namespace DormeNex.MediaPipe;

internal static class FileSystemMediaPipeResourceManager
{
    private static readonly object SyncRoot = new();
    /// <summary>
    /// Static fields keep the marshalled delegates reachable for the whole process, since native
    /// code keeps their function pointers and would otherwise call a collected delegate.
    /// </summary>
    private static readonly NativePathResolver Resolver = ResolveResourcePath;
    private static readonly NativeResourceProvider Provider = ProvideResource;
    private static bool _initialized;
    private static bool _loggingInitialized;
    private static string _resourceRoot = string.Empty;

    public static void EnsureInitialized(string resourceRoot)
    {
        lock (SyncRoot)
        {
            string normalizedRoot = Path.GetFullPath(resourceRoot);
            if (_initialized)
            {
                if (!string.Equals(_resourceRoot, normalizedRoot, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException("MediaPipe 资源目录在进程生命周期内不能更改。");

                return;
            }

            _resourceRoot = normalizedRoot;

            if (!_loggingInitialized)
            {
                Glog.Initialize("DormeNex");
                // In glog terms this hides INFO messages and keeps warnings and above.
                Glog.MinLogLevel = 1;
                _loggingInitialized = true;
            }

            mp__SetCustomGlobalPathResolver__P(Resolver);
            mp__SetCustomGlobalResourceProvider__P(Provider);
            _initialized = true;
        }
    }

    private static string ResolveResourcePath(string path)
    {
        if (Path.IsPathRooted(path))
            return path;

        // For example, the path "models/a.tflite" under root C:\res becomes
        // C:\res\models\a.tflite.
        string relativePath = path.Replace('/', Path.DirectorySeparatorChar);
        return Path.Combine(_resourceRoot, relativePath);
    }

    private static bool ProvideResource(string path, IntPtr output)
    {
        try
        {
            byte[] resource = File.ReadAllBytes(ResolveResourcePath(path));
            using var target = new StdString(output, false);
            using var input = new StdString(resource);
            // Swap moves the file bytes into the native output string, and the emptied local
            // wrapper is released on disposal.
            target.Swap(input);
            return true;
        }
        catch (Exception)
        {
            // A missing or unreadable file, or any other error, reaches native code only as false.
            return false;
        }
    }

    [DllImport("mediapipe_c", EntryPoint = "mp__SetCustomGlobalPathResolver__P", ExactSpelling = true)]
    private static extern void mp__SetCustomGlobalPathResolver__P(
        [MarshalAs(UnmanagedType.FunctionPtr)] NativePathResolver resolver);

    [DllImport("mediapipe_c", EntryPoint = "mp__SetCustomGlobalResourceProvider__P", ExactSpelling = true)]
    private static extern void mp__SetCustomGlobalResourceProvider__P(
        [MarshalAs(UnmanagedType.FunctionPtr)] NativeResourceProvider provider);

    private delegate string NativePathResolver(string path);

    private delegate bool NativeResourceProvider(string path, IntPtr output);
}
