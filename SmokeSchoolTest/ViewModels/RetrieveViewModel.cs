/*
 * Collects a first name, last name and email, checks them locally, and sends them to
 * APIService.RetrieveUsername. On success it stores the returned text in App.loginMessage and pops
 * the page; on failure the text goes to Response for the view to show.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using SmokeSchoolTest.Annotations;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using Xamarin.Forms;

namespace SmokeSchoolTest.ViewModels
{
    public class RetrieveViewModel : INotifyPropertyChanged
    {
        private string _firstname;
        private string _lastname;
        private string _email;
        private string _response;
        private INavigation _navigation;

        public RetrieveViewModel(INavigation navigation)
        {
            _navigation = navigation;
            RetrieveCommand = new Command(async () =>
            {
                // All three fields must be non-empty before any other check, which also keeps null
                // and empty text away from MailAddress below.
                if (string.IsNullOrEmpty(Email) || string.IsNullOrEmpty(Firstname) || string.IsNullOrEmpty(Lastname))
                {
                    Response = "The firstname, lastname and email fields are required.";
                    return;
                }

                try
                {
                    // Used only to test the email's format; the parsed address is discarded, and a
                    // FormatException becomes the message below.
                    var m = new MailAddress(Email);
                }
                catch (FormatException)
                {
                    Response = "Please enter correct email";
                    return;
                }

                var rModel = new RetrieveModel() { Firstname = Firstname, Lastname = Lastname, Email = Email };
                var result = await APIService.RetrieveUsername(rModel);
                // A reply starting with "Error", such as "Error: no match", is shown unchanged;
                // any other text counts as success.
                if (result.StartsWith("Error"))
                {
                    this.Response = result;
                }
                else
                {
                    App.loginMessage = result;
                    // Pops through the application's main page navigation, not the stored
                    // _navigation, after the message is stored on App.
                    await Application.Current.MainPage.Navigation.PopAsync();
                }
            });
        }

        public string Email
        {
            get => _email;
            set
            {
                if (value == _email) return;
                _email = value;
                OnPropertyChanged();
            }
        }

        public string Firstname
        {
            get => _firstname;
            set
            {
                if (value == _firstname) return;
                _firstname = value;
                OnPropertyChanged();
            }
        }

        public string Lastname
        {
            get => _lastname;
            set
            {
                if (value == _lastname) return;
                _lastname = value;
                OnPropertyChanged();
            }
        }

        public string Response
        {
            get => _response;
            set
            {
                if (value == _response) return;
                _response = value;
                OnPropertyChanged();
            }
        }

        public ICommand RetrieveCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
