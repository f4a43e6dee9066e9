using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows.Input;
using SmokeSchoolTest.Models;
using Xamarin.Forms;
using SmokeSchoolTest.Services;

#region Using Directives
namespace SmokeSchoolTest.ViewModels
{
    public class PasswordViewModel : INotifyPropertyChanged
    {
        // Private member fields. Store the values of the corrosponding properties.
        private string _username;
        private string _password;
        private string _password2;
        private string _securitycode;
        private string _validationMessage;
        private bool _isBusy;
        private INavigation _navigation;

        public PasswordViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // Define a command with a lambda expression as the action.
            // This action asks our back end API service to email a verification code for the account.
            SecurityCommand = new Command(async () =>
            {
                // IsBusy stays true while the request is pending; an exception from
                // EmailSecurityCode would leave it set, since there is no finally.
                IsBusy = true;
                string result = await APIService.EmailSecurityCode(Username);
                IsBusy = false;
                // The service signals success with the exact string "Success"; anything else is
                // shown to the user verbatim as the error text.
                if (result == "Success") 
                {
                    await Application.Current.MainPage.DisplayAlert("Complete", "Verification code has been sent to the email used to register the account. It is valid for 30 minutes.", "OK");
                }
                else
                {
                    await Application.Current.MainPage.DisplayAlert("Error", result, "OK");
                }
            });

            // Define a command with a lambda expression as the action.
            // This action connects to our back end API service to update the password of the account.
            UpdateCommand = new Command(async () =>
            // We now need to pick up the values input in the Xaml and
            // Stores them within this class as public properties.
            {
                // Cleared first so a message from an earlier attempt does not linger after the
                // user corrects the input.
                ValidationMessage = "";

                // Basic form validation.
                if (
                    string.IsNullOrEmpty(Username) ||
                    string.IsNullOrEmpty(Password) ||
                    string.IsNullOrEmpty(Password2) ||
                    string.IsNullOrEmpty(SecurityCode)
                )
                {
                    ValidationMessage = "The username and password fields are required";
                    return;
                }
                // Using an extended expression reference to verify password contains atleast 1 special character (!@#$%^&*)
                else if (!Regex.Match(Password, @"\W").Success || Password.Length < 7)
                {
                    ValidationMessage = "Password must be 7 characters long and contain 1 special character";
                    return;
                }
                //make sure both password match
                else if (Password != Password2)
                {
                    ValidationMessage = "The password you entered does not match";
                    return;
                }
                else if (SecurityCode.Length != 6)
                {
                    ValidationMessage = "The verification code has to be 6 digits";
                    return;
                }

                // Call the Update password API method and pass the properties of the UpdatePasswordModel
                string result = await APIService.UpdatePassword(new UpdatePasswordModel
                {
                    Username = Username,
                    Password = Password,
                    SecurityCode = SecurityCode
                });

                // Validate the response from the API call.
                if (result.StartsWith("Error"))
                {
                    ValidationMessage = result;
                }
                else
                {
                    App.loginMessage = result;
                    await Application.Current.MainPage.Navigation.PopAsync();
                }
            });
        }
        // Connect the input fields from the XAML page to properties in the view model by using data binding. 
        public string Username
        {
            // Getter Backing fields store the values returned by the getter body of the property.
            get { return _username; }
            // Setter Allows us to change things in code behind and have it reflected in the UI
            set
            {
                if (value == _username)
                {
                    return;
                }
                _username = value;
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public string Password
        {
            // Getter Backing fields store the values returned by the getter body of the property.
            get { return _password; }
            // Setter Allows us to change things in code behind and have it reflected in the UI
            set
            {
                if (value == _password)
                {
                    return;
                }
                _password = value;
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public string Password2
        {
            // Getter Backing fields store the values returned by the getter body of the property.
            get { return _password2; }
            // Setter Allows us to change things in code behind and have it reflected in the UI
            set
            {
                if (value == _password2)
                {
                    return;
                }
                _password2 = value;
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public string SecurityCode
        {
            // Getter Backing fields store the values returned by the getter body of the property.
            get { return _securitycode; }
            // Setter Allows us to change things in code behind and have it reflected in the UI
            set
            {
                if (value == _securitycode)
                {
                    return;
                }
                _securitycode = value;
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public string ValidationMessage
        {
            // Getter Backing fields store the values returned by the getter body of the property.
            get { return _validationMessage; }
            // Setter Allows us to change things in code behind and have it reflected in the UI
            set
            {
                if (value == _validationMessage)
                {
                    return;
                }
                _validationMessage = value;
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public bool IsBusy
        {
            // Getter Backing fields store the values returned by the getter body of the property.
            get { return _isBusy; }
            // Setter Allows us to change things in code behind and have it reflected in the UI
            set
            {
                if (value == _isBusy)
                {
                    return;
                }
                _isBusy = value;
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public ICommand UpdateCommand { get; set; }

        public ICommand SecurityCommand { get; set; }

        // INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        // Call this method whenever the values within the View Model change
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }



    }
}

#endregion
