/*
 * Shows the agreement screen, whose XAML bindings read from a view model built with this page's
 * navigation.
 */
using SmokeSchoolTest.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgreementPage : ContentPage
    {
        AgreementViewModel ViewModel;

        public AgreementPage()
        {
            InitializeComponent();
            
            ViewModel = new AgreementViewModel(Navigation);
            // Set after InitializeComponent, so the XAML elements exist when their bindings
            // attach.
            BindingContext = ViewModel;
        }
    }
}
