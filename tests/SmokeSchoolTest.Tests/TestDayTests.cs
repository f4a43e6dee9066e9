/*
 * Exercises the smoke school test day end to end: a Driver per test taps through the phone app,
 * while APIService calls plant answers and keys and read back what the server holds. Helpers build
 * 25-plume sheets, copy them onto result or key rows and save them through the submit (grading) or
 * autosave endpoints. Values are read back through reflection on names like WhitePlume2.
 * Eventually polls because the app's minute timers save from a background task. Student models and
 * the Instructor model share course 4711 and test 1, so keys and answers address the same test.
 */
using SmokeSchoolTest;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using Xunit;

/// <summary>
/// The test day: students' white and black readings (saved on submit and every minute), the
/// instructor's keys (saved every minute, graded on submit), and the results on both sides.
/// Keys are 50 on every plume; a reading's deviation is its value less 50.
/// </summary>
public class TestDayTests
{
    /// <summary>
    /// These are the studentID values passed to Student(), so API reads and writes land on the rows
    /// of the accounts that log in on the phone.
    /// </summary>
    const int Sam = 2, Lena = 3;   // student1 and student2
    static readonly AuthenticateResponseModel Instructor = new() { roles = ["Instructor"], studentID = 1, courseID = 4711, TestNo = 1 };

    static AuthenticateResponseModel Student(int id) => new() { roles = ["Student"], studentID = id, courseID = 4711, TestNo = 1 };

    /// <summary>25 readings of 50, but for the given plumes.</summary>
    static int?[] Sheet(params (int No, int? Value)[] changes)
    {
        // Plume n lives at index n - 1, so Sheet((3, 70)) is 50 everywhere but index 2. A plume
        // outside 1-25 throws, and a plume listed twice keeps its last value.
        var sheet = Enumerable.Repeat<int?>(50, 25).ToArray();
        foreach (var (no, value) in changes)
            sheet[no - 1] = value;
        return sheet;
    }

    /// <summary>
    /// Driver.Plumes is handed a lookup from the 1-based plume number to the sheet, so plume i gets
    /// sheet[i - 1].
    /// </summary>
    static T Fill<T>(T row, int?[] sheet) => Driver.Plumes(row, i => sheet[i - 1]);

    static async Task<int> Answer(int student, string colour, int?[] sheet)
    {
        // The student's current test row is fetched first so the saved result carries its
        // SmokeSchoolTestID. The returned id is what the lock test compares against -9999.
        var id = (await APIService.GetTestResultsAsync(Student(student))).SmokeSchoolTestID;
        return colour == "White"
            ? await APIService.SaveWhiteTestResult(Fill(new WhiteSmokeTestResult { SmokeSchoolTestID = id }, sheet))
            : await APIService.SaveBlackTestResult(Fill(new BlackSmokeTestResult { SmokeSchoolTestID = id }, sheet));
    }

    /// <summary>Saves a key as the instructor's submit does (grading the class), or as the autosave does.</summary>
    static async Task Key(string colour, int?[] sheet, bool submit = true)
    {
        // The key row's ID is read first so the saved key updates that row rather than a new one.
        var keyId = (await APIService.GetTestKeysAsync(Instructor)).ID;
        // Only the submit endpoints take the instructor's login, and they grade the class. The
        // default arm covers a black autosave.
        var saved = (colour, submit) switch
        {
            ("White", true) => await APIService.SaveWhiteTestKey(new PostWhiteKey { testkey = Fill(new WhiteSmokeTestKey { SmokeSchoolTestKeyID = keyId }, sheet), loginInfo = Instructor }),
            ("Black", true) => await APIService.SaveBlackTestKey(new PostBlackKey { testkey = Fill(new BlackSmokeTestKey { SmokeSchoolTestKeyID = keyId }, sheet), loginInfo = Instructor }),
            ("White", _) => await APIService.SaveWhiteKey(Fill(new WhiteSmokeTestKey { SmokeSchoolTestKeyID = keyId }, sheet)),
            _ => await APIService.SaveBlackKey(Fill(new BlackSmokeTestKey { SmokeSchoolTestKeyID = keyId }, sheet)),
        };
        // A saved key must report a positive id, so a failed save fails the test here.
        Assert.True(saved > 0);
    }

