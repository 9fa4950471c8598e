/*
 * Stores a display scale as invariant-culture text in a file under the user's local application
 * data folder, and reads it back so a scale chosen in one run can be applied in the next. Save and
 * Load share only the file path. Write failures are logged, and read failures fall back to 1.
 */
using System;
using System.Globalization;
using System.IO;

namespace DormeNex.Services;

/// <summary>
/// 在启动前保存应用生效的比例，创建主窗口时读取，保证全局比例立即应用。
/// </summary>
internal static class AppDisplayPreference
{
    private static readonly string PathName = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        nameof(DormeNex),
        "app-display-scale.txt");

    /// <summary>
    /// 保存当前界面比例，供下次启动初始化时使用。
    /// </summary>
    public static void Save(double value)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathName)!);
            // Invariant culture keeps the decimal separator a dot, so Load's invariant parse reads
            // the value back under any system locale.
            File.WriteAllText(PathName, value.ToString(CultureInfo.InvariantCulture));
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            CrashLog.Write("Save display preference", exception);
        }
    }

    /// <summary>
    /// 读取保存的界面比例；没有保存或无法读取时为 1。
    /// </summary>
    public static double Load()
    {
        try
        {
            // A missing file throws an IOException and lands in the catch; text that does not
            // parse also yields 1.0.
            return double.TryParse(File.ReadAllText(PathName), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? value
                : 1.0;
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            return 1.0;
        }
    }
}
