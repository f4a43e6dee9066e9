/*
 * Backs a modal page for editing the comment on one plume, starting from App._Comment.
 * UpdateCommand writes the edited text into the matching entry of App._CommentList and sends it to
 * the server through APIService.UpdateComment. The plume is identified by
 * App._PlumeDetail.SmokeSchoolTestID together with App._CommentPlumeInfo, whose first letter and
 * remaining digits give the smoke type and plume number. A failed update shows an error, clears
 * App state and returns to login.
 */
using Plugin.Settings;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using SmokeSchoolTest.Utils;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using SmokeSchoolTest.Pages;

namespace SmokeSchoolTest.ViewModels
{
    public class OutlierCommentViewModel : INotifyPropertyChanged
    {
        private INavigation _navigation;
        private string _comment;


        public OutlierCommentViewModel(INavigation navigation)
        {
            _navigation = navigation;
            Comment = App._Comment;
            DismissCommand = new Command(async () =>
            {
                await _navigation.PopModalAsync();
            });

            // Example: a plume info of "W12" gives SmokeType 0 and PlumeNo 12, and any other first
            // letter gives SmokeType 1. If the rest is not a number, Convert.ToInt32 throws and
            // the catch sends the user to login. The local list is updated before the server call,
            // so it keeps the new text even when the call fails.
            UpdateCommand = new Command(async () =>
            {

                try
                {

                    foreach (OutlierComment oc in App._CommentList)
                    {
                        int sType = App._CommentPlumeInfo.StartsWith("W") ? 0 : 1;

                        if (oc.SmokeSchoolTestID == App._PlumeDetail.SmokeSchoolTestID &&
                            oc.SmokeType == sType &&
                            oc.PlumeNo == Convert.ToInt32(App._CommentPlumeInfo.Substring(1)))
                        {
                            oc.Comment = Comment;
                            // Stops at the first match; if no entry matches, only the server copy
                            // is updated.
                            break;
                        }
                        
                    }

                    var result = await APIService.UpdateComment(new CommentModel()
                    {
                        SmokeSchoolTestID = App._PlumeDetail.SmokeSchoolTestID,
                        SmokeType = App._CommentPlumeInfo.StartsWith("W") ? 0 : 1,
                        PlumeNo = Convert.ToInt32(App._CommentPlumeInfo.Substring(1)),
                        Comment = Comment
                    }
                    );

                    if (result == -9999)
                    {
                        ExitApp("Fail to updte comment, please check your internet connection.");
                        return;
                    }


                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Complete", "The comment has been updated.", "OK");


                }
                catch
                {
                    ExitApp("Fail to update comment, please check your internet connection.");

                }

            });
        }


        public string Comment
        {
            get { return _comment; }
            set
            {

                if (_comment == value)
                    return;

                _comment = value;
                OnPropertyChanged();
            }
        }

        public ICommand DismissCommand { get; set; }

        public ICommand UpdateCommand { get; set; }


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The app keeps running: on the UI thread the alert is shown without waiting, App state is
        /// cleared, and a login page is pushed onto this page's navigation.
        /// </summary>
        private void ExitApp(string ErrorMsg)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Application.Current.MainPage.DisplayAlert("Error", ErrorMsg, "Close");
                App.ClearAll();

                var page = new LoginPage();
                var navigationPage = new NavigationPage(page);
                NavigationPage.SetHasNavigationBar(navigationPage, false);

                _navigation.PushAsync(navigationPage);

            }
            );
        }
    }

}