    /// <summary>
    /// Throws if the row has no property of that name, so a misspelt colour or plume number
    /// surfaces at once.
    /// </summary>
    static T Prop<T>(object row, string name) => (T)row.GetType().GetProperty(name).GetValue(row);

    /// <summary>What the server holds once the condition comes true (the minute timers save from a background task).</summary>
    static async Task<T> Eventually<T>(Func<Task<T>> read, Func<T, bool> condition)
    {
        var value = await read();
        // The delay sits in the increment, so each retry is read then paused. That gives at most
        // 51 reads about five seconds apart in all. The last value is returned even if the
        // condition never held, leaving the caller's assertion to report it.
        for (int i = 0; i < 50 && !condition(value); i++, await Task.Delay(100))
            value = await read();
        return value;
    }

    /// <summary>Picks the readings on the open smoke page (plume n is picker n); null leaves a plume as it is.</summary>
    static void Pick(Driver phone, int?[] sheet)
    {
        for (int i = 0; i < 25; i++)
            if (sheet[i] != null)
                phone.Phone.Do($"pick {i + 1} {sheet[i]}");
    }

    /// <summary>
    /// Single throws unless exactly one screen line carries the button, so a missing or doubled
    /// button fails loudly.
    /// </summary>
    static bool Disabled(Driver phone, string button) => phone.Screen.Split('\n').Single(l => l.Contains($"<{button}>")).EndsWith("(disabled)");

    // ---- the jobs ----

    [Theory]
    [InlineData("White")]
    [InlineData("Black")]
    public async Task StudentSubmitsReadingsAndTheOpenPageSavesThemEveryMinute(string colour)
    {
        using var phone = new Driver();
        phone.LogIn("student1", "Smoke#2024");
        phone.Tap("Test");
        phone.Tap($"{colour} Smoke");
        Pick(phone, Sheet((1, 35)));
        phone.Tap("Submit");
        // The expected text is the app's message as it stands, spelling included.
        Assert.Contains("All awswers have been saved.", phone.Dismiss());

        // Plume 2 is changed without submitting, and waiting past a minute lets the page's timer
        // save it.
        phone.Phone.Do("pick 2 90");
        phone.Phone.Do("wait 61000");
        var held = await Eventually(() => APIService.GetTestResultsAsync(Student(Sam)), r => Prop<int?>(r, $"{colour}Plume2") == 90);
        // Plume 1 comes from the submit, plume 2 from the autosave and plume 25 is the untouched
        // 50.
        Assert.Equal([35, 90, 50], new[] { 1, 2, 25 }.Select(n => Prop<int?>(held, $"{colour}Plume{n}")));
    }

    [Fact]
    public async Task StudentSeesOwnResultOnceTheKeyIsIn()
    {
        using var phone = new Driver();
        // Plume 3 is off by +20 and plume 4 by -15.
        await Answer(Sam, "White", Sheet((3, 70), (4, 35)));
        phone.LogIn("student1", "Smoke#2024");
        phone.Tap("Test");
        phone.Tap("Test Result");
        Assert.Contains("Test results will become available once the instructor submits the keys.", phone.Dismiss());

        await Key("White", Sheet());
        phone.Tap("Test Result");
        // Plume 3's deviation of 20 exceeds the 15 allowed on one plume.
        Assert.Contains("You failed the test - Do not leave. Please see an instructor.", phone.Dismiss());
        var page = phone.Screen;
        Assert.Contains("label  \"Test Result: Fail\" [Red]", page);
        Assert.Contains("row    Plume 3 | 70 | 50 | 20  (LightPink)", page);
        Assert.Contains("row    Plume 4 | 35 | 50 | -15  (White)", page);
        Assert.Contains("row    Plume 5 | 50 | 50 | 0  (#FFF2F2F2)", page);
        // The total is absolute: 20 + 15 = 35.
        Assert.Contains("row    Total Positive Difference | 35  (", page);
    }

