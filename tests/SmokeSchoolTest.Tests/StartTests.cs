using Xunit;

public class StartTests
{
    [Fact]
    public void FirstLaunchShowsTheAgreementOnce()
    {
        using var phone = new Driver(agreed: false);
        Assert.Contains("EULA", phone.Screen);
        phone.Tap("I Agree");
        Assert.Contains("(Authorization Code)", phone.Screen);

        phone.Launch();
        Assert.DoesNotContain("EULA", phone.Screen);
        Assert.Contains("(Authorization Code)", phone.Screen);
    }
}
