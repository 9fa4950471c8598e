/*
 * Checks the hint text FullBodyFraming.Hint gives for a pose: the missing part among head, feet
 * and hands, or the in-frame text when nothing is missing.
 */
using DormeNex.Core.Training;
using static DormeNex.Tests.BodyPoses;

namespace DormeNex.Tests;

public class FullBodyFramingTests
{
    [Theory]
    [InlineData(null, "全身已入镜")]
    [InlineData("nose", "请露出头部")]
    [InlineData("rightFootIndex", "请露出双脚")]
    [InlineData("leftWrist", "请露出双手")]
    public void NamesTheFirstMissingPart(string? missing, string hint)
    {
        Assert.Equal(hint, FullBodyFraming.Hint(missing is null ? Body() : Body().Without(missing)));
    }

    [Fact]
    public void NoPoseOrAFootOnTheFrameEdgeIsNotInFrame()
    {
        Assert.Equal("请全身入镜", FullBodyFraming.Hint(null));
        // An ankle at y 0.995, though present, counts as feet not shown.
        Assert.Equal("请露出双脚", FullBodyFraming.Hint(Body(0, ("leftAnkle", .44, .995))));
    }
}