    [Fact]  // white keys autosaved without grading, then submitted, grading the class
    public async Task InstructorEntersWhiteKeysAndGradesTheClass()
    {
        using var phone = new Driver();
        await Answer(Sam, "White", Sheet((3, 70)));
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Test");
        phone.Tap("White Smoke");
        // Ten 50s followed by fifteen nulls picks only plumes 1-10.
        Pick(phone, Sheet()[..10].Concat(new int?[15]).ToArray());   // plumes 1-10
        phone.Phone.Do("wait 61000");
        var key = await Eventually(() => APIService.GetTestKeysAsync(Instructor), k => k.WPlume10 == 50);
        Assert.Equal(new int?[] { 50, null }, new[] { key.WPlume10, key.WPlume11 });
        // The autosave stored a key but graded nobody.
        Assert.Null((await APIService.GetTestResultsAsync(Student(Sam))).WhiteTR);

        Pick(phone, Sheet());
        phone.Tap("Submit");
        Assert.Contains("Are you sure that you want to submit white smoke keys?", phone.Dismiss("Yes"));
        Assert.Contains("All white smoke answers have been saved and all student tests have been evaluated.", phone.Dismiss());
        var graded = await APIService.GetTestResultsAsync(Student(Sam));
        // Plume 3 at 70 gives 20 on the plume and 20 in total.
        Assert.Equal(("Fail", 20, 20), (graded.WhiteTR, graded.WhiteTotalPD, graded.WhitePD3));
    }

    [Fact]  // black keys entered before anyone answered, then submitted again once answers are in
    public async Task InstructorEntersBlackKeysAndGradesTheClass()
    {
        using var phone = new Driver();
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Test");
        phone.Tap("Black Smoke");
        Pick(phone, Sheet()[..10].Concat(new int?[15]).ToArray());   // plumes 1-10
        phone.Phone.Do("wait 61000");
        var key = await Eventually(() => APIService.GetTestKeysAsync(Instructor), k => k.BPlume10 == 50);
        Assert.Equal(new int?[] { 50, null }, new[] { key.BPlume10, key.BPlume11 });

        Pick(phone, Sheet());
        phone.Tap("Submit");
        phone.Dismiss("Yes");
        // With no answers in yet, the submit reports this message rather than the graded one.
        Assert.Contains("All answers have been saved. Please view your rest results by clicking the Test Result button.", phone.Dismiss());

        // Plume 7 at 30 is -20, so submitting again grades Sam: the plume difference keeps its
        // sign, and the total takes its size.
        await Answer(Sam, "Black", Sheet((7, 30)));
        phone.Tap("Submit");
        phone.Dismiss("Yes");
        Assert.Contains("All black smoke answers have been saved and all student tests have been evaluated.", phone.Dismiss());
        var graded = await APIService.GetTestResultsAsync(Student(Sam));
        Assert.Equal(("Fail", 20, -20), (graded.BlackTR, graded.BlackTotalPD, graded.BlackPD7));
    }

    [Fact]
    public async Task InstructorSeesFailedAndPassedLists()
    {
        using var phone = new Driver();
        await Answer(Sam, "White", Sheet((3, 70)));
        // Thirteen plumes at 65 are each exactly 15 off, so no plume fails, but the total 13 × 15
        // = 195 does.
        await Answer(Sam, "Black", Sheet(Enumerable.Range(1, 13).Select(n => (n, (int?)65)).ToArray()));
        await Answer(Lena, "White", Sheet());
        await Answer(Lena, "Black", Sheet());
        await Key("White", Sheet());
        await Key("Black", Sheet());
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Test");
        phone.Tap("Test Result");
        var page = phone.Screen;
        var failed = page[page.IndexOf("Failed List")..page.IndexOf("Passed List")];
        // The slice [11..] drops the "    row    " prefix, and LastIndexOf cuts the colour suffix.
        // Black fails on its total and White on plume 3.
        Assert.Equal(["Black | Total | Sam Carter", "White | 3 | Sam Carter"],
            failed.Split('\n').Where(l => l.StartsWith("    row")).Select(l => l[11..l.LastIndexOf("  (")]));
        Assert.Contains("row    Lena Brooks | 0 | 0", page[page.IndexOf("Passed List")..]);
    }

