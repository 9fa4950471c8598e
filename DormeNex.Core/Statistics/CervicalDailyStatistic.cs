namespace DormeNex.Core.Statistics;

/// <summary>
/// 每日颈椎统计数据
/// </summary>
public record CervicalDailyStatistic
{
    /// <summary>
    /// 统计日期
    /// </summary>
    public required DateTime Date { get; init; }

    /// <summary>
    /// 总监控时长（秒）
    /// </summary>
    public required double TotalDuration { get; init; }

    /// <summary>
    /// 会话数量
    /// </summary>
    public required int SessionCount { get; init; }

    /// <summary>
    /// 抬头时长（秒）
    /// </summary>
    public double LookingUpTime { get; init; }

    /// <summary>
    /// 端正时长（秒）
    /// </summary>
    public double LookingStraightTime { get; init; }

    /// <summary>
    /// 低头不超过 10% 时长（秒）
    /// </summary>
    public double LookingDownLessTenPercentTime { get; init; }

    /// <summary>
    /// 低头轻微时长（秒）
    /// </summary>
    public double LookingDownSlightlyTime { get; init; }

    /// <summary>
    /// 颈椎紧急时长（秒）
    /// </summary>
    public double CervicalSpineEmergencyTime { get; init; }

    /// <summary>
    /// 质量得分
    /// </summary>
    public double QualityScore { get; init; }
}
