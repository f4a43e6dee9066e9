/*
 * Page code-behind that builds its XAML layout, then binds it to a view model given this page's
 * navigation.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InstructorResultChart : ContentPage
    {
        private InstructorResultChartViewModel ViewModel;
        public InstructorResultChart()
        {
            InitializeComponent();
            ViewModel = new InstructorResultChartViewModel(Navigation);
            // XAML bindings on this page resolve against this view model.
            BindingContext = ViewModel;
        }
    }
}
