// Stand-in for the smoke-school web service (SmokeSchoolWebAPI): a replacement for local runs and tests, serving every endpoint APIService calls.
using SmokeSchoolTest.Models;

SmokeSchoolServer.Build(args).Run();

/// <summary>
/// Builds the service on the URL given by --urls (or Start's url), with the data seeded from seed.json.
/// </summary>
public static class SmokeSchoolServer
{
    const string BasicAuth = "Basic QVBJX1VTRVI6QVBJX1BBU1NXT1JE"; // API_USER:API_PASSWORD
    static readonly SemaphoreSlim Gate = new SemaphoreSlim(1, 1);
    static string seedFile;
    static Store store;

    public static WebApplication Start(string url, string seedPath = null)
    {
        var app = Build(new[] { "--urls", url }, seedPath);
        app.Start();
        return app;
    }

    /// <summary>Reloads the seed, dropping everything saved since.</summary>
    public static void Reset()
    {
        Gate.Wait();
        try { store = Store.Load(seedFile); }
        finally { Gate.Release(); }
    }

    public static WebApplication Build(string[] args, string seedPath = null)
    {
        seedFile = seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
        Reset();
        var app = WebApplication.CreateBuilder(args).Build();

        // One request at a time: the handlers read and write the store and serialize inside the gate.
        var open = app.MapGroup("/SmokeSchoolWebAPI/api").AddEndpointFilter(Serialized);
        var api = app.MapGroup("/SmokeSchoolWebAPI/api").AddEndpointFilter(Serialized)
            .AddEndpointFilter(async (ctx, next) =>
                ctx.HttpContext.Request.Headers.Authorization == BasicAuth ? await next(ctx) : Results.StatusCode(401));

        open.MapPost("/account/authenticate", (AuthenticateModel m) => store.Login(m.Username, m.Password, null, false));
        open.MapPost("/account/authenticate_v2", (UpdatePasswordModel m) => store.Login(m.Username, m.Password, m.SecurityCode, true));
        open.MapPost("/account/retrieve", (RetrieveModel m) => store.Retrieve(m));
        open.MapPost("/account/registeruser", (RegistryModel m) => store.Register(m));
        open.MapPost("/account/updatepassword", (UpdatePasswordModel m) => store.UpdatePassword(m));
        api.MapGet("/account/security", (string username) => store.EmailSecurityCode(username));
        api.MapGet("/account/deactivate", (int courseID) => store.SetClosed(courseID, true));
        api.MapGet("/account/reactivate", (int courseID) => store.SetClosed(courseID, false));
        api.MapGet("/account/getfaq", () => store.GetFaqs());

        api.MapPost("/smokeschool/gettestresults", (AuthenticateResponseModel m) => store.GetTestResult(m));
        api.MapGet("/smokeschool/updatesunglass", (int ID, string IsSunglass) => store.UpdateSunglass(ID, IsSunglass));
        api.MapPost("/smokeschool/gettestkeys", (AuthenticateResponseModel m) => store.GetTestKey(m));
        api.MapPost("/smokeschool/saveblackanswers", (BlackSmokeTestResult r) => store.SaveAnswers(r.SmokeSchoolTestID, r, "Plume", "Black"));
        api.MapPost("/smokeschool/savewhiteanswers", (WhiteSmokeTestResult r) => store.SaveAnswers(r.SmokeSchoolTestID, r, "Plume", "White"));
        api.MapPost("/smokeschool/savewhitetestresult", (SmokeSchoolTestResult r) => store.SaveAnswers(r.SmokeSchoolTestID, r, "WhitePlume", "White"));
        api.MapPost("/smokeschool/saveblacktestresult", (SmokeSchoolTestResult r) => store.SaveAnswers(r.SmokeSchoolTestID, r, "BlackPlume", "Black"));
        api.MapPost("/smokeschool/saveblackkeys", (PostBlackKey p) => store.SaveKey(p.testkey?.SmokeSchoolTestKeyID, p.testkey, "Black", true));
        api.MapPost("/smokeschool/savewhitekeys", (PostWhiteKey p) => store.SaveKey(p.testkey?.SmokeSchoolTestKeyID, p.testkey, "White", true));
        api.MapPost("/smokeschool/saveblacktestkeys", (BlackSmokeTestKey k) => store.SaveKey(k.SmokeSchoolTestKeyID, k, "Black", false));
        api.MapPost("/smokeschool/savewhitetestkeys", (WhiteSmokeTestKey k) => store.SaveKey(k.SmokeSchoolTestKeyID, k, "White", false));
        api.MapGet("/smokeschool/getallanswers", (int courseID, int testno) => store.GetAllAnswers(courseID, testno));
        api.MapGet("/smokeschool/getresultlist", (int courseID, int testno) => store.GetResultList(courseID, testno));
        api.MapGet("/smokeschool/getpracticeresult", (int courseID, int testno, int studentID) => store.GetPracticeResults(courseID, testno, studentID));
        api.MapGet("/smokeschool/getpracticekey", (int courseID, int testno) => store.GetPracticeKeys(courseID, testno));
        api.MapPost("/smokeschool/savepracticeresult", (PracticeResult r) => store.SavePracticeResult(r));
        api.MapPost("/smokeschool/savepracticekey", (PracticeKey k) => store.SavePracticeKey(k));
        api.MapGet("/smokeschool/getpracticeresultlist", (int courseID, int testno, int practiceno) => store.GetPracticeResultList(courseID, testno, practiceno));
        api.MapGet("/smokeschool/getcomment", (int ID) => store.GetComments(ID));
        api.MapPost("/smokeschool/savecomment", (CommentModel c) => store.SaveComment(c));
        api.MapPost("/smokeschool/updatecomment", (CommentModel c) => store.SaveComment(c));
        return app;
    }

    static async ValueTask<object> Serialized(EndpointFilterInvocationContext ctx, EndpointFilterDelegate next)
    {
        await Gate.WaitAsync();
        try { return await next(ctx); }
        finally { Gate.Release(); }
    }
}
