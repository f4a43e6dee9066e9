/*
 * Builds a result page whose bindings come from a ResultViewModel given this page's navigation; on
 * each appearance, it warns the user if either black or white result on the shared test result is
 * "Fail".
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmokeSchoolTest.Models;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestResult : ContentPage
    {
        private ResultViewModel ViewModel;
        public TestResult()
        {
            InitializeComponent();
            ViewModel = new ResultViewModel(Navigation);
            BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            
            // Exact, case-sensitive match; null or any other text shows no alert.
            if (App._SmokeSchoolTestResult.BlackTR == "Fail" || App._SmokeSchoolTestResult.WhiteTR == "Fail")
            {
                DisplayAlert("Test Result", "You failed the test - Do not leave. Please see an instructor.", "OK");
            }

            base.OnAppearing();
        }
    }
}
