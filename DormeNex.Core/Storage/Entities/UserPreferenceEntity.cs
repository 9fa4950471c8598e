using System.ComponentModel.DataAnnotations;

namespace DormeNex.Core.Storage.Entities;

/// <summary>
/// 用户偏好设置实体
/// </summary>
public class UserPreferenceEntity
{
    /// <summary>
    /// 偏好键
    /// </summary>
    [Key]
    public string Key { get; set; } = string.Empty;

    /// <summary>
    /// 偏好值
    /// </summary>
    public string Value { get; set; } = string.Empty;
}
