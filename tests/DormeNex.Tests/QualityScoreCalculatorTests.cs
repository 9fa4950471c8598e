using DormeNex.Core.Models;
using DormeNex.Core.Statistics;

namespace DormeNex.Tests;

public class QualityScoreCalculatorTests
{
    [Fact]
    public void WeighsEachPostureAndStaysWithinHundred()
    {
        var summary = new CervicalSessionSummary
        {
            SessionId = "s",
            Timestamp = DateTime.UtcNow,
            Duration = 100,
            LookingUpPercentage = 10,
            LookingStraightPercentage = 50,
            LookingDownLessTenPercentPercentage = 20,
            LookingDownSlightlyPercentage = 10,
            CervicalSpineEmergencyPercentage = 10,
        };

        Assert.Equal(8 + 50 + 12 + 2 + 0, QualityScoreCalculator.Calculate(summary), 6);
        Assert.Equal(100, QualityScoreCalculator.Calculate(summary with { LookingStraightPercentage = 150 }));
    }
}
