/*
 * Xamarin.Forms page code-behind that builds a view model around the page's navigation and makes
 * it the source for the page's XAML bindings.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InstructorPracticeResult : ContentPage
    {
        public InstructorPracticeResult()
        {
            InitializeComponent();

            ViewModel = new InstructorPracticeResultViewModel(Navigation);
            // XAML bindings on this page resolve against this view model.
            BindingContext = ViewModel;
        }

        InstructorPracticeResultViewModel ViewModel;
    }
}
