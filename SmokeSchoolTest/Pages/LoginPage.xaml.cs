/*
 * Login screen that binds a LoginViewModel, moves focus from the username entry to the password
 * entry and then runs authentication from the keyboard, and on each appearance shows any pending
 * App.loginMessage once, first copying a username out of it into the view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using SmokeSchoolTest.Helpers;
using SmokeSchoolTest.ViewModels;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginViewModel ViewModel { get; set; }

        public LoginPage()
        {
            InitializeComponent();

            ViewModel = new LoginViewModel(Navigation);
            BindingContext = ViewModel;

            // Set IME keyboard's action key, next and go.
            UsernameEntry.Completed += (object sender, EventArgs args) =>
            {
                PasswordEntry.Focus();
            };

            PasswordEntry.Completed += (object sender, EventArgs args) =>
            {
                ViewModel.AuthenticateCommand.Execute(null);
            };
        }

        protected override void OnAppearing()
        {
            // Clears a busy state that may be left over from an earlier attempt when the page
            // shows again.
            ViewModel.IsBusy = false;

            if(App.loginMessage != null && App.loginMessage != "")
            {
                if(App.loginMessage.IndexOf("The username is") > -1)
                {
                    // The offset 12 skips "username is "; for "The username is bob", IndexOf gives
                    // 4, so the substring starts at 16 and yields "bob".
                    int startPos = App.loginMessage.IndexOf("username") + 12;
                    string username = App.loginMessage.Substring(startPos);
                    ViewModel.Username = username;
                } 
                else if(App.loginMessage.IndexOf("username") > -1) 
                {
                    // The offset 9 skips "username " and keeps the rest of the message as the
                    // username.
                    int startPos = App.loginMessage.IndexOf("username") + 9;
                    string username = App.loginMessage.Substring(startPos);
                    ViewModel.Username = username;
                } 

                DisplayAlert("", App.loginMessage, "OK");
                // Emptying the message keeps the alert from showing again on the next appearance.
                App.loginMessage = "";
            }

            base.OnAppearing();
        }

    }
}
