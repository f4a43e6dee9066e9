using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest
{
	public partial class App : Application
	{
        /// <summary>
        /// Set only by RestoreLastContext, so it reads true once the shell was reached through a
        /// restore.
        /// </summary>
        public static bool UserRestored { get; set; }
        public static SmokeSchoolTestResult _SmokeSchoolTestResult { get; set; }

        public App()
        {
            InitializeComponent();
            DependencyService.Register<MockDataStore>();

            // The app always starts on InitializationPage; the shell replaces it only when
            // RestoreLastContext runs.
            MainPage = new InitializationPage();
        }

        public void RestoreLastContext()
        {
            UserRestored = true;
            MainPage = new AppShell();
        }

        protected override void OnStart()
        {
           
        }

        protected override void OnSleep()
        {
           
        }

        protected override void OnResume()
        {
           
        }
	}
}
