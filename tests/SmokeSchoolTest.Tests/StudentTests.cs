/*
 * Covers a student's main page, practice rounds, the plot of entered values and the instructor's
 * course controls. It mixes taps through Driver with direct APIService calls that seed data or
 * read back what the server stored. Student() and OpenPractice are shared steps, and PlotRow picks
 * one plume's row out of the plot screen's text.
 */
using System.Text.RegularExpressions;
using SmokeSchoolTest;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using Xunit;

public class StudentTests
{
    /// <summary>
    /// Student1 is the id the API uses for the student1 log-in; the tests read back that student's
    /// saved practice with it.
    /// </summary>
    const int Course = 4711, Student1 = 2;

    static Driver Student()
    {
        var phone = new Driver();
        phone.LogIn("student1", "Smoke#2024");
        // Waiting for the sunglasses check box makes sure the main page has loaded before the
        // caller goes on; the caller disposes the Driver.
        phone.Find("check");
        return phone;
    }

    static void OpenPractice(Driver phone, int no)
    {
        phone.Tap("Practice");
        phone.Phone.Do($"pick {phone.Find("picker")} Practice {no}");
    }

    /// <summary>The plot row of the plume in the white (first) or black (second) list.</summary>
    static string PlotRow(Driver phone, int plume, bool black) =>
        Regex.Matches(phone.Screen, $@"row    {plume} \[Gray\].*")[black ? 1 : 0].Value;

    [Fact]
    public void LogOutEndsTheSessionOfAnInstructorAndOfAStudent()
    {
        using var phone = new Driver();
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Log Out");
        Assert.Contains("(Authorization Code)", phone.Screen);

        phone.LogIn("student1", "Smoke#2024");
        phone.Find("check");
        Assert.DoesNotContain("Generate Authorization Code", phone.Screen);
        phone.Tap("Log Out");
        Assert.Contains("(Authorization Code)", phone.Screen);
        // Logging out also clears the app's logged-in flag.
        Assert.False(App.IsUserLoggedIn);
    }

    [Fact]
    public async Task SunglassesAreKeptByTheServer()
    {
        using var phone = Student();
        for (int i = 0; i < 3; i++)   // on, off, on
            phone.Phone.Do($"check {phone.Find("check")}");
        phone.Tap("Log Out");
        phone.LogIn("student1", "Smoke#2024");
        // After a new log-in the box is found checked, since three toggles leave it on and the
        // state is loaded again for the new session.
        phone.Find("check  [x]");

        phone.Phone.Do($"check {phone.Find("check")}");
        // Unchecking again is read back through the API, using the response of the current log-in.
        Assert.False((await APIService.GetTestResultsAsync(App.loginResponse)).Sunglass);
    }

    [Fact]
    public async Task PracticeRoundIsSaved()
    {
        using var phone = Student();
        OpenPractice(phone, 2);
        phone.Tap("Practice");
        Assert.Contains("You are working on Practice 2", phone.Screen);
        // Pickers 1 to 4 get 15, 30, 45 and 60, the values checked below.
        for (int i = 1; i <= 4; i++)
            phone.Phone.Do($"pick {i} {i * 15}");
        phone.Tap("Submit");
        Assert.Contains("All answers have been saved", phone.Dismiss());

        // The student has exactly one saved practice on test 1, holding the practice number and
        // the four readings.
        var saved = Assert.Single(await APIService.GetPracticeResult(Course, 1, Student1));
        Assert.Equal((2, 15, 30, 45, 60), (saved.PracticeNo, saved.Plume1, saved.Plume2, saved.Plume3, saved.Plume4));
    }

