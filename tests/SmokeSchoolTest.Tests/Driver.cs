using System.Net;
using SmokeSchoolDevice;
using SmokeSchoolTest;
using SmokeSchoolTest.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh launch of the app on the text phone, against the web service replacement started on a
/// free loopback port. Each launch starts from the seed, with no earlier session's state.
/// </summary>
public sealed class Driver : IDisposable
{
    public static readonly string Outbox = Path.GetTempFileName();
    static readonly string Url = StartServer();
    static readonly HttpClient Client = APIService.httpClient;
    public readonly string DataDir;
    public Phone Phone { get; private set; }

    static string StartServer()
    {
        var server = SmokeSchoolServer.Start("http://127.0.0.1:0");
        var url = server.Urls.First() + "/SmokeSchoolWebAPI/api";
        Environment.SetEnvironmentVariable("SMOKESCHOOL_API_URL", url);
        Environment.SetEnvironmentVariable("SMOKESCHOOL_OUTBOX", Outbox);
        return url;
    }

    public Driver(bool agreed = true, string dataDir = null)
    {
        _ = Url;
        SmokeSchoolServer.Reset();
        DataDir = dataDir ?? Directory.CreateTempSubdirectory("phone").FullName;
        Launch();
        if (agreed)
            Tap("I Agree");
    }

    /// <summary>Starts the app again on the same phone, as after the process was ended.</summary>
    public void Launch()
    {
        Phone?.Dispose();
        APIService.httpClient = Client;
        App.ClearAll();
        App.IsExpired = false;
        App.AuthMessage = null;
        App.stopWatch.Reset();
        Environment.SetEnvironmentVariable("DEVICE_DATA_DIR", DataDir);
        Phone = new Phone();
        Phone.Start();
    }

    /// <summary>Until the next launch, the app's requests to the endpoint (the end of their path) get a server error.</summary>
    public void Fail(string endpoint) => APIService.httpClient = new HttpClient(new Outage(endpoint)) { Timeout = Client.Timeout };

    /// <summary>Whether the app's root navigation shows its bar over the main page.</summary>
    public bool MainPageShowsNavigationBar =>
        Xamarin.Forms.NavigationPage.GetHasNavigationBar(((Xamarin.Forms.NavigationPage)App.Current.MainPage).RootPage);

    public string Screen => Phone.Screen;
    public string Alert => Phone.Alert;

    /// <summary>The number of the enabled item that shows the text, once it shows (the app may still be loading).</summary>
    public int Find(string text)
    {
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
        {
            var line = Screen.Split('\n').FirstOrDefault(l => l.StartsWith('[') && l.Contains(text) && !l.EndsWith("(disabled)"));
            if (line != null)
                return int.Parse(line[1..line.IndexOf(']')]);
        }
        Assert.Fail($"no \"{text}\" on the screen:\n{Screen}");
        return 0;
    }

    public void Tap(string button) => Phone.Do($"tap {Find($"<{button}>")}");
    public void Type(string placeholder, string text) => Phone.Do($"type {Find($"({placeholder})")} {text}");
    public void Answer(string option) => Phone.Do(option);

    /// <summary>Answers the alert that must be shown, and gives its text.</summary>
    public string Dismiss(string option = "OK")
    {
        var alert = Alert;
        Assert.True(alert != null, $"no alert; the screen:\n{Screen}");
        Answer(option);
        return alert;
    }

    public void LogIn(string user, string password, string code = "4711")
    {
        Type("Username", user);
        Type("Authorization Code", code);
        Type("Password", password);
    }

    /// <summary>Sets Plume1..25 of an answer or key row to the given values.</summary>
    public static T Plumes<T>(T row, Func<int, int?> value)
    {
        for (int i = 1; i <= 25; i++)
            typeof(T).GetProperty($"Plume{i}").SetValue(row, value(i));
        return row;
    }

    public void Dispose()
    {
        Phone?.Dispose();
        APIService.httpClient = Client;
    }

    sealed class Outage(string endpoint) : DelegatingHandler(new HttpClientHandler())
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token) =>
            request.RequestUri.AbsolutePath.EndsWith(endpoint) ? Task.FromResult(new HttpResponseMessage(HttpStatusCode.InternalServerError))
                : base.SendAsync(request, token);
    }
}
