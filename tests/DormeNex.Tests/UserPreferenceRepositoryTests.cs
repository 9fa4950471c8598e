using DormeNex.Core.Storage;

namespace DormeNex.Tests;

public class UserPreferenceRepositoryTests
{
    [Fact]
    public async Task SetThenGetAndOverwriteAKey()
    {
        using var db = new TempDormeNexDb();
        var preferences = new UserPreferenceRepository(db.Context);

        Assert.Null(await preferences.GetAsync("theme"));
        await preferences.SetAsync("theme", "dark");
        await preferences.SetAsync("theme", "light");
        Assert.Equal("light", await preferences.GetAsync("theme"));

        await preferences.SetAsync("theme", null);
        Assert.Null(await preferences.GetAsync("theme"));
    }
}
