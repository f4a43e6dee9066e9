/*
 * Walks the account screens of the app through a fresh Driver per test: logging in as student and
 * instructor, refused logins, registering, retrieving a username, resetting a password with a code
 * taken from the mail outbox, and reading the FAQ. Driver.Fail makes one endpoint answer with a
 * server error, so a test can check that the failing screen shows its alert and is not left busy.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AccountTests
{
    [Fact]
    public void StudentAndInstructorLogIn()
    {
        using var phone = new Driver();
        phone.LogIn("student1", "Smoke#2024");
        Assert.Contains("Sunglasses", phone.Screen);
        // A student's main page hides the navigation bar of the app's root page.
        Assert.False(phone.MainPageShowsNavigationBar);
        phone.Tap("Log Out");

        phone.LogIn("instructor1", "Teach#2024");
        // Find waits until the instructor's button is shown, so the assertion below reads the
        // instructor's loaded main page.
        phone.Find("<Generate Authorization Code>");
        Assert.DoesNotContain("Sunglasses", phone.Screen);
        phone.Tap("Log Out");

        // The main page's load fails: the alert comes, and the page is left usable, not busy.
        phone.Fail("/smokeschool/getpracticeresult");
        phone.LogIn("student1", "Smoke#2024");
        Assert.Contains("Fail to get practice results", phone.Dismiss("Close"));
        Assert.Contains("<Practice> (disabled)", phone.Screen);
        Assert.DoesNotContain("(busy)", phone.Screen);
    }

    [Fact]
    public void LogInRefusesEmptyFieldsWrongPasswordAndNoCourseToday()
    {
        using var phone = new Driver();
        // Tapping Log in with every field still empty gives the message about the required fields.
        phone.Tap("Log in");
        Assert.Contains("The username, password and authorization code fields are required", phone.Screen);

        phone.LogIn("student1", "Wrong#2024");
        Assert.Contains("Invalid username or password.", phone.Screen);

        // Here the log-in is refused with the message that there is no course today, so no student
        // page appears.
        phone.LogIn("student3", "Smoke#2026");
        Assert.Contains("There is no smoke test course today.", phone.Screen);
        Assert.DoesNotContain("Sunglasses", phone.Screen);
    }

    [Fact]
    public void RegisterGivesAUsernameToLogInWith()
    {
        using var phone = new Driver();
        phone.Tap("Register");
        phone.Type("Authorization Code (*)", "4711");
        phone.Type("First name (*)", "Jo");
        // These placeholders have two spaces before "(*)", and Find matches the text as a
        // substring, so they must be typed exactly as shown.
        phone.Type("Last name  (*)", "Doe");
        phone.Type("Email  (*)", "jo.doe@example.org");
        phone.Type("Password  (*)", "Doe#2024");
        phone.Type("Re-enter Password  (*)", "Doe#2024");
        phone.Tap("Register");
        // The alert gives the new username, and "[jdoe]" shows it already filled into the log-in
        // page's Username entry, so only the code and password are typed below.
        Assert.Contains("The username is jdoe", phone.Dismiss());
        Assert.Contains("[jdoe]", phone.Screen);

        phone.Type("Authorization Code", "4711");
        phone.Type("Password", "Doe#2024");
        // As in Driver.LogIn, no button is tapped: entering the password is enough to reach the
        // student's page.
        Assert.Contains("Sunglasses", phone.Screen);
    }

    [Fact]
    public void RetrieveUsernameFillsTheLogIn()
    {
        using var phone = new Driver();
        phone.Tap("Retrieve Username");
        phone.Type("First name (*)", "Lena");
        phone.Type("Last name (*)", "Brooks");
        phone.Type("Email (*)", "lena.brooks@example.org");
        Assert.Contains("The username is student2", phone.Dismiss());
        Assert.Contains("[student2]", phone.Screen);
    }

    [Fact]
    public void UpdatePasswordWithTheEmailedCode()
    {
        using var phone = new Driver();
        phone.Tap("Update Password");
        phone.Type("Username (*)", "student2");
        phone.Tap("Get Verification Code");
        Assert.Contains("Verification code has been sent", phone.Dismiss());
        // The outbox file collects the mails the server writes; Last takes the newest code sent to
        // student2, and the group gives its six digits.
        var code = Regex.Matches(File.ReadAllText(Driver.Outbox), @"\(student2\) Your verification code is (\d{6})").Last().Groups[1].Value;
        phone.Type("Verification Code (*)", code);
        phone.Type("Password (*)", "Fresh#2026");
        phone.Type("Re-enter Password (*)", "Fresh#2026");
        Assert.Contains("Password updated", phone.Dismiss());

        phone.LogIn("student2", "Fresh#2026");
        Assert.Contains("Sunglasses", phone.Screen);
    }

    [Fact]
    public void FaqListsQuestionsAndAnswers()
    {
        using var phone = new Driver();
        phone.Tap("FAQ");
        Assert.Contains("Q: Where do I get the authorization code?", phone.Screen);
        Assert.Contains("A: Your instructor gives it out on the day of the course.", phone.Screen);

        // Leaves the FAQ page before the outage, so the second tap loads the list again and hits
        // the failing endpoint.
        phone.Phone.Do("back");
        phone.Fail("/account/getfaq");
        phone.Tap("FAQ");
        Assert.Contains("Fail to get FAQ", phone.Dismiss("Close"));
        Assert.DoesNotContain("(busy)", phone.Screen);
    }
}
