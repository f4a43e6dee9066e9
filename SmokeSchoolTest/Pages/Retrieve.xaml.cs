/*
 * Xamarin.Forms page code that binds a view model built with the page's Navigation, and runs its
 * retrieve command when the email entry is completed.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Retrieve : ContentPage
    {
        RetrieveViewModel ViewModel;

        public Retrieve()
        {
            // Must run first so that EmailEntry exists before the handler is attached.
            InitializeComponent();

            // ViewModel
            ViewModel = new RetrieveViewModel(Navigation);
            this.BindingContext = ViewModel;

            // Email entry complete = ViewModel.RetrieveCommand
            this.EmailEntry.Completed += (sender, args) =>
            {
                // Passes a null parameter and calls Execute directly, without checking CanExecute.
                ViewModel.RetrieveCommand.Execute(null);
            };
        }
    }
}
