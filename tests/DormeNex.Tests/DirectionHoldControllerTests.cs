/*
 * Checks that DirectionHoldController reports a direction once it has been held for its hold time,
 * here 600 ms by default and 2 s for Up, and only once per hold.
 */
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class DirectionHoldControllerTests
{
    [Fact]
    public void DirectionIsReportedOnceAfterItsHoldTime()
    {
        // Zodiac 2048's setting: 600 ms for a move, 2 s for Up.
        var hold = new DirectionHoldController(
            TimeSpan.FromMilliseconds(600),
            new Dictionary<HeadDirection, TimeSpan> { [HeadDirection.Up] = TimeSpan.FromSeconds(2) });
        var start = new DateTime(2026, 1, 1);

        Assert.Null(hold.Update(HeadDirection.Left, start));
        Assert.Null(hold.Update(HeadDirection.Left, start.AddMilliseconds(500)));
        Assert.Equal(HeadDirection.Left, hold.Update(HeadDirection.Left, start.AddMilliseconds(600)));
        Assert.Null(hold.Update(HeadDirection.Left, start.AddMilliseconds(700)));
        Assert.Null(hold.Update(HeadDirection.Left, start.AddMilliseconds(1400)));

        // Changing to Up restarts the hold at 2 s, so Up is due at 4 s and 3.9 s is too early.
        Assert.Null(hold.Update(HeadDirection.Up, start.AddSeconds(2)));
        Assert.Null(hold.Update(HeadDirection.Up, start.AddSeconds(3.9)));
        Assert.Equal(HeadDirection.Up, hold.Update(HeadDirection.Up, start.AddSeconds(4)));
    }
}
