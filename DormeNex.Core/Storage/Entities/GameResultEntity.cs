using System.ComponentModel.DataAnnotations;

namespace DormeNex.Core.Storage.Entities;

/// <summary>
/// 游戏结果实体类 - 对应 EF Core 的 GameResults 表
/// </summary>
public class GameResultEntity
{
    /// <summary>
    /// 游戏结果 ID（关联游戏会话）
    /// </summary>
    [Key]
    public string ResultId { get; set; } = string.Empty;

    /// <summary>
    /// 游戏类型
    /// </summary>
    public int GameType { get; set; }

    /// <summary>
    /// 游戏得分
    /// </summary>
    public int Score { get; set; }

    /// <summary>
    /// 游戏时长（秒）
    /// </summary>
    public double Duration { get; set; }

    /// <summary>
    /// 游戏时间
    /// </summary>
    public DateTime Timestamp { get; set; }

    /// <summary>
    /// 关卡 ID（可选）
    /// </summary>
    public string? LevelId { get; set; }
}
