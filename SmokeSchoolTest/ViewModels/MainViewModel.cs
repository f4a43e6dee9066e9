/*
 * Drives the main menu after login, choosing instructor or student mode from the static App role
 * flags and keeping server data in App fields. Changing SelectedIndex calls GetData, which chains
 * APIService calls on a background task and enables the menu only if every call returns data.
 * Minute timers run through the session: one returns to login after 60 minutes on App.stopWatch,
 * and a role-specific one re-saves the current black or white test result or key while a test is
 * open. The commands set App.pageType before pushing the landing page, log out, show the course
 * ID, and close or reopen the course.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin;
using SmokeSchoolTest.Utils;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Models;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using SmokeSchoolTest.Services;
using System.Net.Http;

namespace SmokeSchoolTest.ViewModels
{
    public class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable so the picker can hold no selection; both null and 0 disable the menu without
        /// loading data.
        /// </summary>
        private int? _selectedIndex;
        private bool _isenabled;
        private bool _isinstructor;
        private bool _isstudent;
        private bool _isBusy;
        private bool _isSunglass;
        private int _rowindex;
        private bool _isActive;
        private bool _isClosed;
        private INavigation _navigation;

        /// <summary>
        /// App.loginResponse must already be set: GetData writes TestNo into it at once, and the
        /// instructor branch reads expired.
        /// </summary>
        public MainViewModel(INavigation navigation)
        {
            _navigation = navigation;
            // The field starts as null, so this assignment goes through the setter's else branch
            // and disables the menu without calling GetData.
            SelectedIndex = 0;
            IsEnabled = false;
            // The session timer and the student timer stop at their next tick once App.IsRunning
            // becomes false.
            App.IsRunning = true;
            

            if (App.IsInstructor)
            {
                IsInstructor = true;
                // rowIndex is bound by the view and set only here: 7 for instructors and 4 for
                // students.
                rowIndex = 7; 
            }
            else
            {
                IsStudent = true;
                rowIndex = 4;
            }

            // Returning true from a StartTimer callback schedules the next tick, and returning
            // false stops the timer. Example: with stopWatch running and Elapsed at 61 minutes,
            // the next tick resets the watch, clears App state and pushes a login page. Reset also
            // stops the watch, so later ticks do not push again until something restarts it.
            Xamarin.Forms.Device.StartTimer(TimeSpan.FromMinutes(1), () =>
            {
                if (App.IsRunning)
                {
                    if (App.stopWatch.IsRunning)
                    {
                        if (App.stopWatch.Elapsed.TotalMinutes >= 60)
                        {
                            // Moves the reset and the navigation onto the UI thread, where page
                            // changes must run.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                App.stopWatch.Reset();
                                App.ClearAll();

                                var page = new LoginPage();
                                var navigationPage = new NavigationPage(page);
                                NavigationPage.SetHasNavigationBar(navigationPage, false);

                                Application.Current.MainPage.Navigation.PushAsync(navigationPage);
                                
                            }
                            );
                        }
                    }

                    return true;
                }

                return false;
            });

            if (App.IsStudent)
            {
                // Loads test 1 at start while SelectedIndex stays 0, so the menu can become
                // enabled before the user picks anything.
                GetData(1);

                // Captured by both the timer callback and the background task. The task sets it to
                // false once both results are present, and a later tick returns that value, which
                // stops the timer.
                bool IsContinue = true;

                
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromMinutes(1), () =>
                {
                    
                    // Single & evaluates both operands; with bool values the result matches &&.
                    if (App.IsRunning & App.IsStudent)
                    {
                        // The save runs on a thread-pool task, so the tick returns without waiting
                        // for the network.
                        Task.Run(async () =>
                        {
                            // Saves only while a test, not a practice, is open and a test number
                            // is set; GetData resets TestNo to 0 on failure, which pauses saving.
                            if (App.pageType == "Test" && App.loginResponse.TestNo != 0)
                            {
                                int result = 0;

                                // result starts at 0, so when neither IsBlack nor IsWhite is set
                                // the refresh below still runs. A value of -9999 skips storing the
                                // returned ID and skips the refresh. If both flags are set, the
                                // white save's result decides whether the refresh runs.
                                if (App.IsBlack)
                                {
                                    if (App._SmokeSchoolTestResult != null)
                                    {
                                        result = await APIService.SaveBlackTestResult(App._SmokeSchoolTestResult);

                                        if (result != -9999)
                                        {
                                            App._SmokeSchoolTestResult.BlackSmokeID = result;
                                        }

                                        
                                    }
                                    else
                                    {
                                        result = -9999;
                                    }
                                }

                                if (App.IsWhite)
                                {
                                    if (App._SmokeSchoolTestResult != null)
                                    {
                                        result = await APIService.SaveWhiteTestResult(App._SmokeSchoolTestResult);

                                        if (result != -9999)
                                        {
                                            App._SmokeSchoolTestResult.WhiteSmokeID = result;
                                        }

                                        
                                    }
                                    else
                                    {
                                        result = -9999;
                                    }
                                }                             

                                if (result != -9999)
                                {
                                    // Reloads the whole result after a save so App state follows
                                    // the server; a null reply leaves the earlier state in place.
                                    var saveresult = await APIService.GetTestResultsAsync(App.loginResponse);

                                    if (saveresult != null)
                                    {
                                        App._SmokeSchoolTestResult = saveresult;

                                        if (saveresult.ExpiredCourseID != null)
                                        {
                                            App.IsExpired = true;
                                        }
                                        else
                                        {
                                            App.IsExpired = false;
                                        }

                                        // Both TR values present means both colours are evaluated
                                        // and the timer can stop; any other mix keeps it running.
                                        // Unlike GetData, the case with neither present leaves the
                                        // evaluated flags as they were.
                                        if (App._SmokeSchoolTestResult.BlackTR != null && App._SmokeSchoolTestResult.WhiteTR != null)
                                        {
                                            App.IsWhiteEvaluated = true;
                                            App.IsBlackEvaluated = true;
                                            IsContinue = false;
                                        }
                                        else if (App._SmokeSchoolTestResult.BlackTR != null && App._SmokeSchoolTestResult.WhiteTR == null)
                                        {
                                            App.IsWhiteEvaluated = false;
                                            App.IsBlackEvaluated = true;

                                            IsContinue = true;
                                        }
                                        else if (App._SmokeSchoolTestResult.BlackTR == null && App._SmokeSchoolTestResult.WhiteTR != null)
                                        {
                                            App.IsWhiteEvaluated = true;
                                            App.IsBlackEvaluated = false;
                                            IsContinue = true;
                                        }
                                        else
                                        {
                                            IsContinue = true;
                                        }


                                    }
                                    
                                }
                            }
                        });

                        return IsContinue;
                    }

                    return false;
                });
            }

            if (App.IsInstructor)
            {
                GetData(1);

                // IsActive and IsClosed always hold opposite values derived from
                // loginResponse.expired; closeCommand and openCommand keep that pairing.
                IsActive = !App.loginResponse.expired;
                IsClosed = App.loginResponse.expired;
                // Never set to false, so this timer stops only when App.IsInstructor becomes
                // false; unlike the student timer it ignores App.IsRunning.
                bool IsContinue = true;

                Xamarin.Forms.Device.StartTimer(TimeSpan.FromMinutes(1), () =>
                {
                    if (App.IsInstructor)
                    {
                        Task.Run(async () =>
                        {
                            if (App.pageType == "Test" && App.loginResponse.TestNo != 0)
                            {
                                int result = 0;

                                // Only a non-null pending key is sent, and a -9999 reply leaves
                                // the stored ID untouched. A successful save writes into
                                // App._SmokeSchoolTestKey, so GetData must have loaded it first.
                                if (App.IsBlack && App.blackkey != null)
                                {
                                    result = await APIService.SaveBlackKey(App.blackkey);

                                    if (result != -9999)
                                    {
                                        App._SmokeSchoolTestKey.BlackSmokeID = result;
                                    }

                                    
                                }

                                if (App.IsWhite && App.whitekey != null)
                                {
                                    result = await APIService.SaveWhiteKey(App.whitekey);

                                    if (result != -9999)
                                    {
                                        App._SmokeSchoolTestKey.WhiteSmokeID = result;
                                    }

                                    

                                }
                            }
                        });

                        return IsContinue;
                    }

                    return false;
                });
            }

            // pageType tells the landing page flow whether this is practice or test, and the
            // student timer saves only for "Test". Clearing _practiceResult drops any earlier
            // practice result before the page opens.
            practiceCommand = new Command(() =>
            {
                IsBusy = true;
                App.pageType = "Practice";
                App._practiceResult = null;
                
                navigation.PushAsync(new LandingPage());
            });

            testCommand = new Command(() =>
            {
                IsBusy = true;
                App.pageType = "Test";

                navigation.PushAsync(new LandingPage());
            });

            // Clears App state, then pushes a login page onto the current stack instead of
            // replacing MainPage.
            logoutCommand = new Command(async () =>
            {
                App.ClearAll();

                var page = new LoginPage();
                var navigationPage = new NavigationPage(page);

                NavigationPage.SetHasNavigationBar(navigationPage, false);
                await navigation.PushAsync(navigationPage);
            });

            securityCommand = new Command(() =>
            {
                // The course ID is what the dialog shows as the authorization code.
                string message = App.loginResponse.courseID.ToString();
                Application.Current.MainPage.DisplayAlert("Authorization Code", message, "OK");
            });

            // Asks for confirmation first. Only a "Success" reply from DeactivateCourse marks
            // loginResponse expired and swaps IsActive and IsClosed; any other reply changes
            // nothing and shows no message.
            closeCommand = new Command(async () =>
            {
                var result = await Application.Current.MainPage.DisplayAlert("Question?", "Are you sure that you want to close the course?", "Yes", "No");

                if (result)
                {
                    IsBusy = true;

                    var rstring = await APIService.DeactivateCourse(App.loginResponse.courseID);

                    if (rstring == "Success")
                    {
                        App.loginResponse.expired = true;
                        IsActive = false;
                        IsClosed = true;
                        await Application.Current.MainPage.DisplayAlert("Info", "The current course has been closed for students.", "OK");
                    }

                    IsBusy = false;
                }
                
            });

            // Does the reverse of closeCommand through ReactivateCourse, with no confirmation
            // prompt.
            openCommand = new Command(async () =>
            {
                IsBusy = true;
                var rString = await APIService.ReactivateCourse(App.loginResponse.courseID);
                if (rString == "Success")
                {
                    App.loginResponse.expired = false;
                    IsClosed = false;
                    IsActive = true;

                    await Application.Current.MainPage.DisplayAlert("Info", "The current course has been reopened for students.", "OK");
                }

                IsBusy = false;
            }
            );
        }

        /// <summary>
        /// Each change to a non-zero value reloads data for that test number through GetData, which
        /// also writes it to App.loginResponse.TestNo. Example: selecting 2 calls GetData(2), while
        /// 0 or null only disables the menu. PropertyChanged is raised after GetData starts its
        /// background task, not after the task finishes.
        /// </summary>
        public int? SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (value == _selectedIndex)
                    return;

                _selectedIndex = value;

                if (_selectedIndex.HasValue && _selectedIndex != 0)
                {
                    GetData(Convert.ToInt32(_selectedIndex));
                }
                else
                {
                    IsEnabled = false;
                }
                                
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Becomes true only when a GetData run finishes without error, including the GetData(1)
        /// call from the constructor.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isenabled; }
            set
            {
                if (value == _isenabled)
                    return;

                _isenabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsInstructor
        {
            get { return _isinstructor; }
            set
            {
                if (value == _isinstructor)
                    return;

                _isinstructor = value;
                OnPropertyChanged();
            }
        }

        public bool IsStudent
        {
            get { return _isstudent; }
            set
            {
                if (value == _isstudent)
                    return;

                _isstudent = value;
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

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (value == _isActive)
                    return;

                _isActive = value;
                OnPropertyChanged();
            }
        }

        public bool IsClosed
        {
            get { return _isClosed; }
            set
            {
                if (value == _isClosed)
                    return;

                _isClosed = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each change is also sent to the server through UpdateSunglass, which skips the call when
        /// the stored result already holds that value.
        /// </summary>
        public bool IsSunglass
        {
            get
            {
                return _isSunglass;
            }
            set
            {
                if (value == _isSunglass)
                    return;

                _isSunglass = value;

                UpdateSunglass(_isSunglass);

                OnPropertyChanged();

            }

        }

        public int rowIndex
        {
            get { return _rowindex; }
            set
            {
                if (value == _rowindex)
                    return;

                _rowindex = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Sets TestNo at once, then loads on a background task. Instructors need four calls in
        /// order (test keys, all answers, result list, practice keys); each runs only if the one
        /// before returned non-null, and the first null sets the error text. Students load test
        /// results, then practice results for the course, test number and student ID. On error an
        /// alert is shown and TestNo and SelectedIndex go back to 0; otherwise IsEnabled becomes
        /// true.
        /// </summary>
        private void GetData(int testno)
        {
            App.loginResponse.TestNo = testno;

            Task.Run(async () =>
            {
                // IsBusy and the other properties here are set from the background task, so
                // PropertyChanged is raised on that thread.
                IsBusy = true;

                string ErrorMsg = "";

                if (App.loginResponse != null)
                {
                    if (App.IsInstructor)
                    {
                        var result = await APIService.GetTestKeysAsync(App.loginResponse);

                        if (result == null)
                        {
                            ErrorMsg = "Fail to get information from server, please try again.";
                        }
                        else
                        {
                            App._SmokeSchoolTestKey = result;

                            var anresult = await APIService.GetAllAnswers(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);

                            if (anresult == null)
                            {
                                ErrorMsg = "Fail to get all student answers, please try again.";
                            }
                            else
                            {
                                App._AllAnswers = anresult;

                                var rresult = await APIService.GetResultList(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);

                                if (rresult==null)
                                {
                                    ErrorMsg = "Fail to get fail and pass list, please check your internet connection.";
                                }
                                else
                                {
                                    App._ResultList = rresult;

                                    var kresult = await APIService.GetPracticeKey(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);

                                    if (kresult == null)
                                    {
                                        ErrorMsg = "Fail to get practice keys, please check your internet connection.";
                                    }
                                    else
                                    {
                                        App._practiceKeys = kresult;
                                        

                                    }
                                        
                                }
                            }
                        }
                    }
                    else if (App.IsStudent)
                    {
                        var result = await APIService.GetTestResultsAsync(App.loginResponse);

                        if (result != null)
                        {
                            App._SmokeSchoolTestResult = result;
                            // A non-null ExpiredCourseID marks the course as expired.
                            App.IsExpired = result.ExpiredCourseID != null;

                            if (result.Sunglass != null)
                            {
                                // Because the stored result was just replaced, UpdateSunglass
                                // sends nothing for a server value. When Sunglass is null and
                                // IsSunglass changes to false, UpdateSunglass does send false,
                                // since null differs from false.
                                IsSunglass = (bool)result.Sunglass;
                            }
                            else
                            {
                                IsSunglass = false;
                            }

                            

                            // Each colour counts as evaluated when its TR value is present.
                            // Example: BlackTR set and WhiteTR null give IsBlackEvaluated true and
                            // IsWhiteEvaluated false.
                            if (App._SmokeSchoolTestResult.BlackTR != null && App._SmokeSchoolTestResult.WhiteTR != null)
                            {
                                App.IsWhiteEvaluated = true;
                                App.IsBlackEvaluated = true;
                            }
                            else if (App._SmokeSchoolTestResult.BlackTR != null && App._SmokeSchoolTestResult.WhiteTR == null)
                            {
                                App.IsWhiteEvaluated = false;
                                App.IsBlackEvaluated = true;
                            }
                            else if (App._SmokeSchoolTestResult.BlackTR == null && App._SmokeSchoolTestResult.WhiteTR != null)
                            {
                                App.IsWhiteEvaluated = true;
                                App.IsBlackEvaluated = false;
                            }
                            else
                            {
                                App.IsWhiteEvaluated = false;
                                App.IsBlackEvaluated = false;
                            }
                        }

                        // Checks the App field rather than result, so a failed reload still goes
                        // on with a result kept from an earlier load.
                        if (App._SmokeSchoolTestResult == null)
                        {
                            ErrorMsg = "Fail to get information from server, please check your internet connection.";
                        }
                        else
                        {
                            var rresult = await APIService.GetPracticeResult(App.loginResponse.courseID, App.loginResponse.TestNo, App.loginResponse.studentID);

                            if (rresult==null)
                            {
                                ErrorMsg = "Fail to get practice results, please check your internet connection.";
                            }
                            else
                            {
                                App._practiceResults = rresult;
                            }

 

                        }
                    }

                    if (ErrorMsg != "")
                    {
                        // The alert is awaited on the main thread, so the menu is reset only after
                        // the user closes it.
                        await Device.InvokeOnMainThreadAsync(() => Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error",ErrorMsg,"Close"));
                        IsEnabled = false;
                        App.loginResponse.TestNo = 0;
                        // Going through the setter disables the menu and raises PropertyChanged so
                        // the picker shows the reset.
                        SelectedIndex = 0;
                    }
                    else
                    {
                        
                        IsEnabled = true;
                    }
                }

                IsBusy = false;
            });

        }

        /// <summary>
        /// Sends the flag only when a stored result exists and its Sunglass differs from the new
        /// value, and updates the stored value only when the server call returns true.
        /// </summary>
        private void UpdateSunglass(bool? isSunglass)
        {
            Task.Run(async () =>
            {

                if (App._SmokeSchoolTestResult != null)
                {
                    if (App._SmokeSchoolTestResult.Sunglass != isSunglass)
                    {
                        var result = await APIService.UpdateSunglass(App._SmokeSchoolTestResult.SmokeSchoolTestID, isSunglass);

                        if (result)
                            App._SmokeSchoolTestResult.Sunglass = isSunglass;
                    }
                }
                
            });
        }

        /// <summary>
        /// Copies the SmokeSchoolTestID and the 25 black plume values from the shared result into
        /// testresult. The ID is copied only when BlackSmokeID is set; otherwise testresult keeps
        /// its existing ID. App._SmokeSchoolTestResult must be non-null.
        /// </summary>
        private void CreateBlackSmoke(BlackSmokeTestResult testresult)
        {
            if (App._SmokeSchoolTestResult.BlackSmokeID != null)
            {
                testresult.ID = (int)App._SmokeSchoolTestResult.BlackSmokeID;
            }

            testresult.SmokeSchoolTestID = App._SmokeSchoolTestResult.SmokeSchoolTestID;
            testresult.Plume1 = App._SmokeSchoolTestResult.BlackPlume1;
            testresult.Plume2 = App._SmokeSchoolTestResult.BlackPlume2;
            testresult.Plume3 = App._SmokeSchoolTestResult.BlackPlume3;
            testresult.Plume4 = App._SmokeSchoolTestResult.BlackPlume4;
            testresult.Plume5 = App._SmokeSchoolTestResult.BlackPlume5;
            testresult.Plume6 = App._SmokeSchoolTestResult.BlackPlume6;
            testresult.Plume7 = App._SmokeSchoolTestResult.BlackPlume7;
            testresult.Plume8 = App._SmokeSchoolTestResult.BlackPlume8;
            testresult.Plume9 = App._SmokeSchoolTestResult.BlackPlume9;
            testresult.Plume10 = App._SmokeSchoolTestResult.BlackPlume10;
            testresult.Plume11 = App._SmokeSchoolTestResult.BlackPlume11;
            testresult.Plume12 = App._SmokeSchoolTestResult.BlackPlume12;
            testresult.Plume13 = App._SmokeSchoolTestResult.BlackPlume13;
            testresult.Plume14 = App._SmokeSchoolTestResult.BlackPlume14;
            testresult.Plume15 = App._SmokeSchoolTestResult.BlackPlume15;
            testresult.Plume16 = App._SmokeSchoolTestResult.BlackPlume16;
            testresult.Plume17 = App._SmokeSchoolTestResult.BlackPlume17;
            testresult.Plume18 = App._SmokeSchoolTestResult.BlackPlume18;
            testresult.Plume19 = App._SmokeSchoolTestResult.BlackPlume19;
            testresult.Plume20 = App._SmokeSchoolTestResult.BlackPlume20;
            testresult.Plume21 = App._SmokeSchoolTestResult.BlackPlume21;
            testresult.Plume22 = App._SmokeSchoolTestResult.BlackPlume22;
            testresult.Plume23 = App._SmokeSchoolTestResult.BlackPlume23;
            testresult.Plume24 = App._SmokeSchoolTestResult.BlackPlume24;
            testresult.Plume25 = App._SmokeSchoolTestResult.BlackPlume25;
        }

        /// <summary>
        /// Same mapping as CreateBlackSmoke, using the white plumes and WhiteSmokeID.
        /// </summary>
        private void CreateWhiteSmoke(WhiteSmokeTestResult testresult)
        {
            if (App._SmokeSchoolTestResult.WhiteSmokeID != null)
            {
                testresult.ID = (int)App._SmokeSchoolTestResult.WhiteSmokeID;
            }

            testresult.SmokeSchoolTestID = App._SmokeSchoolTestResult.SmokeSchoolTestID;
            testresult.Plume1 = App._SmokeSchoolTestResult.WhitePlume1;
            testresult.Plume2 = App._SmokeSchoolTestResult.WhitePlume2;
            testresult.Plume3 = App._SmokeSchoolTestResult.WhitePlume3;
            testresult.Plume4 = App._SmokeSchoolTestResult.WhitePlume4;
            testresult.Plume5 = App._SmokeSchoolTestResult.WhitePlume5;
            testresult.Plume6 = App._SmokeSchoolTestResult.WhitePlume6;
            testresult.Plume7 = App._SmokeSchoolTestResult.WhitePlume7;
            testresult.Plume8 = App._SmokeSchoolTestResult.WhitePlume8;
            testresult.Plume9 = App._SmokeSchoolTestResult.WhitePlume9;
            testresult.Plume10 = App._SmokeSchoolTestResult.WhitePlume10;
            testresult.Plume11 = App._SmokeSchoolTestResult.WhitePlume11;
            testresult.Plume12 = App._SmokeSchoolTestResult.WhitePlume12;
            testresult.Plume13 = App._SmokeSchoolTestResult.WhitePlume13;
            testresult.Plume14 = App._SmokeSchoolTestResult.WhitePlume14;
            testresult.Plume15 = App._SmokeSchoolTestResult.WhitePlume15;
            testresult.Plume16 = App._SmokeSchoolTestResult.WhitePlume16;
            testresult.Plume17 = App._SmokeSchoolTestResult.WhitePlume17;
            testresult.Plume18 = App._SmokeSchoolTestResult.WhitePlume18;
            testresult.Plume19 = App._SmokeSchoolTestResult.WhitePlume19;
            testresult.Plume20 = App._SmokeSchoolTestResult.WhitePlume20;
            testresult.Plume21 = App._SmokeSchoolTestResult.WhitePlume21;
            testresult.Plume22 = App._SmokeSchoolTestResult.WhitePlume22;
            testresult.Plume23 = App._SmokeSchoolTestResult.WhitePlume23;
            testresult.Plume24 = App._SmokeSchoolTestResult.WhitePlume24;
            testresult.Plume25 = App._SmokeSchoolTestResult.WhitePlume25;
        }

        public ICommand practiceCommand { get; set; }
        public ICommand testCommand { get; set; }
        public ICommand logoutCommand { get; set; }
        public ICommand securityCommand { get; set; }
        public ICommand closeCommand { get; set; }
        public ICommand openCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
