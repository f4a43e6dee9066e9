/*
 * Drives the landing page for students and instructors on either the Practice or the Test flow,
 * chosen by App.pageType. The constructor reads shared App state (login response, role flags,
 * cached test result or key) to decide which entry, plot, chart and result controls are enabled or
 * visible, and it builds the navigation commands. Choosing a practice number through SelectedIndex
 * calls GetData, which picks or creates the current practice record or key in App and, for
 * instructors, fetches the result list in the background. The result command later reads that same
 * App state and either opens a result page or shows an info alert.
 */
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Services;
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Windows.Input;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// Keeps no records of its own beyond UI flags; the records it works on live in static App
    /// fields, so a change made to them elsewhere alters what the next command here sees.
    /// </summary>
    public class LandingPageViewModel : INotifyPropertyChanged
    {
        private bool _isenabled;
        private bool _iswhiteentryenabled;
        private bool _isblackentryenabled;
        private bool _ispracticevisible;
        private bool _ischartvisible;
        private bool _isplotvisible;
        private bool _ispractice;
        private bool _istest;
        private bool _ispracticeenabled;
        private bool _ispracticetip;
        private bool _istesttip;
        private string _testtext;
        /// <summary>
        /// Starts as null, so the constructor's assignment of 0 on the Practice page counts as a
        /// change and runs the setter body.
        /// </summary>
        private int? _selectedIndex;
        private bool _isBusy;
        /// <summary>
        /// Used by the practice, black and white entry commands and by the queued return to the
        /// login page; the plot, result and chart commands capture the constructor's navigation
        /// argument, which is the same object.
        /// </summary>
        private INavigation _navigation;
        private int _rowno;
        private int _rowno1;
        private string _testnostatus;

        /// <summary>
        /// A plain auto-property with no PropertyChanged call, so only its value at construction
        /// reaches the page; a later change would not update bindings.
        /// </summary>
        public string PageTitle { get; set; }

        public LandingPageViewModel(INavigation navigation)
        {
            _navigation = navigation;
            IsEnabled = false;
            IsWhiteEntryEnabled = false;
            IsBlackEntryEnabled = false;
            IsPlotVisible = false;
            IsPracticeEnabled = false;
            IsChartVisible = false;
            // Set before any data check, so it stays true even when the constructor schedules the
            // return to the login page.
            App.hasLoadLandingPage = true;
            // Reads App.loginResponse directly, so constructing this model needs a non-null login
            // response; a null one throws here, before the page-type and role checks run.
            TestNoStatus = "You are working on Test " + App.loginResponse.TestNo;

            if (App.pageType == "Practice")
            {
                PageTitle = "Practice";
                IsPractice = true;
                IsTest = false;
                TestText = "Practice Result";
                // Goes through the SelectedIndex setter: 0 differs from the initial null, GetData
                // is not called, and the practice and result buttons stay off until a practice
                // number other than 0 is chosen.
                SelectedIndex = 0;
                if (App.IsStudent)
                {
                    IsPracticeTip = true;
                }
            }
            else if (App.pageType == "Test")
            {
                PageTitle = "Test";
                IsPractice = false;
                IsTest = true;
                TestText = "Test Result";
                if (App.IsStudent)
                {
                    IsTestTip = true;
                }
            }


            // rowNo and rowNo1 become 5 and 6 for students and 4 and 5 for instructors; any other
            // user leaves both at 0.
            if (App.IsStudent)
            {
                rowNo = 5;
                rowNo1 = 6;
                if (App._SmokeSchoolTestResult == null)
                {
                    // The alert, ClearAll and push to a fresh login page are queued on the main
                    // thread, so they run after the constructor returns; the constructor meanwhile
                    // goes on setting the remaining flags.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // DisplayAlert is not awaited, so ClearAll and the push to the login page
                        // run right away rather than after the user closes the alert.
                        Application.Current.MainPage.DisplayAlert("Error", "Fail to get smoke school test result from server, please check your internet connection.", "Close");
                        App.ClearAll();
                        NavigationPage lp = new NavigationPage(new LoginPage());
                        NavigationPage.SetHasNavigationBar(lp, false);
                         _navigation.PushAsync(lp);
                    });
                }
                if (App._SmokeSchoolTestResult != null)
                {
                    // Each colour's entry stays open only while its total PD is still missing, so
                    // a colour that has a total can't be entered again; for example, BlackTotalPD
                    // set with WhiteTotalPD null gives black off and white on. The four branches
                    // cover every combination of the two HasValue checks.
                    if (App._SmokeSchoolTestResult.BlackTotalPD.HasValue && App._SmokeSchoolTestResult.WhiteTotalPD.HasValue)
                    {
                        IsBlackEntryEnabled = false;
                        IsWhiteEntryEnabled = false;
                    }
                    else if (App._SmokeSchoolTestResult.BlackTotalPD.HasValue && !App._SmokeSchoolTestResult.WhiteTotalPD.HasValue)
                    {
                        IsBlackEntryEnabled = false;
                        IsWhiteEntryEnabled = true;
                    }
                    else if (!App._SmokeSchoolTestResult.BlackTotalPD.HasValue && App._SmokeSchoolTestResult.WhiteTotalPD.HasValue)
                    {
                        IsBlackEntryEnabled = true;
                        IsWhiteEntryEnabled = false;
                    }
                    else if (!App._SmokeSchoolTestResult.BlackTotalPD.HasValue && !App._SmokeSchoolTestResult.WhiteTotalPD.HasValue)
                    {
                        IsBlackEntryEnabled = true;
                        IsWhiteEntryEnabled = true;
                    }
                    else
                    {
                        IsBlackEntryEnabled = true;
                        IsWhiteEntryEnabled = true;
                    }
                    
                }
                else
                {
                    // Reached when no result is cached: both entries are enabled, even though the
                    // queued error path will leave for the login page.
                    IsBlackEntryEnabled = true;
                    IsWhiteEntryEnabled = true;
                }

                // On the Test page students get the plot button and an enabled result button; on
                // the Practice page the result button waits for GetData.
                if (App.pageType == "Test")
                {
                    IsPlotVisible = true;
                }
                if (App.pageType == "Test")
                {
                    IsEnabled = true;
                }
            }
            else if (App.IsInstructor)
            {
                rowNo = 4;
                rowNo1 = 5;
                // The same queued error path as the student one, keyed on the instructor's test
                // key instead of the result.
                if (App._SmokeSchoolTestKey == null)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Application.Current.MainPage.DisplayAlert("Error", "Fail to get smoke school test result from server, please check your internet connection.", "Close");
                        App.ClearAll();
                        NavigationPage lp = new NavigationPage(new LoginPage());
                        NavigationPage.SetHasNavigationBar(lp, false);
                        _navigation.PushAsync(lp);
                    });
                }
                
                // Instructors can always open both entry pages, whatever the key holds.
                IsBlackEntryEnabled = true;
                IsWhiteEntryEnabled = true;
                if (App.pageType == "Test")
                {
                    if (App._SmokeSchoolTestKey != null)
                    {
                        // The result button opens once the key is full: all 50 black and white
                        // plumes, or all 25 black plumes, or all 25 white plumes. With any gap in
                        // both colours, such as white plume 7 and black plume 2 missing, it stays
                        // off.
                        if (App._SmokeSchoolTestKey.BPlume1.HasValue && App._SmokeSchoolTestKey.BPlume2.HasValue && App._SmokeSchoolTestKey.BPlume3.HasValue &&
                                App._SmokeSchoolTestKey.BPlume4.HasValue && App._SmokeSchoolTestKey.BPlume5.HasValue && App._SmokeSchoolTestKey.BPlume6.HasValue &&
                                App._SmokeSchoolTestKey.BPlume7.HasValue && App._SmokeSchoolTestKey.BPlume8.HasValue && App._SmokeSchoolTestKey.BPlume9.HasValue &&
                                App._SmokeSchoolTestKey.BPlume10.HasValue && App._SmokeSchoolTestKey.BPlume11.HasValue && App._SmokeSchoolTestKey.BPlume12.HasValue &&
                                App._SmokeSchoolTestKey.BPlume13.HasValue && App._SmokeSchoolTestKey.BPlume14.HasValue && App._SmokeSchoolTestKey.BPlume15.HasValue &&
                                App._SmokeSchoolTestKey.BPlume16.HasValue && App._SmokeSchoolTestKey.BPlume17.HasValue && App._SmokeSchoolTestKey.BPlume18.HasValue &&
                                App._SmokeSchoolTestKey.BPlume19.HasValue && App._SmokeSchoolTestKey.BPlume20.HasValue && App._SmokeSchoolTestKey.BPlume21.HasValue &&
                                App._SmokeSchoolTestKey.BPlume22.HasValue && App._SmokeSchoolTestKey.BPlume23.HasValue && App._SmokeSchoolTestKey.BPlume24.HasValue &&
                                App._SmokeSchoolTestKey.BPlume25.HasValue && App._SmokeSchoolTestKey.WPlume1.HasValue && App._SmokeSchoolTestKey.WPlume2.HasValue && 
                                App._SmokeSchoolTestKey.WPlume3.HasValue && App._SmokeSchoolTestKey.WPlume4.HasValue && App._SmokeSchoolTestKey.WPlume5.HasValue && 
                                App._SmokeSchoolTestKey.WPlume6.HasValue && App._SmokeSchoolTestKey.WPlume7.HasValue && App._SmokeSchoolTestKey.WPlume8.HasValue && 
                                App._SmokeSchoolTestKey.WPlume9.HasValue && App._SmokeSchoolTestKey.WPlume10.HasValue && App._SmokeSchoolTestKey.WPlume11.HasValue && 
                                App._SmokeSchoolTestKey.WPlume12.HasValue && App._SmokeSchoolTestKey.WPlume13.HasValue && App._SmokeSchoolTestKey.WPlume14.HasValue && 
                                App._SmokeSchoolTestKey.WPlume15.HasValue && App._SmokeSchoolTestKey.WPlume16.HasValue && App._SmokeSchoolTestKey.WPlume17.HasValue && 
                                App._SmokeSchoolTestKey.WPlume18.HasValue && App._SmokeSchoolTestKey.WPlume19.HasValue && App._SmokeSchoolTestKey.WPlume20.HasValue && 
                                App._SmokeSchoolTestKey.WPlume21.HasValue && App._SmokeSchoolTestKey.WPlume22.HasValue && App._SmokeSchoolTestKey.WPlume23.HasValue && 
                                App._SmokeSchoolTestKey.WPlume24.HasValue && App._SmokeSchoolTestKey.WPlume25.HasValue)
                        {
                            IsEnabled = true;
                        }
                        else if (App._SmokeSchoolTestKey.BPlume1.HasValue && App._SmokeSchoolTestKey.BPlume2.HasValue && App._SmokeSchoolTestKey.BPlume3.HasValue &&
                                App._SmokeSchoolTestKey.BPlume4.HasValue && App._SmokeSchoolTestKey.BPlume5.HasValue && App._SmokeSchoolTestKey.BPlume6.HasValue &&
                                App._SmokeSchoolTestKey.BPlume7.HasValue && App._SmokeSchoolTestKey.BPlume8.HasValue && App._SmokeSchoolTestKey.BPlume9.HasValue &&
                                App._SmokeSchoolTestKey.BPlume10.HasValue && App._SmokeSchoolTestKey.BPlume11.HasValue && App._SmokeSchoolTestKey.BPlume12.HasValue &&
                                App._SmokeSchoolTestKey.BPlume13.HasValue && App._SmokeSchoolTestKey.BPlume14.HasValue && App._SmokeSchoolTestKey.BPlume15.HasValue &&
                                App._SmokeSchoolTestKey.BPlume16.HasValue && App._SmokeSchoolTestKey.BPlume17.HasValue && App._SmokeSchoolTestKey.BPlume18.HasValue &&
                                App._SmokeSchoolTestKey.BPlume19.HasValue && App._SmokeSchoolTestKey.BPlume20.HasValue && App._SmokeSchoolTestKey.BPlume21.HasValue &&
                                App._SmokeSchoolTestKey.BPlume22.HasValue && App._SmokeSchoolTestKey.BPlume23.HasValue && App._SmokeSchoolTestKey.BPlume24.HasValue &&
                                App._SmokeSchoolTestKey.BPlume25.HasValue)
                        {
                            IsEnabled = true;
                        }
                        else if (App._SmokeSchoolTestKey.WPlume1.HasValue && App._SmokeSchoolTestKey.WPlume2.HasValue && App._SmokeSchoolTestKey.WPlume3.HasValue &&
                                App._SmokeSchoolTestKey.WPlume4.HasValue && App._SmokeSchoolTestKey.WPlume5.HasValue && App._SmokeSchoolTestKey.WPlume6.HasValue &&
                                App._SmokeSchoolTestKey.WPlume7.HasValue && App._SmokeSchoolTestKey.WPlume8.HasValue && App._SmokeSchoolTestKey.WPlume9.HasValue &&
                                App._SmokeSchoolTestKey.WPlume10.HasValue && App._SmokeSchoolTestKey.WPlume11.HasValue && App._SmokeSchoolTestKey.WPlume12.HasValue &&
                                App._SmokeSchoolTestKey.WPlume13.HasValue && App._SmokeSchoolTestKey.WPlume14.HasValue && App._SmokeSchoolTestKey.WPlume15.HasValue &&
                                App._SmokeSchoolTestKey.WPlume16.HasValue && App._SmokeSchoolTestKey.WPlume17.HasValue && App._SmokeSchoolTestKey.WPlume18.HasValue &&
                                App._SmokeSchoolTestKey.WPlume19.HasValue && App._SmokeSchoolTestKey.WPlume20.HasValue && App._SmokeSchoolTestKey.WPlume21.HasValue &&
                                App._SmokeSchoolTestKey.WPlume22.HasValue && App._SmokeSchoolTestKey.WPlume23.HasValue && App._SmokeSchoolTestKey.WPlume24.HasValue &&
                                App._SmokeSchoolTestKey.WPlume25.HasValue)
                        {
                            IsEnabled = true;
                        }else
                        {
                            IsEnabled = false;
                        }

                    }
                    // Chart visibility depends only on the page type, not on whether a key was
                    // loaded.
                    IsChartVisible = true;
                }
            }
            else
            {
                // A user who is neither student nor instructor gets no entry pages; IsEnabled and
                // the plot and chart flags keep their false defaults.
                IsWhiteEntryEnabled = false;
                IsBlackEntryEnabled = false;
            }
            // Each tap creates a new page instance, so repeated taps push repeated pages.
            practiceCommand = new Command(() => _navigation.PushAsync(new Practice()));
            btestCommand = new Command(() => _navigation.PushAsync(new BlackSmoke()));
            wtestCommand = new Command(() => _navigation.PushAsync(new WhiteSmoke()));
            // Sets IsBusy before scheduling the push; this command does not set it back to false.
            plotCommand = new Command(() => {
                IsBusy = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    navigation.PushAsync(new Plot());
                });
                
            });
            // The outer lambda awaits nothing; the real work is the async lambda queued on the
            // main thread, so the command returns at once. IsBusy goes back to false only in the
            // branches that show an alert, and the branches that navigate leave it true.
            resultCommand = new Command(async () => {
                IsBusy = true;
                Device.BeginInvokeOnMainThread(async () => {
                    if (App.pageType == "Test")
                    {
                        if (App.IsStudent)
                        {
                            // Fetches the result again on every tap instead of trusting the cached
                            // App._SmokeSchoolTestResult, so totals submitted after the page
                            // opened are picked up.
                            SmokeSchoolTestResult r = await APIService.GetTestResultsAsync(App.loginResponse);
                            if (r != null)
                            {
                                App._SmokeSchoolTestResult = r;
                                // The result page opens when at least one colour total is present;
                                // only when BlackTotalPD and WhiteTotalPD are both null does the
                                // student get the info alert.
                                if (!(App._SmokeSchoolTestResult.BlackTotalPD == null && App._SmokeSchoolTestResult.WhiteTotalPD == null))
                                {
                                    await navigation.PushAsync(new TestResult());
                                } else
                                {
                                    IsBusy = false;
                                    await Application.Current.MainPage.DisplayAlert("Info", "Test results will become available once the instructor submits the keys.", "OK");
                                }
                            } else
                            {
                                // A null fetch leaves the earlier cached result in App as it was.
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Info", "Failed to get test result, please try again", "OK");
                            }
                            
                        }
                        else if (App.IsInstructor)
                        {
                            // Instructors open their result page with no fetch here.
                            await navigation.PushAsync(new InstructorResult());

                        }
                    }
                    else if (App.pageType == "Practice")
                    {
                        if (App.IsStudent)
                        {
                            // The request is sent before the placeholder check below, so it still
                            // goes out when its list then goes unused.
                            var r1 = await APIService.GetPracticeResult(App.loginResponse.courseID, App.loginResponse.TestNo, App.loginResponse.studentID);
                            // ID -9999 marks the placeholder that GetData creates for a practice
                            // with no stored record, so no result exists to show. A null current
                            // practice (an earlier tap found no match) is looked up again.
                            if (App._practiceResult?.ID != -9999)
                            {
                                // The fetched list replaces the cached list only when the fetch
                                // succeeded.
                                if (r1 != null)
                                {
                                    App._practiceResults = r1;
                                }
                                if (App._practiceResults != null)
                                {
                                    // Selects by App._practiceno, which GetData set when the
                                    // practice number was chosen.
                                    App._practiceResult = App._practiceResults.Where(a => a.PracticeNo == App._practiceno).FirstOrDefault();
                                }
                                // A record without Result1 counts as having no result and gets the
                                // same alert as a missing record.
                                if ((App._practiceResult != null) && App._practiceResult.Result1 != null)
                                {
                                    await navigation.PushAsync(new PracticeResultPage());
                                }
                                else
                                {
                                    IsBusy = false;
                                    await Application.Current.MainPage.DisplayAlert("Info", "The practice result will be available once the instructor submits the practice keys.", "OK");
                                }
                            }
                            else
                            {
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Info", "The practice result will be available once the instructor submit the practice keys.", "OK");
                            }
                        }
                        else if (App.IsInstructor)
                        {
                            // Instructors open their practice result page without any fetch or
                            // check here.
                            await navigation.PushAsync(new Pages.InstructorPracticeResult());
                        }
                    }
                });
                
            });
            // IsChartVisible is set true only for instructors on the Test page, and this command
            // pushes a new chart page on each tap.
            chartCommand = new Command(async () =>
            {
                await navigation.PushAsync(new InstructorResultChart());
            });
        }

        public int? SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (_selectedIndex == value)
                {
                    return;
                }
                _selectedIndex = value;
                // Any number other than 0, for example 2, loads practice 2 through GetData; 0 or
                // null turns the practice and result buttons off. GetData runs before
                // PropertyChanged is raised for SelectedIndex, so the flags it sets are announced
                // first.
                if (_selectedIndex!=null && _selectedIndex != 0)
                {
                    GetData(Convert.ToInt32(_selectedIndex));
                }
                else
                {
                    IsPracticeEnabled = false;
                    IsEnabled = false;
                }
                OnPropertyChanged(nameof(SelectedIndex));
            }
        }

        public bool IsPracticeVisible
        {
            get
            {
                return _ispracticevisible;
            }
            set
            {
                // Like every bindable setter in this class, it returns early on an equal value, so
                // PropertyChanged fires only on a real change.
                if (value == _ispracticevisible)
                {
                    return;
                }
                _ispracticevisible = value;
                OnPropertyChanged(nameof(IsPracticeVisible));
            }
        }

        public bool IsChartVisible
        {
            get
            {
                return _ischartvisible;
            }
            set
            {
                if (value == _ischartvisible)
                {
                    return;
                }
                _ischartvisible = value;
                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        public bool IsPlotVisible
        {
            get
            {
                return _isplotvisible;
            }
            set
            {
                if (value == _isplotvisible)
                {
                    return;
                }
                _isplotvisible = value;
                OnPropertyChanged(nameof(IsPlotVisible));
            }
        }

        public bool IsWhiteEntryEnabled
        {
            get
            {
                return _iswhiteentryenabled;
            }
            set
            {
                if (value == _iswhiteentryenabled)
                {
                    return;
                }
                _iswhiteentryenabled = value;
                OnPropertyChanged(nameof(IsWhiteEntryEnabled));
            }
        }

        public bool IsBlackEntryEnabled
        {
            get
            {
                return _isblackentryenabled;
            }
            set
            {
                if (value == _isblackentryenabled)
                {
                    return;
                }
                _isblackentryenabled = value;
                OnPropertyChanged(nameof(IsBlackEntryEnabled));
            }
        }

        /// <summary>
        /// Turned on by the constructor on Test pages (for students always, for instructors when
        /// the key is full), by GetData for students on the Practice page, and by the instructor
        /// background fetch when the list is not empty; turned off when SelectedIndex returns to 0
        /// or null.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isenabled;
            }
            set
            {
                if (value == _isenabled)
                {
                    return;
                }
                _isenabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public bool IsPractice
        {
            get
            {
                return _ispractice;
            }
            set
            {
                if (value == _ispractice)
                {
                    return;
                }
                _ispractice = value;
                OnPropertyChanged(nameof(IsPractice));
            }
        }

        public bool IsTest
        {
            get
            {
                return _istest;
            }
            set
            {
                if (value == _istest)
                {
                    return;
                }
                _istest = value;
                OnPropertyChanged(nameof(IsTest));
            }
        }

        /// <summary>
        /// Becomes true once GetData finishes without throwing, for any role, and goes false again
        /// when SelectedIndex is 0 or null.
        /// </summary>
        public bool IsPracticeEnabled
        {
            get
            {
                return _ispracticeenabled;
            }
            set
            {
                if (value == _ispracticeenabled)
                {
                    return;
                }
                _ispracticeenabled = value;
                OnPropertyChanged(nameof(IsPracticeEnabled));
            }
        }

        public string TestText
        {
            get
            {
                return _testtext;
            }
            set
            {
                if (value == _testtext)
                {
                    return;
                }
                _testtext = value;
                OnPropertyChanged(nameof(TestText));
            }
        }

        /// <summary>
        /// Set true by the plot and result commands and set false only by the result command's
        /// alert branches.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                if (value == _isBusy)
                {
                    return;
                }
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public bool IsPracticeTip
        {
            get
            {
                return _ispracticetip;
            }
            set
            {
                if (value == _ispracticetip)
                {
                    return;
                }
                _ispracticetip = value;
                OnPropertyChanged(nameof(IsPracticeTip));
            }
        }

        public bool IsTestTip
        {
            get
            {
                return _istesttip;
            }
            set
            {
                if (value == _istesttip)
                {
                    return;
                }
                _istesttip = value;
                OnPropertyChanged(nameof(IsTestTip));
            }
        }

        public string TestNoStatus
        {
            get
            {
                return _testnostatus;
            }
            set
            {
                if (value == _testnostatus)
                {
                    return;
                }
                _testnostatus = value;
                OnPropertyChanged(nameof(TestNoStatus));
            }
        }

        /// <summary>
        /// 5 for students, 4 for instructors, 0 for anyone else.
        /// </summary>
        public int rowNo
        {
            get
            {
                return _rowno;
            }
            set
            {
                if (value == _rowno)
                {
                    return;
                }
                _rowno = value;
                OnPropertyChanged(nameof(rowNo));
            }
        }

        /// <summary>
        /// Set alongside rowNo and always one more than it when set: 6 for students, 5 for
        /// instructors.
        /// </summary>
        public int rowNo1
        {
            get
            {
                return _rowno1;
            }
            set
            {
                if (value == _rowno1)
                {
                    return;
                }
                _rowno1 = value;
                OnPropertyChanged(nameof(rowNo1));
            }
        }

        /// <summary>
        /// Makes practiceno the shared current practice and points the role's current record or key
        /// at it, creating a placeholder when none matches.
        /// </summary>
        private void GetData(int practiceno)
        {
            try
            {
                // Stored first so that the instructor background fetch and the student result
                // command compare against the latest choice.
                App._practiceno = practiceno;
                if (App.IsStudent)
                {
                    if (App._practiceResults != null)
                    {
                        // FirstOrDefault gives null when no record matches, and that null leads to
                        // the placeholder branch below, as does (with no cached list) a current
                        // practice of another number.
                        App._practiceResult = App._practiceResults.Where(a => a.PracticeNo == practiceno).FirstOrDefault();
                    }
                    // For example, with a cached list holding practices 1 and 2 and practiceno 3,
                    // nothing matches, so a placeholder with ID -9999 and PracticeNo 3 is built
                    // from the login's course and test number and appended; choosing 3 again later
                    // finds that placeholder in the list. With no cached list, the placeholder
                    // lives only in App._practiceResult.
                    if (App._practiceResult == null || App._practiceResult.PracticeNo != practiceno)
                    {
                        App._practiceResult = new PracticeResultView();
                        App._practiceResult.ID = -9999;
                        App._practiceResult.PracticeNo = practiceno;
                        App._practiceResult.CourseID = App.loginResponse.courseID;
                        App._practiceResult.TestNo = App.loginResponse.TestNo;
                        App._practiceResults?.Add(App._practiceResult);
                    }
                    // Students get the result button from here only on the Practice page; on a
                    // Test page IsEnabled keeps its value.
                    if (App.pageType == "Practice")
                    {
                        IsEnabled = true;
                    }
                }
                else if (App.IsInstructor)
                {
                    if (App._practiceKeys != null)
                    {
                        App._practiceKey = App._practiceKeys.Where(a => a.PracticeNo == practiceno).FirstOrDefault();
                    }
                    // Mirrors the student branch for keys: an unmatched practice number gets a key
                    // with ID -9999 for that number, appended to App._practiceKeys when that list
                    // exists.
                    if (App._practiceKey == null || App._practiceKey.PracticeNo != practiceno)
                    {
                        App._practiceKey = new PracticeKey();
                        App._practiceKey.ID = -9999;
                        App._practiceKey.PracticeNo = practiceno;
                        App._practiceKey.CourseID = App.loginResponse.courseID;
                        App._practiceKey.TestNo = App.loginResponse.TestNo;
                        App._practiceKeys?.Add(App._practiceKey);
                    }
                    // The task is started and not awaited, so GetData returns and
                    // IsPracticeEnabled is set before the list arrives; IsEnabled is later changed
                    // from this background task.
                    Task.Run(async () => {
                        var r2 = await APIService.GetPracticeResultList(App.loginResponse.courseID, App.loginResponse.TestNo, practiceno);
                        if (r2 == null)
                        {
                            // Only the alert is moved to the main thread; on failure the earlier
                            // list and IsEnabled stay as they were.
                            await Device.InvokeOnMainThreadAsync(() => Application.Current.MainPage.DisplayAlert("Error", "Fail to get instructor practice result list, please try again.", "Close"));
                        }
                        // A list of a practice that is no longer the selected one is dropped.
                        else if (practiceno == App._practiceno)
                        {
                            App._instructorPracticeResultList = r2;
                            // An empty list turns IsEnabled off, so a practice with zero results
                            // can't be opened.
                            if (App._instructorPracticeResultList!=null && App._instructorPracticeResultList.Count > 0)
                            {
                                IsEnabled = true;
                            }
                            else
                            {
                                IsEnabled = false;
                            }
                        }
                            
                            
                    });
                }
                // Reached for every role, including users who are neither student nor instructor.
                IsPracticeEnabled = true;

            }
            catch
            {
                // Only exceptions thrown before Task.Run returns reach this handler, and students
                // get the instructor wording too. Clearing App._practiceno makes a pending
                // instructor fetch drop its list, because practiceno no longer equals it.
                Application.Current.MainPage.DisplayAlert("Error", "Fail to get instructor practice result list, please try again.", "Close");
                App._practiceno = null;
            }
        }

        /// <summary>
        /// The commands the constructor assigns have plain setters with no PropertyChanged call, so
        /// replacing one later would not reach existing bindings.
        /// </summary>
        public ICommand btestCommand { get; set; }
        public ICommand wtestCommand { get; set; }
        public ICommand plotCommand { get; set; }
        public ICommand resultCommand { get; set; }
        public ICommand chartCommand { get; set; }
        public ICommand practiceCommand { get; set; }
        public ICommand updateCommand { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter passes nameof explicitly, so the CallerMemberName default is not relied on;
        /// the null-conditional call skips raising when nothing has subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) =>
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
