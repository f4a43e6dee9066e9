// Device stand-in: plays an Android phone (RuntimePlatform Android, phone idiom) for the app, as text.
// It sets up Xamarin.Forms with its own platform services, runs the real SmokeSchoolTest.App on one
// UI thread, shows the visible page as numbered lines and takes a person's commands. No renderer.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using DevExpress.XamarinForms.Charts;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using DataGrid = Xamarin.Forms.DataGrid.DataGrid;

namespace SmokeSchoolDevice;

public class Phone : IDisposable
{
    public const string Help = "tap N | type N text | pick N item | check N | row N | back | wait MS | sleep | resume | show | quit";

    static bool formsReady;
    readonly Action<string> print;
    readonly Queue<(string Text, Func<string, bool> Answer)> dialogs = new();
    readonly HashSet<NavigationPage> hooked = new();
    readonly List<object> items = new();
    UiLoop ui;
    Application app;
    List<Page> shown = new();
    StringBuilder sb;
    string lastOutput;
    bool printAll = true, syncing;
    volatile bool spinning;

    public Phone(Action<string> print = null) => this.print = print ?? (_ => { });

    /// <summary>Folder of what the phone keeps between starts (settings, Application.Properties).</summary>
    public static string DataDir => Environment.GetEnvironmentVariable("DEVICE_DATA_DIR") ?? "device-data";

