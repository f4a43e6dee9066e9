/*
 * Decides which entry and result controls the landing page offers, recomputing them every time the
 * page appears from global state held on App. The constructor builds one LandingPageViewModel and
 * binds it as the page's BindingContext, so the flags OnAppearing writes reach the XAML through
 * bindings. OnAppearing splits on role. For students it reads the saved test result to lock
 * sections already submitted; for instructors it reads the answer key or the practice result list
 * to decide whether results can be opened; for anyone else it locks both entries. Within each
 * role, App.pageType chooses between the "Test" and "Practice" rules.
 */
using SmokeSchoolTest.Models;
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// The single view model for the page's lifetime. OnAppearing changes this same instance
        /// rather than replacing it, so the binding set up in the constructor stays attached.
        /// </summary>
        LandingPageViewModel ViewModel;
        public LandingPage()
        {
            // Builds the XAML-defined controls; the view model is created and bound only after
            // they exist.
            InitializeComponent();

            // The page's own INavigation is passed in, giving the view model access to this page's
            // navigation stack.
            ViewModel = new LandingPageViewModel(Navigation);
            // From here every binding in the XAML resolves against ViewModel's properties.
            BindingContext = ViewModel;
        }

        /// <summary>
        /// Runs on every appearance, including when the user comes back from another page, so the
        /// flags are recalculated from App's current state instead of kept from the previous visit.
        /// </summary>
        protected override void OnAppearing()
        {
            // Clears any busy state left over from an earlier action before the page is shown
            // again.
            ViewModel.IsBusy = false;
            
            //Student side logic to enable/disable the white and black buttons after submission of tests.
            if (App.IsStudent)
            {
                // A non-null BlackTotalPD or WhiteTotalPD marks that colour as submitted. A
                // submitted colour's entry is disabled and an unsubmitted one stays enabled. For
                // example, with BlackTotalPD set and WhiteTotalPD null, the second branch applies:
                // black is locked and white stays open.
                if (App._SmokeSchoolTestResult != null && App._SmokeSchoolTestResult.BlackTotalPD != null && App._SmokeSchoolTestResult.WhiteTotalPD != null)
                {
                    // Both totals are present, so both tests are submitted and nothing is left to
                    // enter.
                    ViewModel.IsBlackEntryEnabled = false;
                    ViewModel.IsWhiteEntryEnabled = false;
                }
                else if (App._SmokeSchoolTestResult != null && App._SmokeSchoolTestResult.BlackTotalPD != null && App._SmokeSchoolTestResult.WhiteTotalPD == null)
                {
                    ViewModel.IsBlackEntryEnabled = false;
                    ViewModel.IsWhiteEntryEnabled = true;
                }
                else if (App._SmokeSchoolTestResult != null && App._SmokeSchoolTestResult.BlackTotalPD == null && App._SmokeSchoolTestResult.WhiteTotalPD != null)
                {
                    ViewModel.IsBlackEntryEnabled = true;
                    ViewModel.IsWhiteEntryEnabled = false;
                }
                else if (App._SmokeSchoolTestResult != null && App._SmokeSchoolTestResult.BlackTotalPD == null && App._SmokeSchoolTestResult.WhiteTotalPD == null)
                {
                    ViewModel.IsBlackEntryEnabled = true;
                    ViewModel.IsWhiteEntryEnabled = true;
                }
                else
                {
                    // Reached only when no result object exists yet. This is handled like a result
                    // with no totals, so both entries are open.
                    ViewModel.IsBlackEntryEnabled = true;
                    ViewModel.IsWhiteEntryEnabled = true;
                }

                //Student side logic to show/hide result button 
                if (App.pageType == "Test")
                {
                    // This branch only ever sets these flags to true. If pageType is neither
                    // "Test" nor "Practice", they keep whatever value the view model already held.
                    ViewModel.IsPlotVisible = true;
                    ViewModel.IsEnabled = true;
                }

                //Student side logic to enable/disable the practice result button after looks at practice instructions.
                if(App.pageType == "Practice")
                {
                    IsEnabled = true;
                }
            }

            //Instructor side to show/hide result button 
            else if (App.IsInstructor)
            {
                // Instructors can always open both entries, whatever the submission state.
                ViewModel.IsBlackEntryEnabled = true;
                ViewModel.IsWhiteEntryEnabled = true;

                // String == is ordinal and case-sensitive, so only the exact value "Test" matches.
                // The same applies to the "Practice" check below.
                if (App.pageType == "Test")
                {
                    // Test results are enabled for the instructor when either a complete key set
                    // is present, or all 25 black plume keys are filled, or all 25 white plume
                    // keys are filled; any one of these is enough.
                    if (App._SmokeSchoolTestKey != null && 
                        App._SmokeSchoolTestKey.BPlume1 != null &&
                        App._SmokeSchoolTestKey.BPlume2 != null &&
                        App._SmokeSchoolTestKey.BPlume3 != null &&
                        App._SmokeSchoolTestKey.BPlume4 != null &&
                        App._SmokeSchoolTestKey.BPlume5 != null &&
                        App._SmokeSchoolTestKey.BPlume6 != null &&
                        App._SmokeSchoolTestKey.BPlume7 != null &&
                        App._SmokeSchoolTestKey.BPlume8 != null &&
                        App._SmokeSchoolTestKey.BPlume9 != null &&
                        App._SmokeSchoolTestKey.BPlume10 != null &&
                        App._SmokeSchoolTestKey.BPlume11 != null &&
                        App._SmokeSchoolTestKey.BPlume12 != null &&
                        App._SmokeSchoolTestKey.BPlume13 != null &&
                        App._SmokeSchoolTestKey.BPlume14 != null &&
                        App._SmokeSchoolTestKey.BPlume15 != null &&
                        App._SmokeSchoolTestKey.BPlume16 != null &&
                        App._SmokeSchoolTestKey.BPlume17 != null &&
                        App._SmokeSchoolTestKey.BPlume18 != null &&
                        App._SmokeSchoolTestKey.BPlume19 != null &&
                        App._SmokeSchoolTestKey.BPlume20 != null &&
                        App._SmokeSchoolTestKey.BPlume21 != null &&
                        App._SmokeSchoolTestKey.BPlume22 != null &&
                        App._SmokeSchoolTestKey.BPlume23 != null &&
                        App._SmokeSchoolTestKey.BPlume24 != null &&
                        App._SmokeSchoolTestKey.BPlume25 != null &&
                        App._SmokeSchoolTestKey.WPlume1 != null &&
                        App._SmokeSchoolTestKey.WPlume2 != null &&
                        App._SmokeSchoolTestKey.WPlume3 != null &&
                        App._SmokeSchoolTestKey.WPlume4 != null &&
                        App._SmokeSchoolTestKey.WPlume5 != null &&
                        App._SmokeSchoolTestKey.WPlume6 != null &&
                        App._SmokeSchoolTestKey.WPlume7 != null &&
                        App._SmokeSchoolTestKey.WPlume8 != null &&
                        App._SmokeSchoolTestKey.WPlume9 != null &&
                        App._SmokeSchoolTestKey.WPlume10 != null &&
                        App._SmokeSchoolTestKey.WPlume11 != null &&
                        App._SmokeSchoolTestKey.WPlume12 != null &&
                        App._SmokeSchoolTestKey.WPlume13 != null &&
                        App._SmokeSchoolTestKey.WPlume14 != null &&
                        App._SmokeSchoolTestKey.WPlume15 != null &&
                        App._SmokeSchoolTestKey.WPlume16 != null &&
                        App._SmokeSchoolTestKey.WPlume17 != null &&
                        App._SmokeSchoolTestKey.WPlume18 != null &&
                        App._SmokeSchoolTestKey.WPlume19 != null &&
                        App._SmokeSchoolTestKey.WPlume20 != null &&
                        App._SmokeSchoolTestKey.WPlume21 != null &&
                        App._SmokeSchoolTestKey.WPlume22 != null &&
                        App._SmokeSchoolTestKey.WPlume23 != null &&
                        App._SmokeSchoolTestKey.WPlume24 != null &&
                        App._SmokeSchoolTestKey.WPlume25 != null)
                    {
                        // Passing this full 50-key check means the black-only and white-only
                        // checks below would also pass. In practice, results open as soon as
                        // either colour has all 25 keys filled.
                        ViewModel.IsEnabled = true;
                    }
                    else if (App._SmokeSchoolTestKey != null &&
                        App._SmokeSchoolTestKey.BPlume1 != null &&
                        App._SmokeSchoolTestKey.BPlume2 != null &&
                        App._SmokeSchoolTestKey.BPlume3 != null &&
                        App._SmokeSchoolTestKey.BPlume4 != null &&
                        App._SmokeSchoolTestKey.BPlume5 != null &&
                        App._SmokeSchoolTestKey.BPlume6 != null &&
                        App._SmokeSchoolTestKey.BPlume7 != null &&
                        App._SmokeSchoolTestKey.BPlume8 != null &&
                        App._SmokeSchoolTestKey.BPlume9 != null &&
                        App._SmokeSchoolTestKey.BPlume10 != null &&
                        App._SmokeSchoolTestKey.BPlume11 != null &&
                        App._SmokeSchoolTestKey.BPlume12 != null &&
                        App._SmokeSchoolTestKey.BPlume13 != null &&
                        App._SmokeSchoolTestKey.BPlume14 != null &&
                        App._SmokeSchoolTestKey.BPlume15 != null &&
                        App._SmokeSchoolTestKey.BPlume16 != null &&
                        App._SmokeSchoolTestKey.BPlume17 != null &&
                        App._SmokeSchoolTestKey.BPlume18 != null &&
                        App._SmokeSchoolTestKey.BPlume19 != null &&
                        App._SmokeSchoolTestKey.BPlume20 != null &&
                        App._SmokeSchoolTestKey.BPlume21 != null &&
                        App._SmokeSchoolTestKey.BPlume22 != null &&
                        App._SmokeSchoolTestKey.BPlume23 != null &&
                        App._SmokeSchoolTestKey.BPlume24 != null &&
                        App._SmokeSchoolTestKey.BPlume25 != null)
                    {
                        // Reached when the full-set check fails but all 25 black keys are set. For
                        // example, BPlume1 to BPlume25 are filled while WPlume3 is still null.
                        ViewModel.IsEnabled = true;
                    }
                    else if (App._SmokeSchoolTestKey != null &&
                        App._SmokeSchoolTestKey.WPlume1 != null &&
                        App._SmokeSchoolTestKey.WPlume2 != null &&
                        App._SmokeSchoolTestKey.WPlume3 != null &&
                        App._SmokeSchoolTestKey.WPlume4 != null &&
                        App._SmokeSchoolTestKey.WPlume5 != null &&
                        App._SmokeSchoolTestKey.WPlume6 != null &&
                        App._SmokeSchoolTestKey.WPlume7 != null &&
                        App._SmokeSchoolTestKey.WPlume8 != null &&
                        App._SmokeSchoolTestKey.WPlume9 != null &&
                        App._SmokeSchoolTestKey.WPlume10 != null &&
                        App._SmokeSchoolTestKey.WPlume11 != null &&
                        App._SmokeSchoolTestKey.WPlume12 != null &&
                        App._SmokeSchoolTestKey.WPlume13 != null &&
                        App._SmokeSchoolTestKey.WPlume14 != null &&
                        App._SmokeSchoolTestKey.WPlume15 != null &&
                        App._SmokeSchoolTestKey.WPlume16 != null &&
                        App._SmokeSchoolTestKey.WPlume17 != null &&
                        App._SmokeSchoolTestKey.WPlume18 != null &&
                        App._SmokeSchoolTestKey.WPlume19 != null &&
                        App._SmokeSchoolTestKey.WPlume20 != null &&
                        App._SmokeSchoolTestKey.WPlume21 != null &&
                        App._SmokeSchoolTestKey.WPlume22 != null &&
                        App._SmokeSchoolTestKey.WPlume23 != null &&
                        App._SmokeSchoolTestKey.WPlume24 != null &&
                        App._SmokeSchoolTestKey.WPlume25 != null)
                    {
                        // Reached when at least one black key is null but all 25 white keys are
                        // set.
                        ViewModel.IsEnabled = true;
                    }
                    else
                    {
                        // Neither colour is complete, or the key object itself is null. For
                        // example, a key with BPlume7 and WPlume12 both null ends up here.
                        ViewModel.IsEnabled = false;
                    }
                    // In test mode the chart is shown whether or not the result button was enabled
                    // above.
                    ViewModel.IsChartVisible = true;
                }

                //Instructor side logic to enable/disable practice result button 
                if (App.pageType == "Practice")
                {
                    // Practice results open only if at least one practice result has been loaded.
                    // A null list and an empty list both disable the button.
                    if (App._instructorPracticeResultList != null && App._instructorPracticeResultList.Count > 0)
                        ViewModel.IsEnabled = true;
                    else
                        ViewModel.IsEnabled = false;
                }
            }
            //Transfer Student side
            else
            {
                // Neither a student nor an instructor. Both entries are locked, and the result
                // button and visibility flags are left as they were.
                ViewModel.IsBlackEntryEnabled = false;
                ViewModel.IsWhiteEntryEnabled = false;
            }

            base.OnAppearing();
        }

        /// <summary>
        /// Adds nothing beyond the base behaviour. The view model keeps its current flags until the
        /// next OnAppearing recomputes them.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
