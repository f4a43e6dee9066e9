/*
 * Loads the FAQ page's compiled XAML, then binds it to a view model that is given the page's
 * navigation.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FAQ : ContentPage
    {
        FAQViewModel ViewModel;

        public FAQ()
        {
            InitializeComponent();

            ViewModel = new FAQViewModel(Navigation);

            // XAML bindings resolve against this view model once it is assigned here.
            BindingContext = ViewModel;
        }
    }
}
