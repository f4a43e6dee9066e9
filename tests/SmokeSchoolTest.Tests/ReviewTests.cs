/*
 * Drives the instructor screens through Driver while seeding answers, keys and comments straight
 * through APIService, then checks both the screen text and what the web service stores.
 * GradedClassResults builds the shared graded scenario and leaves the phone on the test results
 * page. The practice tests save keys and readings themselves and read back differences computed as
 * reading minus key. The chart theory skips the screens: it sets App's static answers, key and
 * chosen plume, then reads InstructorResultChartViewModel right after constructing it.
 */
using System.Text.RegularExpressions;
using SmokeSchoolTest;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using SmokeSchoolTest.ViewModels;
using Xunit;

/// <summary>The instructor's review: practice keys and results, one student's plumes, outlier comments, the chart of one plume.</summary>
public class ReviewTests
{
    /// <summary>
    /// Student ids as the API knows them; the class results name them Sam Carter and Lena Brooks.
    /// </summary>
    const int Sam = 2, Lena = 3;

    /// <summary>
    /// Gives the student's test 1 attempt in course 4711; its SmokeSchoolTestID is the attempt
    /// under which the white and black readings are saved.
    /// </summary>
    static Task<SmokeSchoolTestResult> Attempt(int student) =>
        APIService.GetTestResultsAsync(new AuthenticateResponseModel { studentID = student, courseID = 4711, TestNo = 1 });

    static Task<int> Practice(int student, int practiceNo, int? p1, int? p2, int? p3, int? p4) =>
        APIService.SavePracticeResult(new PracticeResult { ID = -9999, StudentID = student, CourseID = 4711, TestNo = 1, PracticeNo = practiceNo, Plume1 = p1, Plume2 = p2, Plume3 = p3, Plume4 = p4 });

    static Task<int> PracticeKey(int practiceNo, int p1, int p2, int p3, int p4) =>
        APIService.SavePracticeKey(new PracticeKey { ID = -9999, CourseID = 4711, TestNo = 1, PracticeNo = practiceNo, Plume1 = p1, Plume2 = p2, Plume3 = p3, Plume4 = p4 });

    /// <summary>
    /// Both students read both colours and the keys (white 40, black 30) grade them: Sam reads white 3 at 75,
    /// white 7 at 10 and black 2 at 60 and wears sunglasses; Lena reads white 3 at 55. The instructor then
    /// opens the test results. Gives Sam's attempt id.
    /// </summary>
    static async Task<int> GradedClassResults(Driver phone)
    {
        var sam = (await Attempt(Sam)).SmokeSchoolTestID;
        var lena = (await Attempt(Lena)).SmokeSchoolTestID;
        // Plume 3 reads 75 and plume 7 reads 10 against a white key of 40 everywhere, so Sam's
        // white differences are +35 and -30; black plume 2 reads 60 against 30, a difference of
        // 30.
        await APIService.SaveWhiteTestResult(Driver.Plumes(new WhiteSmokeTestResult { SmokeSchoolTestID = sam }, i => i == 3 ? 75 : i == 7 ? 10 : 40));
        await APIService.SaveBlackTestResult(Driver.Plumes(new BlackSmokeTestResult { SmokeSchoolTestID = sam }, i => i == 2 ? 60 : 30));
        await APIService.SaveWhiteTestResult(Driver.Plumes(new WhiteSmokeTestResult { SmokeSchoolTestID = lena }, i => i == 3 ? 55 : 40));
        await APIService.SaveBlackTestResult(Driver.Plumes(new BlackSmokeTestResult { SmokeSchoolTestID = lena }, i => 30));
        await APIService.UpdateSunglass(sam, true);
        // The key row is fetched first so that the white and black key plumes are saved under its
        // ID.
        var key = await APIService.GetTestKeysAsync(new AuthenticateResponseModel { studentID = 1, courseID = 4711, TestNo = 1 });
        await APIService.SaveWhiteTestKey(new PostWhiteKey { testkey = Driver.Plumes(new WhiteSmokeTestKey { SmokeSchoolTestKeyID = key.ID }, i => 40) });
        await APIService.SaveBlackTestKey(new PostBlackKey { testkey = Driver.Plumes(new BlackSmokeTestKey { SmokeSchoolTestKeyID = key.ID }, i => 30) });
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Test");
        phone.Tap("Test Result");
        return sam;
    }

