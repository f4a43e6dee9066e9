/*
 * Start page that binds a view model sharing its navigation stack, and on each appearance sends
 * first-launch users to the agreement screen or logged-out users to login, then clears practice
 * state held on App.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.ViewModels;

namespace SmokeSchoolTest
{
    public partial class MainPage : ContentPage
    {
        MainViewModel ViewModel
        {
            get; set;
        }

        public MainPage()
        {
            InitializeComponent();

            // Handing over this page's Navigation lets the view model push pages onto the same
            // stack.
            ViewModel = new MainViewModel(this.Navigation);
            BindingContext = ViewModel;            
        }

        protected override void OnAppearing()
        {
            ViewModel.IsBusy = false;

            if (App.IsInitialLaunch)
            {
                Xamarin.Forms.Application.Current.Properties["isFirstTime"] = false;
                var navPage = new NavigationPage(new AgreementPage());
                NavigationPage.SetHasBackButton(navPage, false);
                base.Navigation.PushAsync(navPage);

            }
            else if (!App.IsUserLoggedIn)
            {
                var navPage = new LoginPage();
                NavigationPage.SetHasBackButton(navPage, false);
                base.Navigation.PushAsync(navPage);
            }

            // This reset runs on every appearance, even after pushing another page, so returning
            // here starts with no practice selected.
            App.pageType = "";
            App._practiceResult = null;
            App._practiceno = null;
            if (App._instructorPracticeResultList != null)
            {
                App._instructorPracticeResultList.Clear();
            }

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {

            base.OnDisappearing();
        }
    }
}
