using DormeNex.Core.Storage;
using Microsoft.EntityFrameworkCore;

namespace DormeNex.Tests;

/// <summary>
/// A DormeNexDbContext on a SQLite file in a fresh temporary folder, deleted on dispose.
/// </summary>
sealed class TempDormeNexDb : IDisposable
{
    readonly string _folder = Directory.CreateTempSubdirectory("dormenex").FullName;

    public DormeNexDbContext Context { get; }

    public TempDormeNexDb()
    {
        Context = new DormeNexDbContext(new DbContextOptionsBuilder<DormeNexDbContext>()
            .UseSqlite($"Data Source={Path.Combine(_folder, "data.db")};Pooling=False").Options);
        Context.Database.EnsureCreated();
    }

    public void Dispose()
    {
        Context.Dispose();
        Directory.Delete(_folder, true);
    }
}