    [Fact]
    public async Task PracticeKeysEvaluateTheClass()
    {
        using var phone = new Driver();
        // Sam reads 20, 40, 0, 100; the key entered below, 25, 30, 15, 80, gives reading minus
        // key: -5, 10, -15, 20.
        await Practice(Sam, 3, 20, 40, 0, 100);
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Practice");
        phone.Phone.Do($"pick {phone.Find("Select Practice No.")} Practice 3");
        phone.Tap("Practice");
        // Pickers 1 to 4 on the key page take the four key values.
        foreach (var (picker, key) in new[] { (1, 25), (2, 30), (3, 15), (4, 80) })
            phone.Phone.Do($"pick {picker} {key}");
        phone.Tap("Submit");
        Assert.Contains("All answers have been saved and all student practices have been evaluated.", phone.Dismiss());

        var sam = Assert.Single(await APIService.GetPracticeResultList(4711, 1, 3));
        Assert.Equal(new int?[] { -5, 10, -15, 20 }, new[] { sam.Result1, sam.Result2, sam.Result3, sam.Result4 });
    }

    [Fact]
    public async Task ClassPracticeResultsListEachStudentsDifferences()
    {
        using var phone = new Driver();
        await PracticeKey(2, 25, 30, 15, 80);
        await Practice(Sam, 2, 20, 40, 0, 100);
        // Lena's 25, 30, 20, 75 minus the same key give 0, 0, 5, -5, the second row checked below.
        await Practice(Lena, 2, 25, 30, 20, 75);
        phone.LogIn("instructor1", "Teach#2024");
        phone.Tap("Practice");
        phone.Phone.Do($"pick {phone.Find("Select Practice No.")} Practice 2");
        phone.Tap("Practice Result");
        Assert.Contains("header Name | Difference 1 | Difference 2 | Difference 3 | Difference 4", phone.Screen);
        Assert.Contains("row    Sam Carter | -5 | 10 | -15 | 20", phone.Screen);
        Assert.Contains("row    Lena Brooks | 0 | 0 | 5 | -5", phone.Screen);

        phone.Phone.Do("back");
        // With the list endpoint failing, choosing another practice reloads the list and shows the
        // error alert.
        phone.Fail("/smokeschool/getpracticeresultlist");
        phone.Phone.Do($"pick {phone.Find("Select Practice No.")} Practice 3");
        Assert.Contains("Fail to get instructor practice result list", phone.Dismiss("Close"));
    }

    [Fact]
    public async Task PlumeDetailShowsDifferencesOutliersCommentsAndSunglasses()
    {
        using var phone = new Driver();
        var sam = await GradedClassResults(phone);
        await APIService.AddComment(new CommentModel { SmokeSchoolTestID = sam, SmokeType = 1, PlumeNo = 2, Comment = "Wind" });
        phone.Tap("Detail");
        var screen = phone.Screen;
        // Sam's sunglasses show as checked but cannot be changed on this page.
        Assert.Contains("check  [x] (disabled)", screen);
        Assert.Equal(25, Regex.Matches(screen, @"row    Plume \d+ \|").Count);
        // The two columns are the white and black differences; rows without a difference alternate
        // between #FFF2F2F2 (plume 1) and White (plume 4), and rows with one are LightPink.
        Assert.Contains("row    Plume 1 | 0 | 0  (#FFF2F2F2)", screen);
        Assert.Contains("row    Plume 2 | 0 | 30  (LightPink)", screen);
        Assert.Contains("row    Plume 3 | 35 | 0  (LightPink)", screen);
        Assert.Contains("row    Plume 4 | 0 | 0  (White)", screen);
        Assert.Contains("row    Plume 7 | -30 | 0  (LightPink)", screen);
        // The total adds the absolute differences: white 35 + 30 = 65, black 30.
        Assert.Contains("row    Total | 65 | 30", screen);
        // One Outlier button per nonzero difference: black plume 2 and white plumes 3 and 7.
        Assert.Equal(3, Regex.Matches(screen, "<Outlier>").Count);
        Assert.Single(Regex.Matches(screen, "<Comment>"));
        // The one comment, on black plume 2 (SmokeType 1), adds a Comment button under that row's
        // Outlier button.
        Assert.Matches(@"Plume 2 [^\n]*\n\[\d+\] button <Outlier>\n\[\d+\] button <Comment>", screen);
    }

