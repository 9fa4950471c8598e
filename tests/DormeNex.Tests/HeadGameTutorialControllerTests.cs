/*
 * Checks HeadGameTutorialController: the steps Left, Right, Up and Down each complete when Handle
 * sees the expected direction held for one second, and any other direction completes nothing.
 */
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class HeadGameTutorialControllerTests
{
    [Fact]
    public void StepsCompleteInOrderOnlyForTheExpectedDirectionHeldOneSecond()
    {
        var tutorial = new HeadGameTutorialController();
        var start = new DateTime(2026, 1, 1);

        // The first call starts the hold; the next, one second later, completes step 0.
        Assert.False(tutorial.Handle(HeadDirection.Left, start));
        Assert.True(tutorial.Handle(HeadDirection.Left, start.AddSeconds(1)));
        Assert.Equal(HeadGameTutorialStepState.Completed, tutorial.StateFor(0));
        Assert.Equal(HeadGameTutorialStepState.Active, tutorial.StateFor(1));
        Assert.Equal(HeadGameTutorialStepState.Pending, tutorial.StateFor(2));

        // Up is step three; held while Right is expected it completes nothing.
        Assert.False(tutorial.Handle(HeadDirection.Up, start.AddSeconds(2)));
        Assert.False(tutorial.Handle(HeadDirection.Up, start.AddSeconds(4)));
        Assert.Equal(1, tutorial.CurrentStepIndex);

        var time = start.AddSeconds(5);
        foreach (var direction in new[] { HeadDirection.Right, HeadDirection.Up, HeadDirection.Down })
        {
            // Each step again needs a first call to start the hold before the call a second later
            // completes it.
            tutorial.Handle(direction, time);
            Assert.True(tutorial.Handle(direction, time = time.AddSeconds(1)));
        }
        Assert.True(tutorial.IsCompleted);
        Assert.Null(tutorial.CurrentStepIndex);
    }
}
