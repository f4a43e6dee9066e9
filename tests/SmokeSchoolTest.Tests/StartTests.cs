/*
 * Checks that the agreement shows only on the first launch: Launch keeps the same data folder, so
 * the agreement accepted before survives the restart.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstLaunchShowsTheAgreementOnce()
    {
        using var phone = new Driver(agreed: false);
        Assert.Contains("EULA", phone.Screen);
        Assert.False(phone.MainPageShowsNavigationBar);
        phone.Tap("I Agree");
        Assert.Contains("(Authorization Code)", phone.Screen);
        Assert.False(phone.MainPageShowsNavigationBar);

        phone.Launch();
        Assert.DoesNotContain("EULA", phone.Screen);
        Assert.Contains("(Authorization Code)", phone.Screen);
    }
}
