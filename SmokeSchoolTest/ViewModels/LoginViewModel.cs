/*
 * Backs the login screen. It prefills the username and password from Settings and writes each
 * edited value back there. AuthenticateCommand checks that all three fields are filled and
 * authenticates through UserAuthenticatedAsync, which stores the server response and role flags in
 * static App state. On success it replaces Application.Current.MainPage with a MainPage. The other
 * commands push the registration, retrieval, password-update and FAQ pages onto the INavigation
 * given to the constructor, while ErrorMessage and IsBusy report progress and failures through
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using SmokeSchoolTest.Utils;
using System.Net.Http;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using Xamarin.Essentials;
using SmokeSchoolTest.Services;

namespace SmokeSchoolTest.ViewModels
{
    public class LoginViewModel : INotifyPropertyChanged
    {
        #region Instance data
        private string _username;
        private string _password;
        private string _authCode;
        private bool _areCredentialsInvalid;
        private INavigation _navigation;
        private string _errorMessage;
        private bool _isBusy;
        #endregion

        #region Constructors

        public LoginViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // Assigned through the properties so the bound entries show the saved values and
            // PropertyChanged fires; the setters also write the same values back to Settings.
            Username = Settings.LastUsername;
            Password = Settings.LastPassword;

            // Runs as an async lambda, so the button returns at once. Every exit path below must
            // reset IsBusy, or the busy indicator stays on.
            AuthenticateCommand = new Command(async () =>
            {
                IsBusy = true;

                // Cleared first so a message from an earlier attempt does not remain on screen
                // while the new attempt runs.
                ErrorMessage = "";

                // AuthCode is never loaded from Settings, so after a restart this check fails
                // until the user types a code.
                if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(AuthCode))
                {
                    ErrorMessage = "The username, password and authorization code fields are required";
                    IsBusy = false;
                    return;
                }

                if (!await UserAuthenticatedAsync(Username, Password,AuthCode))
                {
                    // App.AuthMessage is read as the server's reason for the failure; an empty
                    // value falls back to the generic text.
                    if(App.AuthMessage=="")
                    {
                        ErrorMessage = "Log in failed. Please check your username and password and try again.";
                    }
                    else
                    {
                        ErrorMessage = App.AuthMessage;
                    }

                    IsBusy = false;
                    return;
                }

                // Authentication succeeded, but a courseID of -9999 is handled as no course today:
                // App state is cleared and the login screen stays.
                if(App.loginResponse.courseID== -9999)
                {
                    App.ClearAll();
                    ErrorMessage = "There is no smoke test course today.";
                    IsBusy = false;
                    return;
                }

                // Reset so an earlier failure reason is not shown by a later failed login.
                App.AuthMessage = "";
                var page = new MainPage();
                var navigationPage = new NavigationPage(page);
                NavigationPage.SetHasNavigationBar(page, false);
                
                // Replacing MainPage instead of pushing removes the login page from the stack, so
                // back navigation cannot return to it.
                Application.Current.MainPage = navigationPage;
            });

            // Each of these commands wraps its page in a NavigationPage and does not await the
            // push, so the command returns before the transition finishes.
            RegisterCommand = new Command(() =>
            {
                var pg = new Register();
                var navigationPage = new NavigationPage(pg);
                
                navigation.PushAsync(navigationPage);
            });

            RetrieveCommand = new Command(() =>
            {
                var pg = new Retrieve();
                var navigationPage = new NavigationPage(pg);
   
                navigation.PushAsync(navigationPage);
            });

            UpdatePasswordCommand = new Command(() =>
            {
                var pg = new UpdatePassword();
                var navigationPage = new NavigationPage(pg);

                navigation.PushAsync(navigationPage);
            });

            FAQCommand = new Command(() =>
            {
                var pg = new Pages.FAQ();
                var navigationPage = new NavigationPage(pg);

                navigation.PushAsync(navigationPage);
            });

            AreCredentialsInvalid = false;
        }

        #endregion

        #region Private methods
        
        /// <summary>
        /// Returns false only when the API returns null. A non-null response marks the user as
        /// logged in, stores it in App.loginResponse and sets one role flag. Example: roles
        /// containing "Instructor" set App.IsInstructor, and any other roles, including an empty
        /// list, set App.IsStudent. This method never clears the other flag.
        /// </summary>
        private async Task<bool> UserAuthenticatedAsync(string username, string password,string authcode)
        {
            var result = await APIService.AuthenticateUser_V2(username, password,authcode);

            if(result == null)
            {
                return false;
            }

            App.IsUserLoggedIn = true;
            App.loginResponse = result;

            if (App.loginResponse.roles.Contains("Instructor"))
            {
                App.IsInstructor = true;
            }
            else
            {
                App.IsStudent = true;
            }

            return true;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// DataAnnotations attributes do nothing unless something runs validation; the
        /// IsNullOrEmpty check in AuthenticateCommand is what blocks an empty login here.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Username should not be empty")]
        public string Username
        {
            get { return _username; }
            set
            {
                if (value == _username)
                    return;
                
                _username = value;
                OnPropertyChanged();
                // Persisted on every change, so the last typed username is prefilled next time the
                // view model is built.
                Settings.LastUsername = value;
            }
        }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Password should not be empty")]
        public string Password
        {
            get { return _password; }
            set
            {
                if (value == _password)
                    return;
                
                _password = value;
                OnPropertyChanged();
                Settings.LastPassword = value;
            }
        }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Authorization Code should not be empty")]
        public string AuthCode
        {
            get { return _authCode; }
            set
            {
                // Unlike Username and Password, the code is kept only in memory and is never
                // written to Settings.
                if (value == _authCode)
                    return;

                _authCode = value;
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                if (_errorMessage == value)
                    return;

                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (value == _isBusy)
                    return;
                
                _isBusy = value;
                OnPropertyChanged();
            }
        }
        public ICommand AuthenticateCommand { get; set; }
        public ICommand RegisterCommand { get; set; }
        public ICommand RetrieveCommand { get; set; }
        public ICommand UpdatePasswordCommand { get; set; }
        public ICommand TestCommand { get; set; }
        public ICommand FAQCommand { get; set; }

        /// <summary>
        /// The constructor sets it to false, and nothing else in this class changes it.
        /// </summary>
        public bool AreCredentialsInvalid
        {
            get { return _areCredentialsInvalid; }
            set
            {
                if (value == _areCredentialsInvalid)
                    return;
                
                _areCredentialsInvalid = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region INotifyPropertyChanged impl

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the setters call this with no
        /// argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
