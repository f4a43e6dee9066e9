// Stand-in for the smoke-school web service: the in-memory data (seeded from seed.json) and the rules behind its endpoints.
using System.Reflection;
using System.Security.Cryptography;
using System.Text.Json;
using SmokeSchoolTest.Models;

internal class Course
{
    public int ID { get; set; }
    /// <summary>Days from the service's start to the day the course is held.</summary>
    public int DayOffset { get; set; }
    public DateTime Date;
    public bool Closed;
}

internal class User
{
    public int ID { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Role { get; set; }
    public int CourseID { get; set; }
    public string ResetCode;
    public DateTime ResetExpires;
}

internal class Seed
{
    public List<Course> Courses { get; set; }
    public List<User> Users { get; set; }
    public List<FAQ> FAQs { get; set; }
}

internal class Store
{
    // Property names go out as the models declare them, as Newtonsoft writes them.
    static readonly JsonSerializerOptions Json = new JsonSerializerOptions(JsonSerializerDefaults.Web)
        { PropertyNamingPolicy = null, ReadCommentHandling = JsonCommentHandling.Skip };
    const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

    List<Course> courses;
    List<User> users;
    List<FAQ> faqs;
    readonly List<SmokeSchoolTestResult> attempts = new List<SmokeSchoolTestResult>();
    readonly List<SmokeSchoolTestKey> keys = new List<SmokeSchoolTestKey>();
    readonly List<PracticeKey> practiceKeys = new List<PracticeKey>();
    readonly List<PracticeResult> practiceResults = new List<PracticeResult>();
    readonly List<OutlierComment> comments = new List<OutlierComment>();
    int lastId = 1000;