    /// <summary>Starts the app as a launch does: the app is created, then OnStart.</summary>
    public void Start()
    {
        Background.Watch();
        ui = new UiLoop();
        new Thread(() => { SynchronizationContext.SetSynchronizationContext(ui); ui.Run(OnIdle, Sync); }) { IsBackground = true, Name = "ui" }.Start();
        Invoke(() =>
        {
            Device.PlatformServices = new HeadlessPlatform(ui);
            if (!formsReady)
            {
                Device.Info = new HeadlessDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
                DependencyService.Register<IDeserializer, PropertyStore>();
                formsReady = true;
            }
            // Android shows alerts and action sheets as native dialogs. Here each one waits in a
            // queue as text instead. A typed answer that matches one of its buttons, ignoring
            // case, sets its result and the dialog is then taken off the queue; any other answer
            // leaves it waiting.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, a) =>
            {
                UiThreadOnly();
                dialogs.Enqueue(($"*** ALERT \"{a.Title}\": {a.Message}\n    answer: {(a.Accept != null ? $"[{a.Accept}] " : "")}[{a.Cancel}]",
                    s => Is(s, a.Accept) ? a.Result.TrySetResult(true) : Is(s, a.Cancel) && a.Result.TrySetResult(false)));
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, a) =>
            {
                UiThreadOnly();
                var options = new[] { a.Destruction }.Concat(a.Buttons ?? []).Append(a.Cancel).Where(o => o != null).ToList();
                dialogs.Enqueue(($"*** ACTION SHEET \"{a.Title}\"\n    answer: {string.Join(" ", options.Select(o => $"[{o}]"))}",
                    s => options.FirstOrDefault(o => Is(s, o)) is { } o && a.Result.TrySetResult(o)));
            });
            app = new SmokeSchoolTest.App();
            app.ModalPushed += (_, _) => Sync();
            app.ModalPopped += (_, _) => Sync();
            app.SendStart();
        });
        WaitIdle();
    }

    /// <summary>Runs one command as a person types it (an answer while a dialog is shown), then waits until the app is idle.</summary>
    public void Do(string line)
    {
        ui.Post(_ => { printAll = true; Handle(line ?? "quit"); }, null);
        WaitIdle();
    }

    /// <summary>The visible page as numbered lines, or the dialog that waits for an answer.</summary>
    public string Screen => Invoke(() => dialogs.Count > 0 ? dialogs.Peek().Text : Render());

    /// <summary>The text of the dialog waiting for an answer, or null.</summary>
    public string Alert => Invoke(() => dialogs.Count > 0 ? dialogs.Peek().Text : null);

    public void Dispose()
    {
        if (ui == null)
            return;
        Invoke(() => MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName));
        Invoke(() => MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName));
        ui.Stop();
        ui = null;
    }

    /// <summary>Waits until the UI thread has no work and either a dialog waits for an answer, or no work it started runs elsewhere and no busy indicator turns.</summary>
    public void WaitIdle(int timeoutMs = 20000)
    {
        var watch = Stopwatch.StartNew();
        for (int quiet = 0; quiet < 4 && watch.ElapsedMilliseconds < timeoutMs; Thread.Sleep(25))
            quiet = ui.IsIdle && (dialogs.Count > 0 || !Background.Busy && !spinning) ? quiet + 1 : 0;
    }

    T Invoke<T>(Func<T> func)
    {
        var done = new TaskCompletionSource<T>();
        ui.Post(_ => { try { done.SetResult(func()); } catch (Exception e) { done.SetException(e); } }, null);
        return done.Task.Result;
    }

    void Invoke(Action action) => Invoke(() => { action(); return 0; });

    // As on Android, a dialog can only be made on the UI thread: elsewhere the request throws.
    void UiThreadOnly()
    {
        if (Environment.CurrentManagedThreadId != ui.ThreadId)
            throw new InvalidOperationException("a dialog was requested off the UI thread");
    }

    static bool Is(string a, string b) => b != null && a.Equals(b, StringComparison.OrdinalIgnoreCase);

    // What a renderer does: the visible page chain gets IsPlatformEnabled and Appearing, the rest Disappearing.
    void Sync()
    {
        if (syncing || app == null)
            return;
        syncing = true;
        try
        {
            var chain = new List<Page>();
            for (Page p = app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage; p != null; p = (p as IPageContainer<Page>)?.CurrentPage)
                chain.Add(p);
            foreach (var p in Enumerable.Reverse(shown).Except(chain).ToList())
                p.SendDisappearing();
            foreach (var p in chain.Except(shown))
            {
                p.IsPlatformEnabled = true;
                p.SendAppearing();
                if (p is NavigationPage n && hooked.Add(n))
                {
                    n.Pushed += (_, _) => Sync();
                    n.Popped += (_, _) => Sync();
                    n.PoppedToRoot += (_, _) => Sync();
                }
            }
            shown = chain;
        }
        finally
        {
            syncing = false;
        }
    }

    void OnIdle()
    {
        if (app == null)
            return;
        Sync();
        var page = Render();
        spinning = dialogs.Count == 0 && page.Contains("    (busy)\n");
        var text = dialogs.Count > 0 ? dialogs.Peek().Text + "\n" : page;
        if (text == lastOutput && !printAll)
            return;
        var (now, before) = (text.Split('\n'), lastOutput?.Split('\n') ?? []);
        print(printAll || now.Length != before.Length ? text : string.Concat(now.Where((l, i) => l != before[i]).Select(l => $"~ {l}\n")));
        (lastOutput, printAll) = (text, false);
    }

    void Handle(string line)
    {
        if (dialogs.Count > 0)
        {
            if (dialogs.Peek().Answer(line.Trim()))
                dialogs.Dequeue();
            else
                print("?? answer with one of the options\n");
            return;
        }
        var w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        var cmd = w.ElementAtOrDefault(0) ?? "show";
        int.TryParse(w.ElementAtOrDefault(1), out int n);
        var arg = w.ElementAtOrDefault(2) ?? "";
        var el = n >= 1 && n <= items.Count ? items[n - 1] : null;
        switch (cmd, el)
        {
            case ("tap", Button b):
                if (b.IsEnabled)
                    ((IButtonController)b).SendClicked();
                else
                    print("(button is disabled)\n");
                break;
            case ("tap" or "row", Cell c):
                var list = (ListView)c.Parent;
                list.NotifyRowTapped(list.TemplatedItems.IndexOf(c), c);
                break;
            case ("tap" or "check", CheckBox c) when c.IsEnabled && ((VisualElement)c.Parent).IsEnabled:
                c.IsChecked = !c.IsChecked;
                break;
            case ("type", InputView v) when v.IsEnabled && !v.IsReadOnly:
                v.Text = arg;
                (v as Entry)?.SendCompleted();
                break;
            case ("pick", Picker p) when p.Items.ToList().FindIndex(x => Is(arg, x)) is var i and >= 0:
                p.SelectedIndex = i;
                break;
            case ("back", _):
                var modal = app.MainPage.Navigation.ModalStack.LastOrDefault();
                if (modal != null)
                {
                    if (!modal.SendBackButtonPressed())
                        _ = app.MainPage.Navigation.PopModalAsync();
                }
                else if (!app.MainPage.SendBackButtonPressed())
                    print("(at root: a device would now put the app in the background)\n");
                break;
            case ("wait", _):
                ui.Advance(TimeSpan.FromMilliseconds(n));
                break;
            case ("sleep", _):
                app.SendSleep();
                break;
            case ("resume", _):
                app.SendResume();
                break;
            case ("quit", _):
                app.SendSleep();
                break;
            case ("show", _):
                break;
            default:
                print($"?? {Help}\n");
                break;
        }
    }

    string Render()
    {
        items.Clear();
        sb = new StringBuilder();
        var page = shown.LastOrDefault() ?? app.MainPage;
        bool canGoBack = page.Navigation.ModalStack.Count > 0 || page.Navigation.NavigationStack.Count > 1
            || shown.OfType<NavigationPage>().Any(p => p.Navigation.NavigationStack.Count > 1);
        sb.AppendLine($"==== {page.Title} ====" + (canGoBack ? "   (back)" : ""));
        Walk(page, false);
        return sb.ToString();
    }

    void Add(object o, string text)
    {
        items.Add(o);
        sb.AppendLine($"[{items.Count}] {text}");
    }

    static string ColorName(Color c) => c.IsDefault ? null
        : typeof(Color).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.FieldType == typeof(Color) && (Color)f.GetValue(null) == c)?.Name ?? c.ToHex();

    static string Disabled(VisualElement v) => v.IsEnabled && (v.Parent as VisualElement)?.IsEnabled != false ? "" : " (disabled)";

    // The texts of a row's labels; a label whose colour differs from most of the row's shows it.
    static string RowText(IEnumerable<Label> labels)
    {
        var list = labels.Where(l => l.IsVisible && !string.IsNullOrEmpty(l.Text)).ToList();
        var usual = list.GroupBy(l => l.TextColor).OrderByDescending(g => g.Count()).FirstOrDefault()?.Key;
        return string.Join(" | ", list.Select(l => l.Text + (list.Count > 1 && l.TextColor != usual && ColorName(l.TextColor) is { } c ? $" [{c}]" : "")));
    }

    void Walk(Element e, bool inRow)
    {
        if (e is VisualElement { IsVisible: false })
            return;
        switch (e)
        {
            case DataGrid g:
                WalkGrid(g);
                return;
            case ChartView c:
                WalkChart(c);
                return;
            case ActivityIndicator { IsRunning: true }:
                sb.AppendLine("    (busy)");
                break;
            case Label l when !inRow && !string.IsNullOrEmpty(l.Text ?? l.FormattedText?.ToString()):
                sb.AppendLine($"    label  \"{l.Text ?? l.FormattedText?.ToString()}\"" + (ColorName(l.TextColor) is { } color ? $" [{color}]" : ""));
                break;
            case InputView v:
                Add(v, $"entry  [{(v is Entry { IsPassword: true } ? new string('*', v.Text?.Length ?? 0) : v.Text)}]"
                    + (v is Entry { Placeholder: { } ph } ? $" ({ph})" : "") + (v.IsReadOnly ? " (disabled)" : Disabled(v)));
                break;
            case Button b:
                Add(b, $"button <{b.Text}>" + Disabled(b));
                break;
            case Picker p:
                Add(p, $"picker {p.Title}: {(p.SelectedIndex >= 0 ? p.Items[p.SelectedIndex] : "-")}  ({string.Join("|", p.Items)})" + Disabled(p));
                break;
            case CheckBox c:
                Add(c, $"check  [{(c.IsChecked ? "x" : " ")}]" + Disabled(c));
                break;
            case Image i:
                sb.AppendLine($"    image  {(i.Source as FileImageSource)?.File ?? i.Source?.ToString()}");
                break;
            case ListView lv:
                for (int r = 0; r < lv.TemplatedItems.Count; r++)
                {
                    var cell = lv.TemplatedItems[r];
                    var text = cell is ViewCell v ? RowText(new[] { v.View }.Concat(((IElementController)v.View).Descendants()).OfType<Label>())
                        : cell is TextCell t ? t.Text : cell.BindingContext?.ToString();
                    Add(cell, "row    " + text);
                    if (cell is ViewCell vc)
                        Walk(vc.View, true);
                }
                return;
        }
        foreach (var child in e.LogicalChildren)
            Walk(child, inRow);
    }

    void WalkGrid(DataGrid g)
    {
        var rows = ((Layout<View>)g.Content)?.Children.OfType<Grid>().ToList() ?? new List<Grid>();
        for (int r = 0; r < rows.Count; r++)
        {
            var kind = r == 0 && g.HeaderHeight > 0 ? "header" : "row   ";
            var color = r == 0 && g.HeaderHeight > 0 ? null : ColorName(rows[r].BackgroundColor);
            sb.AppendLine($"    {kind} {RowText(rows[r].Children.SelectMany(c => new[] { c }.Concat(((IElementController)c).Descendants())).OfType<Label>())}" + (color != null ? $"  ({color})" : ""));
            foreach (var child in rows[r].Children.Where(c => c is not Label))
                Walk(child, true);
        }
    }

    void WalkChart(ChartView c)
    {
        sb.AppendLine($"    chart  x: \"{c.AxisX?.Title?.Text}\"" + (c.AxisX is NumericAxisX { Range: { } range } ? $" range {range.Min}..{range.Max}" : "")
            + $"   y: \"{c.AxisY?.Title?.Text}\"");
        foreach (var line in (c.AxisX as NumericAxisX)?.ConstantLines ?? [])
            sb.AppendLine($"    constant line \"{line.Title?.Text ?? line.LegendText}\" at {line.AxisValue}");
        foreach (var data in c.Series.OfType<BarSeries>().Select(s => s.Data).Where(d => d != null))
            for (int i = 0; i < data.GetDataCount(); i++)
                sb.AppendLine($"    bar    {data.GetArgument(i)}: {data.GetValue(DevExpress.XamarinForms.Charts.ValueType.Value, i)}");
    }
}

