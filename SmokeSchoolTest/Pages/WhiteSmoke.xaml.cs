/*
 * Shows a white-smoke plume page whose 25 plume slots are filled either from the student's stored
 * test result or from the instructor's answer key, depending on role flags held in static App
 * state. The constructor builds the view model, picks plot visibility by role, copies the matching
 * source's values into Plume1 through Plume25, and only then makes the view model the page's
 * binding context. OnAppearing and OnDisappearing bracket the time the page is on screen by
 * setting and clearing the shared App.IsWhite flag, and OnAppearing also resets the busy state
 * each time the page comes into view.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhiteSmoke : ContentPage
    {
        /// <summary>
        /// One view model instance serves the whole life of the page: it is created once in the
        /// constructor and reused on every appear and disappear, so state set on it carries over
        /// between visits.
        /// </summary>
        WhiteTestResultViewModel ViewModel;
        public WhiteSmoke()
        {
            InitializeComponent();
            // The page's own Navigation is passed in so the view model can navigate from this
            // page.
            ViewModel = new WhiteTestResultViewModel(Navigation);
            // Role decides whether the plot is shown: shown for a student, hidden for an
            // instructor. If both flags are true, the student branch wins because it is tested
            // first. If neither is true, IsPlotVisible keeps whatever value the view model starts
            // with.
            if (App.IsStudent)
            {
                ViewModel.IsPlotVisible = true;
            }
            else if (App.IsInstructor)
            {
                ViewModel.IsPlotVisible = false;
            }

            // Plume values come from the student's saved result only when one exists; otherwise
            // the instructor's key is tried. With no matching source, the plume properties and
            // IsVisible keep the view model's own starting values.
            if (App.IsStudent && App._SmokeSchoolTestResult != null)
            {
                // IsVisible is turned off whenever existing data is loaded, in either branch.
                ViewModel.IsVisible = false;
                // Each line copies WhitePlumeN into PlumeN for N from 1 to 25, and a null source
                // value stays null; for example, WhitePlume7 lands in Plume7.
                ViewModel.Plume1 = App._SmokeSchoolTestResult.WhitePlume1 == null ? null : App._SmokeSchoolTestResult.WhitePlume1;
                ViewModel.Plume2 = App._SmokeSchoolTestResult.WhitePlume2 == null ? null : App._SmokeSchoolTestResult.WhitePlume2;
                ViewModel.Plume3 = App._SmokeSchoolTestResult.WhitePlume3 == null ? null : App._SmokeSchoolTestResult.WhitePlume3;
                ViewModel.Plume4 = App._SmokeSchoolTestResult.WhitePlume4 == null ? null : App._SmokeSchoolTestResult.WhitePlume4;
                ViewModel.Plume5 = App._SmokeSchoolTestResult.WhitePlume5 == null ? null : App._SmokeSchoolTestResult.WhitePlume5;
                ViewModel.Plume6 = App._SmokeSchoolTestResult.WhitePlume6 == null ? null : App._SmokeSchoolTestResult.WhitePlume6;
                ViewModel.Plume7 = App._SmokeSchoolTestResult.WhitePlume7 == null ? null : App._SmokeSchoolTestResult.WhitePlume7;
                ViewModel.Plume8 = App._SmokeSchoolTestResult.WhitePlume8 == null ? null : App._SmokeSchoolTestResult.WhitePlume8;
                ViewModel.Plume9 = App._SmokeSchoolTestResult.WhitePlume9 == null ? null : App._SmokeSchoolTestResult.WhitePlume9;
                ViewModel.Plume10 = App._SmokeSchoolTestResult.WhitePlume10 == null ? null : App._SmokeSchoolTestResult.WhitePlume10;
                ViewModel.Plume11 = App._SmokeSchoolTestResult.WhitePlume11 == null ? null : App._SmokeSchoolTestResult.WhitePlume11;
                ViewModel.Plume12 = App._SmokeSchoolTestResult.WhitePlume12 == null ? null : App._SmokeSchoolTestResult.WhitePlume12;
                ViewModel.Plume13 = App._SmokeSchoolTestResult.WhitePlume13 == null ? null : App._SmokeSchoolTestResult.WhitePlume13;
                ViewModel.Plume14 = App._SmokeSchoolTestResult.WhitePlume14 == null ? null : App._SmokeSchoolTestResult.WhitePlume14;
                ViewModel.Plume15 = App._SmokeSchoolTestResult.WhitePlume15 == null ? null : App._SmokeSchoolTestResult.WhitePlume15;
                ViewModel.Plume16 = App._SmokeSchoolTestResult.WhitePlume16 == null ? null : App._SmokeSchoolTestResult.WhitePlume16;
                ViewModel.Plume17 = App._SmokeSchoolTestResult.WhitePlume17 == null ? null : App._SmokeSchoolTestResult.WhitePlume17;
                ViewModel.Plume18 = App._SmokeSchoolTestResult.WhitePlume18 == null ? null : App._SmokeSchoolTestResult.WhitePlume18;
                ViewModel.Plume19 = App._SmokeSchoolTestResult.WhitePlume19 == null ? null : App._SmokeSchoolTestResult.WhitePlume19;
                ViewModel.Plume20 = App._SmokeSchoolTestResult.WhitePlume20 == null ? null : App._SmokeSchoolTestResult.WhitePlume20;
                ViewModel.Plume21 = App._SmokeSchoolTestResult.WhitePlume21 == null ? null : App._SmokeSchoolTestResult.WhitePlume21;
                ViewModel.Plume22 = App._SmokeSchoolTestResult.WhitePlume22 == null ? null : App._SmokeSchoolTestResult.WhitePlume22;
                ViewModel.Plume23 = App._SmokeSchoolTestResult.WhitePlume23 == null ? null : App._SmokeSchoolTestResult.WhitePlume23;
                ViewModel.Plume24 = App._SmokeSchoolTestResult.WhitePlume24 == null ? null : App._SmokeSchoolTestResult.WhitePlume24;
                ViewModel.Plume25 = App._SmokeSchoolTestResult.WhitePlume25 == null ? null : App._SmokeSchoolTestResult.WhitePlume25;

            }
            else if (App.IsInstructor && App._SmokeSchoolTestKey != null)
            {
                // This follows the same 1-to-25 copy as the student branch, but reads the key's
                // WPlumeN fields instead of WhitePlumeN.
                ViewModel.IsVisible= false;
                ViewModel.Plume1 = App._SmokeSchoolTestKey.WPlume1 == null ? null : App._SmokeSchoolTestKey.WPlume1;
                ViewModel.Plume2 = App._SmokeSchoolTestKey.WPlume2 == null ? null : App._SmokeSchoolTestKey.WPlume2;
                ViewModel.Plume3 = App._SmokeSchoolTestKey.WPlume3 == null ? null : App._SmokeSchoolTestKey.WPlume3;
                ViewModel.Plume4 = App._SmokeSchoolTestKey.WPlume4 == null ? null : App._SmokeSchoolTestKey.WPlume4;
                ViewModel.Plume5 = App._SmokeSchoolTestKey.WPlume5 == null ? null : App._SmokeSchoolTestKey.WPlume5;
                ViewModel.Plume6 = App._SmokeSchoolTestKey.WPlume6 == null ? null : App._SmokeSchoolTestKey.WPlume6;
                ViewModel.Plume7 = App._SmokeSchoolTestKey.WPlume7 == null ? null : App._SmokeSchoolTestKey.WPlume7;
                ViewModel.Plume8 = App._SmokeSchoolTestKey.WPlume8 == null ? null : App._SmokeSchoolTestKey.WPlume8;
                ViewModel.Plume9 = App._SmokeSchoolTestKey.WPlume9 == null ? null : App._SmokeSchoolTestKey.WPlume9;
                ViewModel.Plume10 = App._SmokeSchoolTestKey.WPlume10 == null ? null : App._SmokeSchoolTestKey.WPlume10;
                ViewModel.Plume11 = App._SmokeSchoolTestKey.WPlume11 == null ? null : App._SmokeSchoolTestKey.WPlume11;
                ViewModel.Plume12 = App._SmokeSchoolTestKey.WPlume12 == null ? null : App._SmokeSchoolTestKey.WPlume12;
                ViewModel.Plume13 = App._SmokeSchoolTestKey.WPlume13 == null ? null : App._SmokeSchoolTestKey.WPlume13;
                ViewModel.Plume14 = App._SmokeSchoolTestKey.WPlume14 == null ? null : App._SmokeSchoolTestKey.WPlume14;
                ViewModel.Plume15 = App._SmokeSchoolTestKey.WPlume15 == null ? null : App._SmokeSchoolTestKey.WPlume15;
                ViewModel.Plume16 = App._SmokeSchoolTestKey.WPlume16 == null ? null : App._SmokeSchoolTestKey.WPlume16;
                ViewModel.Plume16 = App._SmokeSchoolTestKey.WPlume16 == null ? null : App._SmokeSchoolTestKey.WPlume16;
                ViewModel.Plume17 = App._SmokeSchoolTestKey.WPlume17 == null ? null : App._SmokeSchoolTestKey.WPlume17;
                ViewModel.Plume18 = App._SmokeSchoolTestKey.WPlume18 == null ? null : App._SmokeSchoolTestKey.WPlume18;
                ViewModel.Plume19 = App._SmokeSchoolTestKey.WPlume19 == null ? null : App._SmokeSchoolTestKey.WPlume19;
                ViewModel.Plume20 = App._SmokeSchoolTestKey.WPlume20 == null ? null : App._SmokeSchoolTestKey.WPlume20;
                ViewModel.Plume21 = App._SmokeSchoolTestKey.WPlume21 == null ? null : App._SmokeSchoolTestKey.WPlume21;
                ViewModel.Plume22 = App._SmokeSchoolTestKey.WPlume22 == null ? null : App._SmokeSchoolTestKey.WPlume22;
                ViewModel.Plume23 = App._SmokeSchoolTestKey.WPlume23 == null ? null : App._SmokeSchoolTestKey.WPlume23;
                ViewModel.Plume24 = App._SmokeSchoolTestKey.WPlume24 == null ? null : App._SmokeSchoolTestKey.WPlume24;
                ViewModel.Plume25 = App._SmokeSchoolTestKey.WPlume25 == null ? null : App._SmokeSchoolTestKey.WPlume25;
            }
            // The binding context is attached last, so bindings first see the view model after
            // role and plume values are already set.
            BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            // IsBusy is reset on every appearance, so the page never shows as busy on return even
            // if IsBusy was left true earlier.
            ViewModel.IsBusy = false;
            // This page sets the static App.IsWhite flag while it is on screen, and OnDisappearing
            // clears it again.
            App.IsWhite = true;
            base.OnAppearing();
        }
        protected override void OnDisappearing()
        {
            // The flag is cleared on leaving so it doesn't stay set after this page is hidden or
            // navigated away from.
            App.IsWhite = false;
            base.OnDisappearing();
        }
    }
}
