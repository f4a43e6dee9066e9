using SmokeSchoolTest.PublicApi.Models;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using SmokeSchoolTest.PublicApi;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SmokeSchoolTest
{
    public partial class App
    {

        public App()
        {
            InitializeComponent();

            // Analytics and Crashes start before MainPage is built, so pages created afterwards
            // already have them running.
            AppCenter.Start("android={Your Android App secret here};" +
                  "uwp={Your UWP App secret here};" +
                  "ios={Your iOS App secret here}",
                  typeof(Analytics), typeof(Crashes));

            // Wrapping the first page in a NavigationPage gives pages a navigation stack to push
            // onto.
            MainPage = new NavigationPage(new Views.MainPage());
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