    public static Store Load(string path)
    {
        var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), Json);
        foreach (var c in seed.Courses)
            c.Date = DateTime.Today.AddDays(c.DayOffset);
        return new Store { courses = seed.Courses, users = seed.Users, faqs = seed.FAQs };
    }

    // ---- account ----

    public IResult Login(string username, string password, string code, bool checkCode)
    {
        var u = FindUser(username);
        if (u == null || u.Password != password)
            return J("Invalid username or password.", 401);
        var c = courses.FirstOrDefault(x => x.ID == u.CourseID && x.Date == DateTime.Today);
        if (c == null)
            return J(new AuthenticateResponseModel { roles = new[] { u.Role }, studentID = u.ID, TestNo = 1, courseID = -9999 });
        if (checkCode && code?.Trim() != c.ID.ToString())
            return J("Invalid authorization code.", 403);
        return J(new AuthenticateResponseModel { roles = new[] { u.Role }, studentID = u.ID, TestNo = 1, courseID = c.ID, expired = c.Closed });
    }

    public IResult Register(RegistryModel m)
    {
        var c = int.TryParse(m.SecurityCode?.Trim(), out var id) ? FindCourse(id) : null;
        if (c == null)
            return Results.StatusCode(412);
        if (c.Date != DateTime.Today)
            return Results.StatusCode(404);
        // A repeated registration (the client re-posts on timeouts) or a returning student with the same
        // email and password is enrolled in this course under the same username.
        var u = users.FirstOrDefault(x => Same(x.Email, m.Email));
        if (u != null && u.Password != m.Password)
            return J("Error - An account with this email already exists.");
        if (u == null)
        {
            u = new User { ID = NextId(), Username = NewUsername(m.FirstName, m.LastName), Password = m.Password,
                FirstName = m.FirstName?.Trim(), LastName = m.LastName?.Trim(), Email = m.Email?.Trim(), Role = "Student" };
            users.Add(u);
        }
        u.CourseID = c.ID;
        return J("Registration complete. The username is " + u.Username);
    }

    public IResult Retrieve(RetrieveModel m)
    {
        var u = users.FirstOrDefault(x => Same(x.FirstName, m.Firstname) && Same(x.LastName, m.Lastname) && Same(x.Email, m.Email));
        return J(u == null ? "Error - No account matches that name and email." : "The username is " + u.Username);
    }

    public IResult EmailSecurityCode(string username)
    {
        var u = FindUser(username);
        if (u == null)
            return J("The username does not exist.");
        u.ResetCode = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
        u.ResetExpires = DateTime.UtcNow.AddMinutes(30);
        // The "email": printed and appended to the outbox file.
        var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} To: {u.Email} ({u.Username}) Your verification code is {u.ResetCode}. It is valid for 30 minutes.";
        Console.WriteLine(line);
        File.AppendAllText(Environment.GetEnvironmentVariable("SMOKESCHOOL_OUTBOX") ?? "outbox.txt", line + Environment.NewLine);
        return J("Success");
    }

    public IResult UpdatePassword(UpdatePasswordModel m)
    {
        var u = FindUser(m.Username);
        if (u?.ResetCode == null || u.ResetCode != m.SecurityCode?.Trim() || u.ResetExpires < DateTime.UtcNow)
            return J("Error - The verification code is invalid or has expired.");
        u.Password = m.Password;
        u.ResetCode = null;
        return J("Password updated. The username is " + u.Username);
    }

    public IResult SetClosed(int courseID, bool closed)
    {
        var c = FindCourse(courseID);
        if (c == null)
            return Results.NotFound();
        c.Closed = closed;
        return J("Success");
    }

    public IResult GetFaqs() => J(faqs);

    // ---- tests: one attempt per student, course and test number; one key per course and test number ----

    public IResult GetTestResult(AuthenticateResponseModel m)
    {
        if (FindCourse(m.courseID) == null)
            return Results.NotFound();
        var a = attempts.FirstOrDefault(x => x.StudentID == m.studentID && x.CourseID == m.courseID && x.TestNo == m.TestNo);
        if (a == null)
            attempts.Add(a = new SmokeSchoolTestResult { SmokeSchoolTestID = NextId(), StudentID = m.studentID, CourseID = m.courseID, TestNo = m.TestNo });
        return J(WithClosed(a));
    }

    public IResult UpdateSunglass(int id, string value)
    {
        var a = attempts.FirstOrDefault(x => x.SmokeSchoolTestID == id);
        if (a == null)
            return Results.NotFound();
        a.Sunglass = bool.TryParse(value, out var b) ? b : null;
        return J(true);
    }

    public IResult GetTestKey(AuthenticateResponseModel m)
    {
        if (FindCourse(m.courseID) == null)
            return Results.NotFound();
        var k = keys.FirstOrDefault(x => x.CourseID == m.courseID && x.TestNo == m.TestNo);
        if (k == null)
            keys.Add(k = new SmokeSchoolTestKey { ID = NextId(), CourseID = m.courseID, TestNo = m.TestNo });
        return J(k);
    }

    /// <summary>Stores a student's readings of one colour (Black/White) from the properties {from}1..25.</summary>
    public IResult SaveAnswers(int? testId, object src, string from, string colour)
    {
        var a = attempts.FirstOrDefault(x => x.SmokeSchoolTestID == testId);
        if (a == null)
            return Results.NotFound();
        if (FindCourse(a.CourseID).Closed)
            return J("The course is closed.", 403);
        if (Get(a, colour + "TR") != null)
            return J("The test has been graded.", 409);
        for (int i = 1; i <= 25; i++)
            Set(a, $"{colour}Plume{i}", Get(src, $"{from}{i}"));
        return J(RowId(a, colour + "SmokeID"));
    }

    /// <summary>Stores the key of one colour; a submit (grade) also grades every attempt of the course with answers of that colour.</summary>
    public IResult SaveKey(int? keyId, object src, string colour, bool grade)
    {
        var k = keys.FirstOrDefault(x => x.ID == keyId);
        if (k == null)
            return Results.NotFound();
        for (int i = 1; i <= 25; i++)
        {
            Set(k, $"{colour[0]}Plume{i}", Get(src, $"Plume{i}"));
            Set(k, $"{colour[0]}Fallout{i}", Get(src, $"Fallout{i}"));
        }
        if (grade)
            foreach (var a in attempts.Where(x => x.CourseID == k.CourseID && x.TestNo == k.TestNo && Get(x, colour + "SmokeID") != null))
                Grade(a, k, colour);
        return J(RowId(k, colour + "SmokeID"));
    }

    // Per plume: reading minus key (a missing reading counts as 0); total of the absolute differences;
    // Pass unless some plume differs by more than 15 or the total is above 180.
    static void Grade(SmokeSchoolTestResult a, SmokeSchoolTestKey k, string colour)
    {
        int total = 0;
        bool pass = true;
        for (int i = 1; i <= 25; i++)
        {
            var key = (int?)Get(k, $"{colour[0]}Plume{i}");
            var pd = ((int?)Get(a, $"{colour}Plume{i}") ?? 0) - key;
            Set(a, $"{colour[0]}Key{i}", key);
            Set(a, $"{colour}PD{i}", pd);
            total += Math.Abs(pd ?? 0);
            pass &= Math.Abs(pd ?? 0) <= 15;
        }
        Set(a, colour + "TotalPD", total);
        Set(a, colour + "TR", pass && total <= 180 ? "Pass" : "Fail");
    }

    public IResult GetAllAnswers(int courseID, int testNo) =>
        J(attempts.Where(x => x.CourseID == courseID && x.TestNo == testNo && (x.BlackSmokeID != null || x.WhiteSmokeID != null))
            .Select(WithClosed).ToList());

    public IResult GetResultList(int courseID, int testNo)
    {
        var people = attempts.Where(x => x.CourseID == courseID && x.TestNo == testNo && (x.BlackTR != null || x.WhiteTR != null))
            .Select(a => { var p = Copy<Person>(a); p.Name = Name(a.StudentID); return p; }).ToList();
        return J(new TestResultList
        {
            passlist = people.Where(p => p.BlackTR != "Fail" && p.WhiteTR != "Fail").ToList(),
            faillist = people.Where(p => p.BlackTR == "Fail" || p.WhiteTR == "Fail").ToList()
        });
    }

    // ---- practice: results are evaluated on read against the practice key of the same number ----

    public IResult GetPracticeResults(int courseID, int testNo, int studentID) =>
        J(practiceResults.Where(x => x.CourseID == courseID && x.TestNo == testNo && x.StudentID == studentID).Select(View).ToList());

    public IResult GetPracticeResultList(int courseID, int testNo, int practiceNo) =>
        J(practiceResults.Where(x => x.CourseID == courseID && x.TestNo == testNo && x.PracticeNo == practiceNo)
            .Select(r => { var p = Copy<InstructorPracticeResult>(View(r)); p.Name = Name(r.StudentID); return p; }).ToList());

    public IResult GetPracticeKeys(int courseID, int testNo) =>
        J(practiceKeys.Where(x => x.CourseID == courseID && x.TestNo == testNo).ToList());

    public IResult SavePracticeKey(PracticeKey k) =>
        Upsert(practiceKeys, k, x => x.CourseID == k.CourseID && x.TestNo == k.TestNo && x.PracticeNo == k.PracticeNo);

    public IResult SavePracticeResult(PracticeResult r)
    {
        var c = FindCourse(r.CourseID);
        if (c == null)
            return Results.NotFound();
        if (c.Closed)
            return J("The course is closed.", 403);
        return Upsert(practiceResults, r, x => x.StudentID == r.StudentID && x.CourseID == r.CourseID && x.TestNo == r.TestNo && x.PracticeNo == r.PracticeNo);
    }

    PracticeResultView View(PracticeResult r)
    {
        var v = Copy<PracticeResultView>(r);
        var k = practiceKeys.FirstOrDefault(x => x.CourseID == r.CourseID && x.TestNo == r.TestNo && x.PracticeNo == r.PracticeNo);
        for (int i = 1; i <= 4; i++)
        {
            var key = k == null ? null : (int?)Get(k, $"Plume{i}");
            Set(v, $"Key{i}", key);
            Set(v, $"Result{i}", (int?)Get(r, $"Plume{i}") - key);
        }
        return v;
    }

    // ---- comments: one per attempt, smoke type and plume ----

    public IResult GetComments(int testId) => J(comments.Where(x => x.SmokeSchoolTestID == testId).ToList());

    public IResult SaveComment(CommentModel c) =>
        Upsert(comments, new OutlierComment { SmokeSchoolTestID = c.SmokeSchoolTestID, SmokeType = c.SmokeType, PlumeNo = c.PlumeNo, Comment = c.Comment },
            x => x.SmokeSchoolTestID == c.SmokeSchoolTestID && x.SmokeType == c.SmokeType && x.PlumeNo == c.PlumeNo);

    // ---- helpers ----

    static IResult J(object o, int status = 200) =>
        Results.Content(JsonSerializer.Serialize(o, Json), "application/json", null, status);

    int NextId() => ++lastId;

    /// <summary>The row id held in the named property, given one on first use.</summary>
    int RowId(object o, string name)
    {
        if (Get(o, name) == null)
            Set(o, name, NextId());
        return (int)Get(o, name);
    }

    /// <summary>Replaces the row with the same natural key (keeping its id) or adds it with a new id: the client's id is not used.</summary>
    IResult Upsert<T>(List<T> list, T item, Func<T, bool> sameKey)
    {
        var i = list.FindIndex(x => sameKey(x));
        Set(item, "ID", i < 0 ? NextId() : Get(list[i], "ID"));
        if (i < 0)
            list.Add(item);
        else
            list[i] = item;
        return J(Get(item, "ID"));
    }

    SmokeSchoolTestResult WithClosed(SmokeSchoolTestResult a)
    {
        a.ExpiredCourseID = FindCourse(a.CourseID).Closed ? a.CourseID : null;
        return a;
    }

    Course FindCourse(int? id) => courses.FirstOrDefault(x => x.ID == id);

    User FindUser(string username) => users.FirstOrDefault(x => Same(x.Username, username));

    string Name(int? userId) => users.FirstOrDefault(x => x.ID == userId) is User u ? u.FirstName + " " + u.LastName : null;

    string NewUsername(string first, string last)
    {
        var stem = new string(((first?.Trim().FirstOrDefault() ?? 's') + (last ?? "")).ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());
        var name = stem;
        for (int n = 2; FindUser(name) != null; n++)
            name = stem + n;
        return name;
    }

    static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    static object Get(object o, string name) => o.GetType().GetProperty(name, Flags).GetValue(o);

    static void Set(object o, string name, object value) => o.GetType().GetProperty(name, Flags).SetValue(o, value);

    static T Copy<T>(object src) where T : new()
    {
        var t = new T();
        foreach (var p in typeof(T).GetProperties())
            if (src.GetType().GetProperty(p.Name, Flags) is PropertyInfo s)
                p.SetValue(t, s.GetValue(src));
        return t;
    }
}