    [Fact]
    public async Task PracticeResultShowsTheDifferencesOnceTheKeyIsIn()
    {
        using var phone = new Driver();
        // The reading is saved through the API before any key exists, so the first tap only shows
        // the waiting alert.
        await APIService.SavePracticeResult(new PracticeResult { StudentID = Student1, CourseID = Course, TestNo = 1, PracticeNo = 3, Plume1 = 20, Plume2 = 40, Plume3 = 60, Plume4 = 80 });
        phone.LogIn("student1", "Smoke#2024");
        OpenPractice(phone, 3);
        phone.Tap("Practice Result");
        Assert.Contains("will be available once the instructor submits the practice keys", phone.Dismiss());

        await APIService.SavePracticeKey(new PracticeKey { CourseID = Course, TestNo = 1, PracticeNo = 3, Plume1 = 25, Plume2 = 40, Plume3 = 45, Plume4 = 100 });
        phone.Tap("Practice Result");
        var screen = phone.Screen;
        // The difference is reading minus key: 20 - 25 = -5 and 80 - 100 = -20.
        Assert.Contains("Plume 1 | 20 | 25 | -5", screen);
        Assert.Contains("Plume 4 | 80 | 100 | -20", screen);
    }

    [Fact]
    public void PlotMarksTheEnteredWhiteAndBlackValues()
    {
        using var phone = Student();
        phone.Tap("Test");
        phone.Tap("White Smoke");
        // Sets white plume 1 to 35; the plot marks entered values DarkBlue.
        phone.Phone.Do("pick 1 35");
        phone.Tap("Entered Values Plot");
        Assert.Contains("| 35 [DarkBlue] |", PlotRow(phone, 1, false));
        phone.Phone.Do("back");
        phone.Phone.Do("back");

        phone.Tap("Black Smoke");
        // Black plume 2 gets 80, and leaving the page returns to the test menu with both colours
        // entered.
        phone.Phone.Do("pick 2 80");
        phone.Phone.Do("back");
        phone.Tap("All Entered Values");
        Assert.Contains("| 35 [DarkBlue] |", PlotRow(phone, 1, false));
        Assert.Contains("| 80 [DarkBlue] |", PlotRow(phone, 2, true));
        // Each value is marked only in its own colour's list and on its own plume.
        Assert.DoesNotContain("DarkBlue", PlotRow(phone, 2, false) + PlotRow(phone, 1, true));
    }

    [Fact]
    public void InstructorSeesTheAuthorizationCode()
    {
        using var phone = new Driver();
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Generate Authorization Code");
        Assert.Contains("\"Authorization Code\": 4711", phone.Dismiss());
    }

    [Fact]
    public void InstructorClosesAndReopensTheCourse()
    {
        using var phone = new Driver();
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Close Course");
        // Confirms the close, and the next alert reports the course closed.
        phone.Dismiss("Yes");
        Assert.Contains("closed for students", phone.Dismiss());
        Assert.Contains("<Close Course> (disabled)", phone.Screen);

        phone.Tap("Log Out");
        // After logging in again the page offers Reopen, and once the course is reopened the Close
        // button is enabled again.
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Reopen Course");
        Assert.Contains("reopened for students", phone.Dismiss());
        Assert.Contains("<Reopen Course> (disabled)", phone.Screen);
        phone.Find("<Close Course>");
    }

    [Fact]
    public async Task ClosedCourseRefusesAnswersUntilReopened()
    {
        using var phone = new Driver();
        // The course is closed through the API before the student logs in, so the submit below is
        // refused.
        await APIService.DeactivateCourse(Course);
        phone.LogIn("student1", "Smoke#2024");
        phone.Tap("Test");
        phone.Tap("White Smoke");
        for (int i = 1; i <= 25; i++)
            phone.Phone.Do($"pick {i} 50");
        phone.Tap("Submit");
        Assert.Contains("This course is closed", phone.Dismiss());

        await APIService.ReactivateCourse(Course);
        phone.Phone.Do("wait 60000");   // the minute's save and refresh find the course open
        phone.Tap("Submit");
        Assert.Contains("All awswers have been saved", phone.Dismiss());
    }
}
