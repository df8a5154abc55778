/*
 * Checks that both big-number formatters give one unit suffix per three digits, keeping three
 * digits after the point and truncating. For example, 1234567 gives 1.234M, with the trailing 567
 * reduced to 234 and no rounding up.
 */
using Xunit;

public class NumberTextTests
{
    [Theory]
    [InlineData("999", "999")]
    [InlineData("12345", "12.345K")]
    [InlineData("123456", "123.456K")]
    [InlineData("1234567", "1.234M")]
    [InlineData("12345678", "12.345M")]
    [InlineData("123456789012", "123.456B")]
    [InlineData("123456789012345678", "123.456AA")]
    [InlineData("1234567890", "1.234B")]
    [InlineData("1234567890123", "1.234T")]
    [InlineData("1234567890123456", "1.234AA")]
    [InlineData("1234567890123456789", "1.234BB")]
    [InlineData("69999999999999999999999999999", "69.999EE")]
    public void BigNumbersTakeOneUnitForEachThreeDigits(string number, string shown)
    {
        Assert.Equal(shown, BigNumberUtil.ToBigNumber(number));
        Assert.Equal(shown, TextAllPreview.TextSplit(decimal.Parse(number)));
    }

    [Fact]
    public void PlayTimeSplitShowsHoursMinutesAndSeconds()
    {
        Assert.Equal("00:00:59", TextAllPreview.PlayTimeSplit(59));
        // 3725 seconds is 1 hour, 2 minutes and 5 seconds.
        Assert.Equal("01:02:05", TextAllPreview.PlayTimeSplit(3725));
    }
}
