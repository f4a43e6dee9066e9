using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmokeSchoolTest.ViewModels;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdatePassword : ContentPage
    {
        #region Constructors

        public UpdatePassword()
        {
            // InitializeComponent must run first, because UsernameEntry and the other named
            // entries are null until the XAML has been loaded.
            InitializeComponent();

            // Sets the view model and context
            ViewModel = new PasswordViewModel(Navigation);
            // The same instance is kept in ViewModel so the Completed handlers can run its
            // UpdateCommand directly.
            BindingContext = ViewModel;

            // Sets the method to be called when the user presses done in the username field
            UsernameEntry.Completed += (sender, args) =>
            {
                // Focus goes straight to the password field, so done on the username never reaches
                // SecurityEntry.
                PasswordEntry.Focus();
            };

            // Sets the method to be called when the user presses done in the password field
            PasswordEntry.Completed += (sender, args) =>
            {
                PasswordEntry2.Focus();
            };

            // Sets the method to be called when the user presses done in the password 2 field
            PasswordEntry2.Completed += (sender, args) =>
            {
                // Executes the update password method
                ViewModel.UpdateCommand.Execute(null);
            };
        }

        #endregion

        #region Properties

        public PasswordViewModel ViewModel
        {
            set;
            get;
        }

        #endregion
    }
}
