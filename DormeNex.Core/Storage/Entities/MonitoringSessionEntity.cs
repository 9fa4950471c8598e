using System.ComponentModel.DataAnnotations;

namespace DormeNex.Core.Storage.Entities;

/// <summary>
/// 监控会话实体类 - 对应 EF Core 的 MonitoringSessions 表
/// </summary>
public class MonitoringSessionEntity
{
    /// <summary>
    /// 会话 ID（主键）
    /// </summary>
    [Key]
    public string SessionId { get; set; } = string.Empty;

    /// <summary>
    /// 会话开始时间
    /// </summary>
    public DateTime Timestamp { get; set; }

    /// <summary>
    /// 会话总时长（秒）
    /// </summary>
    public double Duration { get; set; }

    /// <summary>
    /// 会话最后更新时间
    /// </summary>
    public DateTime? LastUpdated { get; set; }

    /// <summary>
    /// 抬头时间（秒）
    /// </summary>
    public double LookingUpTime { get; set; }

    /// <summary>
    /// 端正时间（秒）
    /// </summary>
    public double LookingStraightTime { get; set; }

    /// <summary>
    /// 低头不超过 10% 时间（秒）
    /// </summary>
    public double LookingDownLessTenPercentTime { get; set; }

    /// <summary>
    /// 低头轻微时间（秒）
    /// </summary>
    public double LookingDownSlightlyTime { get; set; }

    /// <summary>
    /// 颈椎紧急时间（秒）
    /// </summary>
    public double CervicalSpineEmergencyTime { get; set; }

    /// <summary>
    /// 抬头时间百分比
    /// </summary>
    public double LookingUpPercentage { get; set; }

    /// <summary>
    /// 端正时间百分比
    /// </summary>
    public double LookingStraightPercentage { get; set; }

    /// <summary>
    /// 低头不超过 10% 时间百分比
    /// </summary>
    public double LookingDownLessTenPercentPercentage { get; set; }

    /// <summary>
    /// 低头轻微时间百分比
    /// </summary>
    public double LookingDownSlightlyPercentage { get; set; }

    /// <summary>
    /// 颈椎紧急时间百分比
    /// </summary>
    public double CervicalSpineEmergencyPercentage { get; set; }
}
