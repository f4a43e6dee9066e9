using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages.Converters;
using Xunit;

public class ConverterTests
{
    [Fact]
    public void ChartButtonShowsOnPlumeRowsOnly()
    {
        var converter = new ChartButtonVisibilityConverter();
        Assert.Equal(true, converter.Convert(3, typeof(bool), null, null));
        Assert.Equal(false, converter.Convert(9999, typeof(bool), null, null));
    }

    [Fact]
    public void CommentButtonShowsWhenACommentExists()
    {
        var converter = new CommentButtonVisibilityConverter();
        Assert.Equal(true, converter.Convert(new PlumeObject { No = "W3", PlumeValue = 20, Comment = "glare" }, typeof(bool), null, null));
        Assert.Equal(false, converter.Convert(new PlumeObject { No = "W3", PlumeValue = 20 }, typeof(bool), null, null));
    }
}