/// <summary>The phone's UI thread: a queue of work, and the timers on the phone's clock.</summary>
class UiLoop : SynchronizationContext
{
    readonly BlockingCollection<Action> queue = new();
    readonly List<(TimeSpan Due, TimeSpan Interval, Func<bool> Callback)> timers = new();
    readonly Stopwatch clock = Stopwatch.StartNew();
    TimeSpan offset;
    int pending;
    volatile bool stopped;
    public int ThreadId { get; private set; }

    public bool IsIdle => Volatile.Read(ref pending) == 0;
    TimeSpan Now => clock.Elapsed + offset;

    public override void Post(SendOrPostCallback d, object state)
    {
        Interlocked.Increment(ref pending);
        queue.Add(() => d(state));
    }

    public void StartTimer(TimeSpan interval, Func<bool> callback)
    {
        lock (timers)
            timers.Add((Now + interval, interval, callback));
    }

    /// <summary>Lets time pass on the phone's clock at once; the timers that come due fire.</summary>
    public void Advance(TimeSpan time)
    {
        offset += time;
        FireDueTimers();
    }

    void FireDueTimers()
    {
        lock (timers)
            foreach (var t in timers.Where(t => t.Due <= Now).OrderBy(t => t.Due).ToList())
            {
                timers.Remove(t);
                Post(_ =>
                {
                    if (t.Callback())
                        StartTimer(t.Interval, t.Callback);
                }, null);
            }
    }

