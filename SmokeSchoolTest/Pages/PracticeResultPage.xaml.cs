/*
 * Builds a Xamarin.Forms page whose XAML-declared controls bind to a PracticeResultViewModel that
 * the constructor creates and hands this page's Navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms.DataGrid;
using SmokeSchoolTest.Pages.Converters;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PracticeResultPage : ContentPage
    {
        PracticeResultViewModel ViewModel;
        public PracticeResultPage()
        {
            InitializeComponent();
            ViewModel = new PracticeResultViewModel(Navigation);
            // XAML bindings resolve against BindingContext, so they take their values from the
            // view model only after this assignment.
            BindingContext = ViewModel;
        }
    }
}
