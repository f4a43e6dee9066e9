#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Services;
using Xamarin.Forms;

#endregion

namespace SmokeSchoolTest.ViewModels
{
    // Provide a list of required properties.
    // Implement interactivity.
    // For the purpose of this program we bind an Entry to a property.
    // We can also implement a method that will be executed when a user hits a button. 
    // For the purpose of this course we will use commands.
    public class OutlierViewModel : INotifyPropertyChanged
    {
		// Define Private Member Variables
		private INavigation _navigation;
        private string _comment;

        // Define a constructor 
        public OutlierViewModel(INavigation navigation)
        {
            _navigation = navigation;

            Comment = "";

            //This command will fire off an action when the button is pressed
            DismissCommand = new Command(async () =>
            {
                await _navigation.PopModalAsync();
            });
            //This command will fire off an action when the button is pressed
            SubmitCommand = new Command(async () =>
            {
                try
                {
                   // A non-negative result from AddComment counts as saved; only the -9999
                   // sentinel is treated as failure. App._CommentPlumeInfo must be a type letter
                   // followed by a plume number, e.g. "W12" gives SmokeType 0 and PlumeNo 12, "B3"
                   // gives SmokeType 1 and PlumeNo 3; any first letter other than W is taken as
                   // black, and a non-numeric tail throws and lands in the catch below.
                   if(await APIService.AddComment(new Models.CommentModel{SmokeSchoolTestID = App._PlumeDetail.SmokeSchoolTestID,SmokeType = App._CommentPlumeInfo.StartsWith("W")?0:1,PlumeNo = Convert.ToInt32(App._CommentPlumeInfo.Substring(1)),Comment = Comment}) != -9999)
                    {
                      // After the comment is saved the answers, pass/fail lists and comments are
                      // reloaded in this order, and each App cache is replaced only once its own
                      // fetch returns non-null, so a failed step leaves the later caches holding
                      // their previous values.
                      List<SmokeSchoolTestResult> list = await APIService.GetAllAnswers(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);
                        if (list == null)
                        {
                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to get all student answers, please try again.", "Close");
                            return;
                        }
                        else
                        {
                            App._AllAnswers = list;

                            TestResultList TL = await APIService.GetResultList(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);
                            if (TL == null)
                            {
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to get pass and fail list, please try again.", "Close");
                                return;
                            }
                            else
                            {
                                App._ResultList = TL;
                                List<OutlierComment> CL = await APIService.GetCommentList(App._PlumeDetail.SmokeSchoolTestID);
                                if (CL == null)
                                {
                                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to get comment list, please try again.", "Close");
                                    return;
                                }
                                else
                                {
                                    App._CommentList = CL;
                                    // The id is copied before _PlumeDetail is replaced, because
                                    // the lookups below overwrite the object the id was read from.
                                    int insertsmokeschooltestid = App._PlumeDetail.SmokeSchoolTestID;
                                    // The refreshed detail is looked up in the fail list first and
                                    // then the pass list; if the test id is in neither,
                                    // _PlumeDetail ends up null.
                                    App._PlumeDetail = App._ResultList.faillist.Where(a => a.SmokeSchoolTestID == insertsmokeschooltestid).FirstOrDefault();
                                    if (App._PlumeDetail == null)
                                    {
                                        App._PlumeDetail = App._ResultList.passlist.Where(a => a.SmokeSchoolTestID == insertsmokeschooltestid).FirstOrDefault();
                                    }
                                    // The modal closes only when every refresh succeeded; on any
                                    // error it stays open so the student can retry.
                                    await _navigation.PopModalAsync();
                                }
                            }
                        }
                    }
                    else
                    {
                        await Application.Current.MainPage.DisplayAlert("Error", "Fail to save comment, please try again.", "Close");
                        return;
                    }

                    
                }
                catch (Exception ex)
                {
                    // Any exception, including a malformed plume code or a null App field, is
                    // reported with the same save message, even when the comment was already
                    // stored and only a refresh failed.
                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to save comment, please try again.", "Close");
                    return;
                }
            });
        }


        public string Comment
        {
            // Backing fields store the values returned by the getter body of the property.
            get { return _comment; }
            set
            {
                if (_comment == value)
                {
                    return;
                }
                _comment = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        //This command will fire off an action when the button is pressed
        public ICommand SubmitCommand { get; set; }
        public ICommand DismissCommand { get; set; }

        // Properties are used for encapsulation to store your data.
        // Implement the OnPropertyChanged Method
        public event PropertyChangedEventHandler PropertyChanged;

        // We isolate this in a new protected method.
        // This one step is required for data binding to be performed too and from the front end to the back end.
        // This way we can let Xaml when this property changes, we can update Xaml to reflect the change. 
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ExitApp(string ErrorMsg)
        {

            // The alert, state reset and navigation are marshalled to the UI thread, so this can
            // be called from a background continuation.
            Device.BeginInvokeOnMainThread(() =>
            {
                Application.Current.MainPage.DisplayAlert("Error", ErrorMsg, "Close");
                App.ClearAll();
                var LoginNav = new NavigationPage(new LoginPage());
                NavigationPage.SetHasNavigationBar(LoginNav, false);
                _navigation.PushAsync(LoginNav);
            });

        }

    }
}
