/*
 * Code-behind that loads the practice XAML, then creates a PracticeViewModel with this page's
 * Navigation and sets it as the binding context.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Practice : ContentPage
    {
        PracticeViewModel ViewModel;
        public Practice()
        {
            InitializeComponent();

            ViewModel = new PracticeViewModel(Navigation);

            BindingContext = ViewModel;
        }

    }
}
