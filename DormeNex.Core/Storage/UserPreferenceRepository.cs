/*
 * Keeps string preferences as key/value rows in the UserPreferences table. GetAsync reads without
 * change tracking, while SetAsync loads a tracked row so it can insert, update or delete it and
 * then saves at once. A null value passed to SetAsync removes the key, so GetAsync returning null
 * covers both a missing key and a deleted one.
 */
using Microsoft.EntityFrameworkCore;
using DormeNex.Core.Storage.Entities;

namespace DormeNex.Core.Storage;

/// <summary>
/// 用户偏好仓储实现
/// </summary>
public sealed class UserPreferenceRepository
{
    private readonly DormeNexDbContext _context;

    public UserPreferenceRepository(DormeNexDbContext context)
    {
        _context = context;
    }

    /// <summary>
    /// 获取指定键的偏好值
    /// </summary>
    /// <param name="key">偏好键</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns>偏好值，不存在则返回 null</returns>
    public async Task<string?> GetAsync(string key, CancellationToken cancellationToken = default)
    {
        // Key is the primary key, so at most one row matches; AsNoTracking keeps the read from
        // attaching it to the context.
        var entity = await _context.UserPreferences
            .AsNoTracking()
            .SingleOrDefaultAsync(item => item.Key == key, cancellationToken);

        return entity?.Value;
    }

    /// <summary>
    /// 设置或更新偏好值
    /// </summary>
    /// <param name="key">偏好键</param>
    /// <param name="value">偏好值，null 表示删除</param>
    /// <param name="cancellationToken">取消令牌</param>
    public async Task SetAsync(string key, string? value, CancellationToken cancellationToken = default)
    {
        // Tracked query, so a change to existing.Value is detected when saving.
        var existing = await _context.UserPreferences.SingleOrDefaultAsync(item => item.Key == key, cancellationToken);

        if (value is null)
        {
            if (existing is not null)
            {
                // Removing an absent key is a no-op, and the save below then has nothing to write.
                _context.UserPreferences.Remove(existing);
            }
        }
        else if (existing is null)
        {
            _context.UserPreferences.Add(new UserPreferenceEntity { Key = key, Value = value });
        }
        else
        {
            existing.Value = value;
        }

        await _context.SaveChangesAsync(cancellationToken);
    }
}
