/*
 * Registration page code-behind that creates its view model with this page's navigation, binds the
 * page to it and preselects a state picker entry.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Register : ContentPage
    {
        private RegistryViewModel ViewModel { get; set; }
        public Register()
        {
            InitializeComponent();

            // The view model gets this page's navigation stack.
            ViewModel = new RegistryViewModel(this.Navigation);
            BindingContext = ViewModel;

            // Must follow InitializeComponent, which creates StatePicker.
            StatePicker.SelectedIndex = 37;
        }
    }
}
