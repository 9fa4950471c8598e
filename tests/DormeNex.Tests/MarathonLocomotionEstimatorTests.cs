/*
 * Checks MarathonLocomotionEstimator.Update, which takes a pose, the body action and a time in
 * seconds. A still first frame gives 0, twenty frames of swinging wrists and knees 33 ms apart
 * give a speed above 1, and a Jumping frame returns 0 and zeroes Speed.
 */
using DormeNex.Core.Training;
using static DormeNex.Tests.BodyPoses;

namespace DormeNex.Tests;

public class MarathonLocomotionEstimatorTests
{
    [Fact]
    public void SwingingLimbsGiveSpeedAndAJumpStopsIt()
    {
        var estimator = new MarathonLocomotionEstimator();
        double speed = 0;
        Assert.Equal(0, estimator.Update(Body(), MarathonBodyAction.Standing, 100));
        for (var i = 1; i <= 20; i++)
        {
            // Arms and knees swing 0.06 to either side at about 2 strides a second.
            var swing = .06 * Math.Sin(i * 0.42);
            speed = estimator.Update(Body(0, ("leftWrist", .37 + swing, .52), ("rightWrist", .63 - swing, .52),
                ("leftKnee", .44 - swing, .75), ("rightKnee", .56 + swing, .75)), MarathonBodyAction.Standing, 100 + i * .033);
        }

        Assert.True(speed > 1);
        Assert.Equal(0, estimator.Update(Body(), MarathonBodyAction.Jumping, 100.7));
        Assert.Equal(0, estimator.Speed);
    }
}