    public void Stop() => Post(_ => stopped = true, null);

    public void Run(Action onIdle, Action afterEach)
    {
        Background.UiThread = ThreadId = Environment.CurrentManagedThreadId;
        while (!stopped)
        {
            try
            {
                FireDueTimers();
                if (queue.Count == 0)
                {
                    Interlocked.Increment(ref pending);
                    try { onIdle(); } finally { Interlocked.Decrement(ref pending); }
                }
                if (!queue.TryTake(out var work, 200))
                    continue;
                try { work(); afterEach(); } finally { Interlocked.Decrement(ref pending); }
            }
            catch (Exception e)
            {
                // On Android an unhandled exception on the UI thread ends the app. Here the loop
                // prints it and takes the next work item, so the app goes on in whatever state the
                // failed work left.
                Console.WriteLine($"!! unhandled exception (a device would crash): {e}");
            }
        }
    }
}

/// <summary>
/// Counts the work the app has running off the UI thread: the tasks that the UI thread started
/// (Task.Run) until they end, and the web requests that are open, from the runtime's own events.
/// A request's answer is still read for a moment after it ends.
/// </summary>
class Background : EventListener
{
    static readonly Background Instance = new();
    static readonly ConcurrentDictionary<int, byte> tasks = new();
    static int requests;
    static long lastAnswer;
    public static int UiThread;

    public static bool Busy => Volatile.Read(ref requests) > 0 || !tasks.IsEmpty
        || Stopwatch.GetElapsedTime(Interlocked.Read(ref lastAnswer)).TotalMilliseconds < 250;

    public static void Watch() { }

    protected override void OnEventSourceCreated(EventSource source)
    {
        if (source.Name == "System.Threading.Tasks.TplEventSource")
            EnableEvents(source, EventLevel.Informational, (EventKeywords)(0x2 | 0x40));
    }

    protected override void OnEventWritten(EventWrittenEventArgs e)
    {
        if (e.EventName == "TaskScheduled" && Environment.CurrentManagedThreadId == UiThread)
            tasks.TryAdd((int)e.Payload[2], 0);
        else if (e.EventName == "TaskCompleted")
            tasks.TryRemove((int)e.Payload[2], out _);
    }

