/*
 * Shows 25 black plume readings and picks where they come from by the static role flags on App. A
 * student sees their own saved test result. An instructor sees the answer key. In both cases the
 * values are copied into a BlackTestResultViewModel, which then becomes the page's binding
 * context. App.IsBlack is set in OnAppearing and cleared in OnDisappearing, so it is true only
 * while this page is on screen.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlackSmoke : ContentPage
    {
        /// <summary>
        /// Created once per page instance in the constructor. The lifecycle overrides below reuse
        /// this same object, so its state lasts across repeated appearances of the page.
        /// </summary>
        private BlackTestResultViewModel ViewModel;
        public BlackSmoke()
        {
            InitializeComponent();
            // The view model receives this page's Navigation, so it must be built after the page
            // exists and before any of its properties are set.
            ViewModel = new BlackTestResultViewModel(Navigation);
            // Plot visibility depends only on role. The student check comes first, so a user with
            // both flags set gets the plot. If neither flag is set, IsPlotVisible keeps the view
            // model's own default.
            if (App.IsStudent)
            {
                ViewModel.IsPlotVisible = true;
            }

            else if (App.IsInstructor)
            {
                ViewModel.IsPlotVisible = false;
            }

            // Fills the plumes only when a saved result exists. A student with no result skips
            // this branch, leaves IsVisible and the plumes at their defaults, and falls through to
            // the instructor check below.
            if (App.IsStudent && App._SmokeSchoolTestResult != null)
            {
                ViewModel.IsVisible = false;
                // Both arms of each conditional give the same value, so every plume is copied as
                // it is. For example, a null BlackPlume1 leaves Plume1 null, and a stored
                // BlackPlume1 becomes Plume1 unchanged. Plumes 1 to 25 map one to one by index.
                ViewModel.Plume1 = App._SmokeSchoolTestResult.BlackPlume1 == null ? null : App._SmokeSchoolTestResult.BlackPlume1;
                ViewModel.Plume2 = App._SmokeSchoolTestResult.BlackPlume2 == null ? null : App._SmokeSchoolTestResult.BlackPlume2;
                ViewModel.Plume3 = App._SmokeSchoolTestResult.BlackPlume3 == null ? null : App._SmokeSchoolTestResult.BlackPlume3;
                ViewModel.Plume4 = App._SmokeSchoolTestResult.BlackPlume4 == null ? null : App._SmokeSchoolTestResult.BlackPlume4;
                ViewModel.Plume5 = App._SmokeSchoolTestResult.BlackPlume5 == null ? null : App._SmokeSchoolTestResult.BlackPlume5;
                ViewModel.Plume6 = App._SmokeSchoolTestResult.BlackPlume6 == null ? null : App._SmokeSchoolTestResult.BlackPlume6;
                ViewModel.Plume7 = App._SmokeSchoolTestResult.BlackPlume7 == null ? null : App._SmokeSchoolTestResult.BlackPlume7;
                ViewModel.Plume8 = App._SmokeSchoolTestResult.BlackPlume8 == null ? null : App._SmokeSchoolTestResult.BlackPlume8;
                ViewModel.Plume9 = App._SmokeSchoolTestResult.BlackPlume9 == null ? null : App._SmokeSchoolTestResult.BlackPlume9;
                ViewModel.Plume10 = App._SmokeSchoolTestResult.BlackPlume10 == null ? null : App._SmokeSchoolTestResult.BlackPlume10;
                ViewModel.Plume11 = App._SmokeSchoolTestResult.BlackPlume11 == null ? null : App._SmokeSchoolTestResult.BlackPlume11;
                ViewModel.Plume12 = App._SmokeSchoolTestResult.BlackPlume12 == null ? null : App._SmokeSchoolTestResult.BlackPlume12;
                ViewModel.Plume13 = App._SmokeSchoolTestResult.BlackPlume13 == null ? null : App._SmokeSchoolTestResult.BlackPlume13;
                ViewModel.Plume14 = App._SmokeSchoolTestResult.BlackPlume14 == null ? null : App._SmokeSchoolTestResult.BlackPlume14;
                ViewModel.Plume15 = App._SmokeSchoolTestResult.BlackPlume15 == null ? null : App._SmokeSchoolTestResult.BlackPlume15;
                ViewModel.Plume16 = App._SmokeSchoolTestResult.BlackPlume16 == null ? null : App._SmokeSchoolTestResult.BlackPlume16;
                ViewModel.Plume17 = App._SmokeSchoolTestResult.BlackPlume17 == null ? null : App._SmokeSchoolTestResult.BlackPlume17;
                ViewModel.Plume18 = App._SmokeSchoolTestResult.BlackPlume18 == null ? null : App._SmokeSchoolTestResult.BlackPlume18;
                ViewModel.Plume19 = App._SmokeSchoolTestResult.BlackPlume19 == null ? null : App._SmokeSchoolTestResult.BlackPlume19;
                ViewModel.Plume20 = App._SmokeSchoolTestResult.BlackPlume20 == null ? null : App._SmokeSchoolTestResult.BlackPlume20;
                ViewModel.Plume21 = App._SmokeSchoolTestResult.BlackPlume21 == null ? null : App._SmokeSchoolTestResult.BlackPlume21;
                ViewModel.Plume22 = App._SmokeSchoolTestResult.BlackPlume22 == null ? null : App._SmokeSchoolTestResult.BlackPlume22;
                ViewModel.Plume23 = App._SmokeSchoolTestResult.BlackPlume23 == null ? null : App._SmokeSchoolTestResult.BlackPlume23;
                ViewModel.Plume24 = App._SmokeSchoolTestResult.BlackPlume24 == null ? null : App._SmokeSchoolTestResult.BlackPlume24;
                ViewModel.Plume25 = App._SmokeSchoolTestResult.BlackPlume25 == null ? null : App._SmokeSchoolTestResult.BlackPlume25;
            }

            else if (App.IsInstructor && App._SmokeSchoolTestKey != null)
            {
                // Reached only when the student branch did not run and the user is an instructor
                // with a key loaded. BPlume1 to BPlume25 fill Plume1 to Plume25 by matching index,
                // and IsVisible is hidden just as it is for a student result.
                ViewModel.IsVisible = false;
                ViewModel.Plume1 = App._SmokeSchoolTestKey.BPlume1 == null ? null : App._SmokeSchoolTestKey.BPlume1;
                ViewModel.Plume2 = App._SmokeSchoolTestKey.BPlume2 == null ? null : App._SmokeSchoolTestKey.BPlume2;
                ViewModel.Plume3 = App._SmokeSchoolTestKey.BPlume3 == null ? null : App._SmokeSchoolTestKey.BPlume3;
                ViewModel.Plume4 = App._SmokeSchoolTestKey.BPlume4 == null ? null : App._SmokeSchoolTestKey.BPlume4;
                ViewModel.Plume5 = App._SmokeSchoolTestKey.BPlume5 == null ? null : App._SmokeSchoolTestKey.BPlume5;
                ViewModel.Plume6 = App._SmokeSchoolTestKey.BPlume6 == null ? null : App._SmokeSchoolTestKey.BPlume6;
                ViewModel.Plume7 = App._SmokeSchoolTestKey.BPlume7 == null ? null : App._SmokeSchoolTestKey.BPlume7;
                ViewModel.Plume8 = App._SmokeSchoolTestKey.BPlume8 == null ? null : App._SmokeSchoolTestKey.BPlume8;
                ViewModel.Plume9 = App._SmokeSchoolTestKey.BPlume9 == null ? null : App._SmokeSchoolTestKey.BPlume9;
                ViewModel.Plume10 = App._SmokeSchoolTestKey.BPlume10 == null ? null : App._SmokeSchoolTestKey.BPlume10;
                ViewModel.Plume11 = App._SmokeSchoolTestKey.BPlume11 == null ? null : App._SmokeSchoolTestKey.BPlume11;
                ViewModel.Plume12 = App._SmokeSchoolTestKey.BPlume12 == null ? null : App._SmokeSchoolTestKey.BPlume12;
                ViewModel.Plume13 = App._SmokeSchoolTestKey.BPlume13 == null ? null : App._SmokeSchoolTestKey.BPlume13;
                ViewModel.Plume14 = App._SmokeSchoolTestKey.BPlume14 == null ? null : App._SmokeSchoolTestKey.BPlume14;
                ViewModel.Plume15 = App._SmokeSchoolTestKey.BPlume15 == null ? null : App._SmokeSchoolTestKey.BPlume15;
                ViewModel.Plume16 = App._SmokeSchoolTestKey.BPlume16 == null ? null : App._SmokeSchoolTestKey.BPlume16;
                ViewModel.Plume17 = App._SmokeSchoolTestKey.BPlume17 == null ? null : App._SmokeSchoolTestKey.BPlume17;
                ViewModel.Plume18 = App._SmokeSchoolTestKey.BPlume18 == null ? null : App._SmokeSchoolTestKey.BPlume18;
                ViewModel.Plume19 = App._SmokeSchoolTestKey.BPlume19 == null ? null : App._SmokeSchoolTestKey.BPlume19;
                ViewModel.Plume20 = App._SmokeSchoolTestKey.BPlume20 == null ? null : App._SmokeSchoolTestKey.BPlume20;
                ViewModel.Plume21 = App._SmokeSchoolTestKey.BPlume21 == null ? null : App._SmokeSchoolTestKey.BPlume21;
                ViewModel.Plume22 = App._SmokeSchoolTestKey.BPlume22 == null ? null : App._SmokeSchoolTestKey.BPlume22;
                ViewModel.Plume23 = App._SmokeSchoolTestKey.BPlume23 == null ? null : App._SmokeSchoolTestKey.BPlume23;
                ViewModel.Plume24 = App._SmokeSchoolTestKey.BPlume24 == null ? null : App._SmokeSchoolTestKey.BPlume24;
                ViewModel.Plume25 = App._SmokeSchoolTestKey.BPlume25 == null ? null : App._SmokeSchoolTestKey.BPlume25;
            }
            // Assigned after every property is filled, so the first binding pass reads the
            // finished values instead of depending on change notifications from the earlier
            // assignments.
            BindingContext = ViewModel;
        }

        /// <summary>
        /// Runs each time the page comes on screen, including when navigation returns to it, and
        /// not only on first load.
        /// </summary>
        protected override void OnAppearing()
        {
            // Clears any busy state left from an earlier visit, so the page never reappears still
            // marked busy.
            ViewModel.IsBusy = false;
            // Set before the base call, so the flag is already true while the base appearing logic
            // runs.
            App.IsBlack = true;
            base.OnAppearing();
        }

        /// <summary>
        /// Pairs with OnAppearing. After leaving, App.IsBlack is false until this page appears
        /// again.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Cleared before the base call, mirroring the order used in OnAppearing.
            App.IsBlack = false;
            base.OnDisappearing();
        }
    }
}
