/*
 * Appends exception records to a daily file in a Logs folder under local application data. One
 * lock keeps concurrent writers from interleaving. Any failure while logging is swallowed, so
 * calling it from a catch block cannot throw.
 */
using System;
using System.IO;
using System.Text;

namespace DormeNex.Services;

/// <summary>
/// 将不可恢复异常写入本地应用数据目录，避免后台回调直接跨边界杀进程。
/// </summary>
internal static class CrashLog
{
    private static readonly object Gate = new();

    /// <summary>
    /// 崩溃日志目录。
    /// </summary>
    public static string DirectoryPath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        nameof(DormeNex),
        "Logs");

    /// <summary>
    /// 追加一条本地诊断记录；日志自身失败时静默退化，不影响原始异常处理。
    /// </summary>
    public static void Write(string source, Exception exception, string message = null)
    {
        try
        {
            lock (Gate)
            {
                Directory.CreateDirectory(DirectoryPath);
                // The local date in the file name starts a new file each day. Each record holds a
                // round-trip timestamp, the process ID, the source, the message and the exception
                // text.
                File.AppendAllText(
                    Path.Combine(DirectoryPath, $"crash-{DateTime.Now:yyyy-MM-dd}.log"),
                    $"{DateTimeOffset.Now:O} | PID {Environment.ProcessId} | {source}\n{message}\n{exception}\n\n",
                    Encoding.UTF8);
            }
        }
        catch (Exception)
        {
        }
    }
}