    static Background() => DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
    {
        if (listener.Name == "HttpHandlerDiagnosticListener")
            listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
            {
                if (e.Key.EndsWith("HttpRequestOut.Start"))
                    Interlocked.Increment(ref requests);
                else if (e.Key.EndsWith("HttpRequestOut.Stop"))
                {
                    Interlocked.Exchange(ref lastAnswer, Stopwatch.GetTimestamp());
                    Interlocked.Decrement(ref requests);
                }
            }));
    }));

    class Observer<T>(Action<T> next) : IObserver<T>
    {
        public void OnNext(T value) => next(value);
        public void OnError(Exception error) { }
        public void OnCompleted() { }
    }
}

class HeadlessPlatform(UiLoop ui) : IPlatformServices
{
    public bool IsInvokeRequired => Environment.CurrentManagedThreadId != ui.ThreadId;
    public void BeginInvokeOnMainThread(Action action) => ui.Post(_ => action(), null);
    public void StartTimer(TimeSpan interval, Func<bool> callback) => ui.StartTimer(interval, callback);
    public string RuntimePlatform => Device.Android;
    /// <summary>
    /// Always light, where Android's platform services report the device's current light or dark
    /// setting.
    /// </summary>
    public OSAppTheme RequestedTheme => OSAppTheme.Light;
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch   // Android's values
    {
        NamedSize.Micro => 10, NamedSize.Small or NamedSize.Caption => 12, NamedSize.Large => 18,
        NamedSize.Body or NamedSize.Subtitle => 16, NamedSize.Title => 24, _ => 14,
    };
    public Color GetNamedColor(string name) => Color.Default;
    public Ticker CreateTicker() => new NoTicker();
    public Assembly[] GetAssemblies() =>  // Xamarin.Forms.Xaml is not loaded yet when DependencyService first scans
        AppDomain.CurrentDomain.GetAssemblies().Append(typeof(Xamarin.Forms.Xaml.Extensions).Assembly).Distinct().ToArray();
    public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));
    public string GetMD5Hash(string input) => GetHash(input);
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken ct) => new HttpClient().GetStreamAsync(uri, ct);
    public IIsolatedStorageFile GetUserStoreForApplication() => new Storage();
    /// <summary>
    /// Only prints the address, where Android starts an activity to open it.
    /// </summary>
    public void OpenUriAction(Uri uri) => Console.WriteLine($"(open {uri})");
    public void QuitApplication() { }
    /// <summary>
    /// Every view measures 100 by 20, whatever its content and the width and height offered, where
    /// Android asks the view's native control for its size.
    /// </summary>
    public SizeRequest GetNativeSize(VisualElement view, double w, double h) => new(new Size(100, 20));
}

class NoTicker : Ticker   // animations jump to their end
{
    public override bool SystemEnabled => false;
    protected override void EnableTimer() { }
    protected override void DisableTimer() { }
}

class HeadlessDeviceInfo : Xamarin.Forms.Internals.DeviceInfo
{
    /// <summary>
    /// A fixed screen of 1080 by 1920 pixels at factor 3, which gives 360 by 640 units; Android
    /// reports the actual display's metrics.
    /// </summary>
    public override Size PixelScreenSize => new(1080, 1920);
    public override Size ScaledScreenSize => new(360, 640);
    public override double ScalingFactor => 3;
}

class SystemResources : ISystemResourcesProvider
{
    /// <summary>
    /// An empty dictionary, so the Device.Styles keys resolve to no style here, where Android's
    /// provider fills them with its own text styles.
    /// </summary>
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
}

class PropertyStore : IDeserializer   // Application.Properties, kept in the phone's data folder
{
    static string File_ => Path.Combine(Phone.DataDir, "PropertyStore.forms");
    static DataContractSerializer Serializer => new(typeof(Dictionary<string, object>));
    public Task<IDictionary<string, object>> DeserializePropertiesAsync()
    {
        if (!File.Exists(File_)) return Task.FromResult<IDictionary<string, object>>(null);
        using var f = File.OpenRead(File_);
        return Task.FromResult((IDictionary<string, object>)Serializer.ReadObject(f));
    }
    public Task SerializePropertiesAsync(IDictionary<string, object> properties)
    {
        Directory.CreateDirectory(Phone.DataDir);
        using var f = File.Create(File_);
        Serializer.WriteObject(f, new Dictionary<string, object>(properties));
        return Task.CompletedTask;
    }
}

class Storage : IIsolatedStorageFile   // UriImageSource's static ctor creates its image cache folder through this
{
    static string P(string path) => Path.Combine(Phone.DataDir, "IsolatedStorage", path);
    public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
    public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(P(path)));
    public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(P(path), mode, access));
    public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(P(path), mode, access, share));
    public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
    public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult<DateTimeOffset>(File.GetLastWriteTimeUtc(P(path)));
}