    [Fact]
    public async Task OutlierCommentIsStoredAndShowsTheCommentButton()
    {
        using var phone = new Driver();
        var sam = await GradedClassResults(phone);
        phone.Tap("Detail");
        Assert.DoesNotContain("<Comment>", phone.Screen);
        phone.Phone.Do($"tap {phone.Find("<Outlier>") + 1}");   // white plume 3 (black plume 2 comes first)
        phone.Phone.Do($"type {phone.Find("entry")} Sun behind the plume");
        phone.Tap("Submit");

        // The new comment adds a Comment button under white plume 3, and the server stores it with
        // SmokeType 0 for white.
        Assert.Matches(@"Plume 3 \| 35[^\n]*\n\[\d+\] button <Outlier>\n\[\d+\] button <Comment>", phone.Screen);
        var comment = Assert.Single(await APIService.GetCommentList(sam));
        Assert.Equal((0, 3, "Sun behind the plume"), (comment.SmokeType, comment.PlumeNo, comment.Comment));
    }

    [Fact]
    public async Task EditedCommentIsUpdated()
    {
        using var phone = new Driver();
        var sam = await GradedClassResults(phone);
        await APIService.AddComment(new CommentModel { SmokeSchoolTestID = sam, SmokeType = 0, PlumeNo = 7, Comment = "Glare" });
        phone.Tap("Detail");
        phone.Tap("Comment");
        // The comment page opens with the stored text in its entry.
        Assert.Contains("entry  [Glare]", phone.Screen);
        phone.Phone.Do($"type {phone.Find("entry")} Glare, read again");
        phone.Tap("Update");
        Assert.Contains("The comment has been updated.", phone.Dismiss());

        Assert.Equal("Glare, read again", Assert.Single(await APIService.GetCommentList(sam)).Comment);
        phone.Tap("Back");
        phone.Tap("Comment");
        // Opening the comment again shows the updated text, not the one first loaded.
        Assert.Contains("entry  [Glare, read again]", phone.Screen);
    }

    [Fact]
    public async Task ChartShowsTheClassReadingsOfOnePlumeAgainstTheTransmissometer()
    {
        using var phone = new Driver();
        await GradedClassResults(phone);
        phone.Phone.Do($"tap {phone.Find("<Chart>") + 2}");   // the second fail row: white plume 3
        var screen = phone.Screen;
        // White plume 3 was read 75 by Sam and 55 by Lena; with the key at 40 the axis spans
        // 40..75, and each reading gets one bar.
        Assert.Contains("The transmissometer for white smoke plume 3 is: 40", screen);
        Assert.Contains("chart  x: \"Plume Entry\" range 40..75   y: \"Count\"", screen);
        Assert.Contains("constant line \"Transmissometer\" at 40", screen);
        Assert.Equal(new[] { "75: 1", "55: 1" }, Regex.Matches(screen, @"bar    (.*)").Select(m => m.Groups[1].Value));
        phone.Tap("Back");
        // Back returns to the test results page.
        Assert.Contains("==== Test Results ====", phone.Screen);
    }

