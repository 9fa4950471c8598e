/*
 * Defines the EF Core context over three tables, MonitoringSessions, GameResults and
 * UserPreferences, and adds indexes on the columns used for sorting and filtering. CreateDefault
 * builds a ready SQLite-backed instance in the user's local application data folder; the caller
 * owns and disposes it.
 */
using Microsoft.EntityFrameworkCore;
using DormeNex.Core.Storage.Entities;
using System.IO;

namespace DormeNex.Core.Storage;

/// <summary>
/// DormeNex EF Core 数据库上下文
/// </summary>
public class DormeNexDbContext : DbContext
{
    public DbSet<MonitoringSessionEntity> MonitoringSessions => Set<MonitoringSessionEntity>();
    public DbSet<GameResultEntity> GameResults => Set<GameResultEntity>();
    public DbSet<UserPreferenceEntity> UserPreferences => Set<UserPreferenceEntity>();

    public DormeNexDbContext(DbContextOptions<DormeNexDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // 配置监控会话实体
        modelBuilder.Entity<MonitoringSessionEntity>(e =>
        {
            // Non-unique index backing the newest-first ordering in FetchRecentSessionsAsync.
            e.HasIndex(s => s.Timestamp);
        });

        // 配置游戏结果实体
        modelBuilder.Entity<GameResultEntity>(e =>
        {
            e.HasIndex(g => g.Timestamp);
            e.HasIndex(g => g.GameType);
        });
    }

    /// <summary>
    /// 创建默认数据库上下文实例
    /// </summary>
    /// <returns>配置好的数据库上下文</returns>
    public static DormeNexDbContext CreateDefault()
    {
        var directoryPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "DormeNex");

        // Does nothing if the folder exists; SQLite cannot create a database file in a missing
        // folder.
        Directory.CreateDirectory(directoryPath);
        var dbPath = Path.Combine(directoryPath, "data.db");

        var optionsBuilder = new DbContextOptionsBuilder<DormeNexDbContext>();
        optionsBuilder.UseSqlite($"Data Source={dbPath}");

        var context = new DormeNexDbContext(optionsBuilder.Options);
        // EnsureCreated builds the schema only when the database is absent and does not alter an
        // existing one.
        context.Database.EnsureCreated();
        return context;
    }
}
