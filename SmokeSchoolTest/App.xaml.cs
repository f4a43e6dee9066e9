/*
 * Holds app-wide session state in static properties that pages read and write, and shows MainPage
 * inside a NavigationPage with its bar hidden. On start it launches App Center analytics and crash
 * reporting. The value in Settings.GeneralSettings decides whether this launch is flagged as the
 * initial one. ClearAll returns the login, test and practice state to its defaults, and the sleep
 * and resume handlers drive one shared stopwatch.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using SmokeSchoolTest.Helpers;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace SmokeSchoolTest
{
    public partial class App : Application
    {
        public static SmokeSchoolTestResult _SmokeSchoolTestResult { get; set; }
        public static SmokeSchoolTestKey _SmokeSchoolTestKey { get; set; }
        public static List<SmokeSchoolTestResult> _AllAnswers { get; set; }
        public static TestResultList _ResultList { get; set; }
        /// <summary>
        /// A single getter-only instance, created once and shared by every caller.
        /// </summary>
        public static APIService apiService { get; } = new APIService();

        public static bool IsUserLoggedIn { get; set; }
        public static AuthenticateResponseModel loginResponse { get; set; }
        public static string loginMessage { get; set; } = "";
        public static bool IsWhiteEvaluated { get; set; }
        public static bool IsBlackEvaluated { get; set; }
        public static List<PracticeResultView> _practiceResults { get; set; } = null;
        public static PracticeResultView _practiceResult { get; set; } = null;
        public static List<PracticeKey> _practiceKeys { get; set; } = null;
        public static PracticeKey _practiceKey { get; set; } = null;
        public static string pageType { get; set; } = "";
        public static List<InstructorPracticeResult> _instructorPracticeResultList { get; set; } = null;
        public static Person _PlumeDetail { get; set; } = null;
        public static string _CommentPlumeInfo { get; set; } = null;
        public static bool IsBlack { get; set; }
        public static bool IsWhite { get; set; }
        public static bool IsInstructor { get; set; } = false;
        public static bool IsStudent { get; set; } = false;
        public static bool IsSunglass { get; set; } = false;
        public static string _Comment { get; set; }
        public static List<OutlierComment> _CommentList { get; set; } = null;
        public static FailItem _CurrentChartItem { get; set; } = null;
        public static bool hasLoadLandingPage { get; set; } = false;
        public static WhiteSmokeTestKey whitekey { get; set; }
        public static BlackSmokeTestKey blackkey { get; set; }

        /// <summary>
        /// Shared by OnSleep and OnResume, which time how long the app spends asleep.
        /// </summary>
        public static Stopwatch stopWatch = new Stopwatch();
        public static bool IsInitialLaunch { get; set; } = false;

        public static bool IsExpired { get; set; } = false;

        public static string AuthMessage { get; set; }

        public static bool IsRunning { get; set; } = false;

        public static NetworkAccess _current { get; set; }
        public static IEnumerable<ConnectionProfile> _profile { get; set; }
        public static int? _practiceno { get; set; } = null;
        public string IsFirstTime
        {
            get => Settings.GeneralSettings;
            // An equal value returns early, so the setting is not rewritten and no change
            // notification is raised.
            set
            {
                if (Settings.GeneralSettings == value)
                    return;

                Settings.GeneralSettings = value;
                OnPropertyChanged();
            }
        }

        public App()
        {
            InitializeComponent();
            // Called after InitializeComponent and before MainPage is built.
            Xamarin.Forms.DataGrid.DataGridComponent.Init();
          
            // Only the exact string "yes" marks a first launch. Writing "no" through the setter
            // makes later launches take the else branch, as long as Settings keeps that value.
            if (IsFirstTime == "yes")
            {
                IsInitialLaunch = true;
                IsFirstTime = "no";
            }
            else
            {
                IsInitialLaunch = false;
            }

            MainPage = new NavigationPage(new MainPage());
            // The cast cannot fail because MainPage was set to a NavigationPage on the line above.
            // Only the root page's navigation bar is hidden.
            NavigationPage.SetHasNavigationBar(((NavigationPage)MainPage).RootPage, false);
            hasLoadLandingPage = false;
            
        }

        /// <summary>
        /// Leaves IsExpired, AuthMessage, IsInitialLaunch, _current, _profile and stopWatch
        /// unchanged. _Comment becomes an empty string rather than null.
        /// </summary>
        public static void ClearAll()
        {
            IsWhiteEvaluated = false;
            IsBlackEvaluated = false;
            IsUserLoggedIn = false;
            App.loginMessage = "";
            App.loginResponse = null;
            App._AllAnswers = null;
            App._ResultList = null;
            App._SmokeSchoolTestKey = null;
            App._SmokeSchoolTestResult = null;
            App._practiceKey = null;
            App._practiceKeys = null;
            App._practiceResult = null;
            App._practiceResults = null;
            App.pageType = "";
            App._instructorPracticeResultList = null;
            App._PlumeDetail = null;
            App._CommentPlumeInfo = null;
            App.IsBlack = false;
            App.IsWhite = false;
            App._Comment = "";
            App._CommentList = null;
            App._CurrentChartItem = null;
            App.hasLoadLandingPage = false;
            App.whitekey = null;
            App.blackkey = null;
            App.IsRunning = false;
            App._practiceno = null;
            App.IsStudent = false;
            App.IsInstructor = false;
            App.IsSunglass = false;
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            AppCenter.Start("ios={ios-app-secret};" + "android={android-app-secret}",
                  typeof(Analytics), typeof(Crashes));
            // Set only after App Center has been started. ClearAll sets it back to false.
            App.IsRunning = true;
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
            if (!stopWatch.IsRunning)
            {
                stopWatch.Start();
            }
            else
            {
                // Reached if the app sleeps again without OnResume stopping the watch. Reset both
                // stops the watch and zeroes it.
                stopWatch.Reset();
            }
        }

        protected override void OnResume()
        {
            // Handle when your app wakes
            stopWatch.Stop();
          }
    }
}