    [Fact]
    public async Task PracticeDifferencesAreReadingMinusTheKeyOfTheSamePractice()
    {
        using var _ = new Driver();
        await PracticeKey(1, 50, 50, 50, 50);
        await PracticeKey(2, 10, 10, 10, 10);
        await Practice(Sam, 1, 45, null, 70, 50);   // after the key; one plume left out
        await Practice(Lena, 3, 45, 45, 45, 45);    // no key for practice 3
        var results = async (int student) => (await APIService.GetPracticeResult(4711, 1, student)).Single();
        var sam = await results(Sam);
        // Practice 1 with key 50: 45 - 50 = -5, the missing reading stays null, 70 - 50 = 20 and
        // 50 - 50 = 0; the key of practice 2 plays no part.
        Assert.Equal(new int?[] { -5, null, 20, 0 }, new[] { sam.Result1, sam.Result2, sam.Result3, sam.Result4 });
        // Lena's practice 3 has no key, so its differences stay null.
        Assert.Null((await results(Lena)).Result1);

        await PracticeKey(1, 55, 55, 55, 55);       // a changed key evaluates again
        sam = await results(Sam);
        // With key 55 the same readings give -10, null, 15 and -5.
        Assert.Equal(new int?[] { -10, null, 15, -5 }, new[] { sam.Result1, sam.Result2, sam.Result3, sam.Result4 });
    }

    [Theory]
    [InlineData("White", new[] { 20, 20, 25 }, 20, "20:2 25:1", 20, 25)]   // counts per value
    [InlineData("Black", new[] { 20, 20 }, 20, "20:2", 5, 35)]             // one value: widened by 15 each side
    [InlineData("White", new[] { 5 }, 5, "5:1", 0, 20)]                     // ... not below 0
    [InlineData("White", new[] { 70 }, 70, "70:1", 55, 75)]                 // ... not above 75
    [InlineData("Black", new[] { 90, 90 }, 75, "90:2", 75, 90)]             // ... yet up to a reading above 75
    [InlineData("White", new[] { 10, 30 }, 45, "10:1 30:1", 10, 45)]       // stretched to the transmissometer
    public void ChartCountsEachReadingAndRangesOverReadingsAndKey(string smoke, int[] readings, int key, string bars, int min, int max)
    {
        using var _ = new Driver();   // App's statics are first read once the app points at the web service
        var other = smoke == "White" ? "Black" : "White";
        // Each fake answer holds the reading in the chosen colour's plume 4 and 100 in the other
        // colour's, so a bar or range reaching 100 would show that the wrong colour was read.
        App._AllAnswers = readings.Select(r =>
        {
            var a = new SmokeSchoolTestResult();
            typeof(SmokeSchoolTestResult).GetProperty($"{smoke}Plume4").SetValue(a, r);
            typeof(SmokeSchoolTestResult).GetProperty($"{other}Plume4").SetValue(a, 100);
            return a;
        }).ToList();
        App._SmokeSchoolTestKey = new SmokeSchoolTestKey();
        // The key's properties are named by the colour's first letter, W or B, followed by Plume4.
        typeof(SmokeSchoolTestKey).GetProperty($"{smoke[0]}Plume4").SetValue(App._SmokeSchoolTestKey, key);
        App._CurrentChartItem = new FailItem { Smoke = smoke, PlumeNo = "4" };

        // The bars, range and transmissometer are read straight after construction, from the App
        // statics set above.
        var chart = new InstructorResultChartViewModel(null);
        Assert.Equal(bars, string.Join(" ", chart.ItemList.Select(b => $"{b.PlumeValue}:{b.ValueCount}")));
        // In the cases above, 20 alone widens to 5..35; 5 gives -10..20, clipped to 0..20; 70
        // gives 55..85, clipped to 55..75; 75 and 90 differ, so they need no widening; and 10, 30
        // with key 45 span 10..45.
        Assert.Equal((min, max, key), (chart.minVal, chart.maxVal, chart.Transmissometer));
    }
}
