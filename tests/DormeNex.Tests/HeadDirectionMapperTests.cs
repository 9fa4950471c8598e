/*
 * Checks HeadDirectionMapper.Map: negative yaw gives Left, positive yaw Right, positive pitch Down
 * and negative pitch Up, each from the threshold on. With both axes past it the larger magnitude
 * wins, a tie goes to pitch, and a NaN yaw gives None.
 */
using DormeNex.Core.Training;

namespace DormeNex.Tests;

public class HeadDirectionMapperTests
{
    [Theory]
    [InlineData(9f, 9f, 10f, HeadDirection.None)]
    [InlineData(-10f, 0f, 10f, HeadDirection.Left)]
    [InlineData(0f, 10f, 10f, HeadDirection.Down)]
    [InlineData(0f, -15f, HeadDirectionMapper.StarshipUpActivationThreshold, HeadDirection.None)]
    [InlineData(0f, -18f, HeadDirectionMapper.StarshipUpActivationThreshold, HeadDirection.Up)]
    [InlineData(17f, 15f, 10f, HeadDirection.Right)]
    [InlineData(17f, 19f, 10f, HeadDirection.Down)]
    [InlineData(15f, -15f, 10f, HeadDirection.Up)]
    [InlineData(12f, 12f, 10f, HeadDirection.Down)]
    [InlineData(float.NaN, 20f, 10f, HeadDirection.None)]
    public void MapsYawAndPitchByThresholdsAndAxisPriority(float yaw, float pitch, float upThreshold, HeadDirection expected)
        => Assert.Equal(expected, HeadDirectionMapper.Map(yaw, pitch, upThreshold));
}