    // ---- the rules ----

    [Fact]
    public async Task GradingFailsAPlumeBeyond15AndATotalAbove180()
    {
        using var phone = new Driver();
        // Twelve plumes each 15 below the key total 180.
        var twelveOff15 = Enumerable.Range(1, 12).Select(n => (n, (int?)35));
        await Answer(Sam, "White", Sheet((9, 70)));
        await Answer(Lena, "White", Sheet((9, 35)));
        // Plume 13 at 55 adds 5, making 185.
        await Answer(Sam, "Black", Sheet(twelveOff15.Append((13, 55)).ToArray()));
        await Answer(Lena, "Black", Sheet(twelveOff15.ToArray()));
        await Key("White", Sheet());
        await Key("Black", Sheet());

        var (samTest, lenaTest) = (await APIService.GetTestResultsAsync(Student(Sam)), await APIService.GetTestResultsAsync(Student(Lena)));
        Assert.Equal(("Fail", 20), (samTest.WhiteTR, samTest.WhiteTotalPD));
        // A plume exactly 15 off still passes.
        Assert.Equal(("Pass", 15), (lenaTest.WhiteTR, lenaTest.WhiteTotalPD));
        Assert.Equal(("Fail", 185), (samTest.BlackTR, samTest.BlackTotalPD));
        // A total of exactly 180 passes, so only totals above 180 fail.
        Assert.Equal(("Pass", 180), (lenaTest.BlackTR, lenaTest.BlackTotalPD));
    }

    [Fact]
    public async Task SubmittedKeyLocksTheAnswersOfItsColourOnly()
    {
        using var phone = new Driver();
        await Answer(Sam, "White", Sheet());
        phone.LogIn("student1", "Smoke#2024");
        phone.Tap("Test");
        await Key("White", Sheet());
        phone.Phone.Do("wait 61000");   // the minute poll learns of the key
        // App.IsWhiteEvaluated is static app state set by the poll, so it is awaited for up to 5
        // seconds.
        Assert.True(SpinWait.SpinUntil(() => App.IsWhiteEvaluated, 5000));

        phone.Tap("White Smoke");       // still offered: the landing page was drawn before the key came
        phone.Phone.Do("pick 1 80");
        phone.Tap("Submit");
        Assert.Contains("The test key for white smoke has been submitted by instructor. You can't modify the answers any more.", phone.Dismiss());
        phone.Phone.Do("back");
        Assert.True(Disabled(phone, "White Smoke"));
        Assert.False(Disabled(phone, "Black Smoke"));

        // The API refuses a locked colour with -9999, while the other colour still saves.
        Assert.Equal(-9999, await Answer(Sam, "White", Sheet((1, 80))));
        Assert.True(await Answer(Sam, "Black", Sheet()) > 0);
        // The refused save left the earlier 50 in place.
        Assert.Equal(50, (await APIService.GetTestResultsAsync(Student(Sam))).WhitePlume1);
    }

    [Fact]
    public async Task TestResultOpensForTheInstructorOnceOneColoursKeyIsComplete()
    {
        using var phone = new Driver();
        // One null plume makes a colour's key incomplete. The page opens unless both colours are
        // incomplete.
        var cases = new[]
        {
            (White: Sheet(), Black: Sheet(), Open: true),
            (White: Sheet((25, null)), Black: Sheet(), Open: true),
            (White: Sheet(), Black: Sheet((1, null)), Open: true),
            (White: Sheet((25, null)), Black: Sheet((1, null)), Open: false),
        };
        foreach (var c in cases)
        {
            // Keys are autosaved without submitting, so no grading or lock takes place between
            // cases.
            await Key("White", c.White, submit: false);
            await Key("Black", c.Black, submit: false);
            phone.LogIn("instructor1", "Teach#2024");
            phone.Tap("Test");
            Assert.Equal(c.Open, !Disabled(phone, "Test Result"));
            phone.Phone.Do("back");
            // Logging out lets the next case log in afresh and redraw the landing page with its
            // keys.
            phone.Tap("Log Out");
        }
    }
}
