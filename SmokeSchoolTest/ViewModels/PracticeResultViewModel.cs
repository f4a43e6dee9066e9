/*
 * Holds three view models that read and write static state on App and call APIService.
 * PracticeResultViewModel turns the cached App._practiceResult into four rows for a result grid.
 * PracticeViewModel binds four nullable plume values for either an instructor, who edits the
 * practice key, or a student, who enters answers. Its commands save through APIService and then
 * refresh App's cached lists. RegistryViewModel checks a registration form field by field, then
 * sends it to APIService.RegisterUser. The App fields each constructor reads (_practiceResult,
 * _practiceKey, _practiceno, loginResponse) must be set before it runs.
 */
using DevExpress.XamarinForms.Charts;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using SmokeSchoolTest.Models;
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// Does no loading of its own. It only reshapes App._practiceResult, which
    /// PracticeViewModel.ResultCommand selects just before pushing PracticeResultPage.
    /// </summary>
    public class PracticeResultViewModel : INotifyPropertyChanged
    {
        List<ResultGridModel> _ResultList;
        /// <summary>
        /// The setter raises a change only when a different list reference is assigned. Calls to
        /// Add on the current list raise nothing, so a refresh needs a new list.
        /// </summary>
        public List<ResultGridModel> ResultList
        {
            get
            {
                return _ResultList;
            }
            set
            {
                if (_ResultList != value)
                {
                    _ResultList = value;
                    OnPropertyChanged("ResultList");
                }
            }

        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no argument, CallerMemberName fills in the calling property's name. When nothing
        /// has subscribed, PropertyChanged is null and the call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        Xamarin.Forms.INavigation _navigation;
        /// <summary>
        /// With no cached result, the constructor schedules an alert and a return to login, then
        /// exits early. In that case _navigation and ResultList stay null, so bindings must
        /// tolerate a null list.
        /// </summary>
        public PracticeResultViewModel(Xamarin.Forms.INavigation navigation)
        {
            if(App._practiceResult == null)
            {
                // BeginInvokeOnMainThread queues the work, so the constructor returns before any
                // of it runs. DisplayAlert is not awaited, which means App.ClearAll and the push
                // to LoginPage happen without waiting for the user to close the alert.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Application.Current.MainPage.DisplayAlert("Error", "Fail to get practice result, please check your internet connection.", "Close");
                    App.ClearAll();
                    NavigationPage page = new NavigationPage(new LoginPage());
                    // The login page is wrapped in its own NavigationPage with the bar hidden
                    // before it is pushed.
                    NavigationPage.SetHasNavigationBar(page, false);
                    navigation.PushAsync(page);
                });
                return;
            }
            _navigation = navigation;           
            ResultList = new List<ResultGridModel>();
            // Each row pairs the student's answer (PlumeN) with the key (KeyN/keyN) and the stored
            // ResultN as delta. Rows always come in the fixed order Plume 1 to Plume 4.
            ResultList.Add(new ResultGridModel() { Id = "Plume 1", answer = App._practiceResult.Plume1, key = App._practiceResult.Key1,delta=App._practiceResult.Result1});
            ResultList.Add(new ResultGridModel() { Id = "Plume 2", answer = App._practiceResult.Plume2, key = App._practiceResult.Key2, delta = App._practiceResult.Result2 });
            ResultList.Add(new ResultGridModel() { Id = "Plume 3", answer = App._practiceResult.Plume3, key = App._practiceResult.key3, delta = App._practiceResult.Result3 });
            ResultList.Add(new ResultGridModel() { Id = "Plume 4", answer = App._practiceResult.Plume4, key = App._practiceResult.key4, delta = App._practiceResult.Result4 });
           

        }

    }

    /// <summary>
    /// One screen serves both roles, chosen by App.IsInstructor and then App.IsStudent. If neither
    /// flag is set, no values or title are loaded, and both commands do nothing apart from the
    /// Submit path's try block.
    /// </summary>
    public class PracticeViewModel : INotifyPropertyChanged
    {
        Xamarin.Forms.INavigation _navigation;
        bool? _isVisible;
        /// <summary>
        /// The four plume values; null means nothing has been entered.
        /// </summary>
        int? _plume1;
        int? _plume2;
        int? _plume3;
        int? _plume4;
        string _testnostatus;
        /// <summary>
        /// PageTitle raises no change notification and is set only in the constructor.
        /// </summary>
        public string PageTitle { get; set; }
        public ICommand SubmitCommand { get; set; }
        public ICommand ResultCommand { get; set; }
        public PracticeViewModel(Xamarin.Forms.INavigation navigation)
        {
            _navigation = navigation;
            // Built from App._practiceno for both roles, while PageTitle uses the PracticeNo
            // stored on the key or result object.
            TestNoStatus = "You are working on Practice " + App._practiceno.ToString();
            // The instructor branch needs App._practiceKey to be non-null. Otherwise the
            // constructor throws while reading PracticeNo.
            if (App.IsInstructor)
            {
                PageTitle = "Practice " + App._practiceKey.PracticeNo.ToString();
                IsVisible = true;
                // Copies the key's nullable value as is, null included.
                Plume1 = (App._practiceKey.Plume1 == null) ? null : App._practiceKey.Plume1;
                Plume2 = (App._practiceKey.Plume2 == null) ? null : App._practiceKey.Plume2;
                Plume3 = (App._practiceKey.Plume3 == null) ? null : App._practiceKey.Plume3;
                Plume4 = (App._practiceKey.Plume4 == null) ? null : App._practiceKey.Plume4;
            }
            else if (App.IsStudent)
            {
                // The student branch needs App._practiceResult to be non-null for the same reason.
                PageTitle = "Practice " + App._practiceResult.PracticeNo.ToString();
                // IsVisible is true for instructors and false for students.
                IsVisible = false;
                Plume1 = (App._practiceResult.Plume1 == null) ? null : App._practiceResult.Plume1;
                Plume2 = (App._practiceResult.Plume2 == null) ? null : App._practiceResult.Plume2;
                Plume3 = (App._practiceResult.Plume3 == null) ? null : App._practiceResult.Plume3;
                Plume4 = (App._practiceResult.Plume4 == null) ? null : App._practiceResult.Plume4;
            }           
            // Students fetch their results and open the result page only when results exist.
            // Instructors go straight to InstructorPracticeResult with no fetch here.
            ResultCommand = new Command(async () =>
            {
                if (App.IsStudent)
                {
                    // A null list keeps the previously cached App._practiceResults unchanged.
                    List<PracticeResultView> prs = await APIService.GetPracticeResult(App.loginResponse.courseID, App.loginResponse.TestNo, App.loginResponse.studentID);
                    // ID -9999 on the cached result marks that no practice keys have been posted
                    // yet; in that case the fresh list fetched above is discarded and only the
                    // info alert is shown. A null cached result (an earlier tap found no match) is
                    // looked up again.
                    if (App._practiceResult?.ID != -9999)//if practice keys have been posted
                    {
                        if (prs != null)
                        {
                            App._practiceResults = prs;
                        }
                        if (App._practiceResults != null)
                        {
                            // Replaces App._practiceResult with the first cached row whose
                            // PracticeNo equals App._practiceno. The value becomes null when no
                            // row matches, and the next tap then looks it up again.
                            App._practiceResult = App._practiceResults.Where(a => a.PracticeNo == App._practiceno).FirstOrDefault();
                        }
                        // Only Result1 is checked as the sign that scores have been calculated.
                        // For example, a row with Result1 null but Plume answers filled in still
                        // shows the info alert.
                        if (App._practiceResult != null && App._practiceResult.Result1 != null)//if calculation have completed
                        {
                            // At this point App._practiceResult is the matching non-null row that
                            // PracticeResultViewModel reads.
                            await navigation.PushAsync(new PracticeResultPage());

                        }
                        else//if the instructor have not done with evaluation
                            await Application.Current.MainPage.DisplayAlert("Info", "The practice result will be available once the instructor submits the practice keys.", "OK");
                    }
                    else
                        await Application.Current.MainPage.DisplayAlert("Info", "The practice result will be available once the instructor submit the practice keys.", "OK");

                }
                else if (App.IsInstructor)
                {
                    await navigation.PushAsync(new Pages.InstructorPracticeResult());
                }
            });          

            // The whole save runs inside try. Any exception, including a null App cache, ends in
            // the generic alert at the bottom.
            SubmitCommand = new Command(async () =>
            {
                try
                {
                    if (App.IsInstructor)
                    {
                        // The cached key takes the edited values before the save call. It keeps
                        // them whether or not the save succeeds.
                        App._practiceKey.Plume1 = Plume1;
                        App._practiceKey.Plume2 = Plume2;
                        App._practiceKey.Plume3 = Plume3;
                        App._practiceKey.Plume4 = Plume4;

                        // A separate PracticeKey is sent, carrying the edited plumes plus the
                        // identifiers of the cached key.
                        PracticeKey pkey = new PracticeKey();
                        pkey.Plume1 = Plume1;
                        pkey.Plume2 = Plume2;
                        pkey.Plume3 = Plume3;
                        pkey.Plume4 = Plume4;
                        pkey.CourseID = App._practiceKey.CourseID;
                        pkey.TestNo = App._practiceKey.TestNo;
                        pkey.PracticeNo = App._practiceKey.PracticeNo;
                        pkey.ID = App._practiceKey.ID;

                        // Two return values mean failure, each with its own message: -9999 and
                        // -8888. Any other value is treated as success.
                        int answer = await APIService.SavePracticeKey(pkey);
                        if (answer == -9999)
                        {
                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to save practice key, please try again.", "Close");
                            return;

                        }
                        // This is a plain if rather than else-if, but the -9999 branch has already
                        // returned, so only one of the two alerts can show.
                        if (answer == -8888)
                        {
                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to save practice key, please check your internet connection.", "Close");
                            return;
                        }
                        else
                        {
                            //update the cached practice keys
                            foreach (var item in App._practiceKeys)
                            {
                                if (item.PracticeNo == pkey.PracticeNo)
                                {
                                    item.ID = App._practiceKey.ID;
                                    item.Plume1 = Plume1;
                                    item.Plume2 = Plume2;
                                    item.Plume3 = Plume3;
                                    item.Plume4 = Plume4;
                                }
                            }
                            // Reloads the instructor's result list for this practice. A null
                            // result means the fetch failed after the key was already saved, and
                            // the old App._instructorPracticeResultList is kept.
                            List<Models.InstructorPracticeResult> pkeys = await APIService.GetPracticeResultList(App.loginResponse.courseID, App.loginResponse.TestNo, App._practiceKey.PracticeNo);
                            if (pkeys == null)
                            {
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to get practice result list, please check your internet connection and try again.", "Close");
                                return;
                            }
                            App._instructorPracticeResultList = pkeys;
                            await Application.Current.MainPage.DisplayAlert("Complete", "All answers have been saved and all student practices have been evaluated.", "OK");

                        }
                    }
                    else if (App.IsStudent)
                    {
                        //update the student selections
                        App._practiceResult.Plume1 = Plume1;
                        // Mirrors the instructor path: the cached result is updated before saving
                        // and keeps the new values even if the save fails.
                        App._practiceResult.Plume2 = Plume2;
                        App._practiceResult.Plume3 = Plume3;
                        App._practiceResult.Plume4 = Plume4;


                        //build the practice result to save
                        PracticeResult result = new PracticeResult();
                        result.Plume1 = Plume1;
                        result.Plume2 = Plume2;
                        result.Plume3 = Plume3;
                        result.Plume4 = Plume4;
                        result.CourseID = App._practiceResult.CourseID;
                        result.TestNo = App._practiceResult.TestNo;
                        result.PracticeNo = App._practiceResult.PracticeNo;
                        result.StudentID = App.loginResponse.studentID;
                        result.ID = App._practiceResult.ID;

                        //send it to the webservice to save to Database
                        int answer = await APIService.SavePracticeResult(result);

                        // Uses the same return codes as SavePracticeKey: -9999 and -8888 are
                        // failures, anything else succeeds.
                        if (answer == -9999)
                        {
                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to save practice answer, please try again.", "Close");
                            return;
                        }
                        if (answer == -8888)
                        {
                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to save practice answer, please check your internet connection and try again.", "Close");
                            return;
                        }
                        else
                        {
                            //update the practice result access list
                            App._practiceResult.ID = answer;

                            //update the practice result for the student
                            List<PracticeResultView> presults = await APIService.GetPracticeResult(App.loginResponse.courseID, App.loginResponse.TestNo, App.loginResponse.studentID);
                            // If the refetch fails, the save has still happened and
                            // App._practiceResult already holds the new ID and answers.
                            if (presults == null)
                            {
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to get practice results, please check your internet connection.", "Close");
                                return;
                            }
                            else
                            {
                                // The fetched list replaces the cache. Matching rows then have
                                // their ID and plumes overwritten with the local values.
                                // App._practiceResult itself is not re-pointed into the new list;
                                // ResultCommand re-selects it later.
                                App._practiceResults = presults;
                                foreach (var item in App._practiceResults)
                                {
                                    if (item.PracticeNo == result.PracticeNo)
                                    {
                                        item.ID = App._practiceResult.ID;
                                        item.Plume1 = Plume1;
                                        item.Plume2 = Plume2;
                                        item.Plume3 = Plume3;
                                        item.Plume4 = Plume4;
                                    }
                                }
                            }

                            // The message sends the student to ResultCommand, which shows results
                            // only once Result1 has been calculated.
                            await Application.Current.MainPage.DisplayAlert("Complete", "All answers have been saved. Please view your results by clicking the Practice Result button.", "OK");
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Every exception gets the same message, whatever its cause.
                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to save the practice result, please check your internet connection.", "Close");
                }
            });
        }

        /// <summary>
        /// Unlike the plume setters, this one raises PropertyChanged on every assignment, even when
        /// the value is the same.
        /// </summary>
        public bool? IsVisible { get { return _isVisible; } set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        /// <summary>
        /// Comparison of int? is lifted, so setting null over null, or 5 over 5, raises no event.
        /// </summary>
        public int? Plume1
        {
            get { return _plume1; }
            set
            {
                if (value != _plume1)
                {
                    _plume1 = value;
                    OnPropertyChanged("Plume1");
                }
            }
        }
        public int? Plume2
        {
            get { return _plume2; }
            set
            {
                if (value != _plume2)
                {
                    _plume2 = value;
                    OnPropertyChanged("Plume2");
                }
            }
        }
        public int? Plume3
        {
            get { return _plume3; }
            set
            {
                if (value != _plume3)
                {
                    _plume3 = value;
                    OnPropertyChanged("Plume3");
                }
            }
        }
        public int? Plume4
        {
            get { return _plume4; }
            set
            {
                if (value != _plume4)
                {
                    _plume4 = value;
                    OnPropertyChanged("Plume4");
                }
            }
        }

        /// <summary>
        /// The name passed to OnPropertyChanged comes from CallerMemberName.
        /// </summary>
        public string TestNoStatus
        {
            get { return _testnostatus;  }
            set
            {
                if (value != _testnostatus)
                {
                    _testnostatus = value;
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Form fields and per-field messages are bound to the page. RegisterCommand checks everything
    /// locally before any network call. On success it hands the server's message to the login page
    /// through App.loginMessage.
    /// </summary>
    public class RegistryViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Password2 is used only to confirm Password and is never sent.
        /// </summary>
        string _securitycode,_firstname,_lastname,_email,_phone,_street,_city,_state,_zip,_username, _password,_password2;
        INavigation _navigation;
       
        /// <summary>
        /// These hold the messages for SecurityCode (sValidation), Firstname (fValidation),
        /// Lastname (lValidation), Email (eValidation) and the passwords (pValidation).
        /// ValidationMessage holds the server's error text.
        /// </summary>
        string _fvalidation,_lvalidation,_evalidation,_pvalidation,_svalidation,_validationmessage;

        public string Username { get { return _username; } set
           {
                if (value != _username)
                {
                    _username= value;
                    OnPropertyChanged();
                }
            }
        }

        public string SecurityCode
        {
            get { return _securitycode; }
            set
            {
                if (value != _securitycode)
                {
                    _securitycode = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (value != _password)
                {
                    _password = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Password2
        {
            get { return _password2; }
            set
            {
                if (value != _password2)
                {
                    _password2 = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Firstname
        {
            get { return _firstname; }
            set
            {
                if (value != _firstname)
                {
                    _firstname = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Lastname
        {
            get { return _lastname; }
            set
            {
                if (value != _lastname)
                {
                    _lastname = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (value != _email)
                {
                    _email = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Phone
        {
            get { return _phone; }
            set
            {
                if (value != _phone)
                {
                    _phone = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Street
        {
            get { return _street; }
            set
            {
                if (value != _street)
                {
                    _street= value;
                    OnPropertyChanged();
                }
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                if (value != _city)
                {
                    _city= value;
                    OnPropertyChanged();
                }
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                if (value != _state)
                {
                    _state = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Zip
        {
            get { return _zip; }
            set
            {
                if (value != _zip)
                {
                    _zip= value;
                    OnPropertyChanged();
                }
            }
        }

        //validation
        public string sValidation { get { return _svalidation; } set
            {
                if (value != _svalidation)
                {
                    _svalidation = value;
                    OnPropertyChanged("sValidation");
                }
            }
        }

        /// <summary>
        /// Each explicit name passed matches its property name, so bindings on these names are
        /// notified.
        /// </summary>
        public string fValidation { get { return _fvalidation; } set { if (value != _fvalidation) { _fvalidation = value; OnPropertyChanged("fValidation"); } } }

        public string lValidation { get { return _lvalidation; } set { if (value != _lvalidation) { _lvalidation = value; OnPropertyChanged("lValidation"); }} }

        public string eValidation { get { return _evalidation; } set { if (value != _evalidation) { _evalidation = value; OnPropertyChanged("eValidation"); } } }

        public string pValidation { get { return _pvalidation; } set { if (value != _pvalidation) { _pvalidation = value; OnPropertyChanged("pValidation"); } } }

        public string ValidationMessage { get { return _validationmessage; } set { if (value != _validationmessage) { _validationmessage = value; OnPropertyChanged(); } } }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public ICommand RegisterCommand { get; set; }
        public RegistryViewModel(Xamarin.Forms.INavigation navigation)
        {
            _navigation = navigation;
            // The five field messages are cleared at the start, but ValidationMessage is not, so
            // an earlier server error stays visible until replaced.
            RegisterCommand = new Command(async () =>
            {
                sValidation = "";
                fValidation = "";
                lValidation = "";
                eValidation = "";
                pValidation = "";

                // Every check runs before flag is tested, so all failing fields show their
                // messages at once rather than only the first.
                bool flag = true;
                if (string.IsNullOrEmpty(SecurityCode))
                {
                    flag = false;
                    sValidation = "Please enter authorization code";
                }
                if (string.IsNullOrEmpty(Firstname))
                {
                    flag = false;
                    fValidation = "Please enter first name";
                }
                if (string.IsNullOrEmpty(Lastname))
                {
                    flag = false;
                    lValidation = "Please enter last name";
                }
                if (string.IsNullOrEmpty(Email))
                {
                    flag = false;
                    eValidation = "Please enter correct email";
                }
                else
                {
                    // MailAddress is built only to see whether it parses. The object is unused,
                    // and only a FormatException counts as an invalid address.
                    try
                    {
                        var addr = new System.Net.Mail.MailAddress(Email);
                    }
                    catch (FormatException)
                    {
                        flag = false;
                        eValidation = "Please enter correct email";
                    }
                }
                // Only the first failing password rule sets pValidation. Empty comes first, then
                // format, then match.
                if (string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(Password2))
                {
                    flag = false;
                    pValidation = "Please enter a valid password";
                }
                else if ( !System.Text.RegularExpressions.Regex.Match(Password, @"\W").Success || Password.Length < 7)
                {
                    pValidation = "Password must be 7 characters long and contain 1 special character";
                    flag = false;
                }
                else if (Password != Password2)
                {
                    pValidation = "The password you entered does not match";
                    flag = false;
                }


                // Any failed check returns here, before RegisterUser is called.
                if (!flag)
                {
                    return;
                }

                // Phone, Street, City, State and Zip are sent without any checks and may be null.
                string _message = await APIService.RegisterUser(new RegistryModel()
                {
                    SecurityCode=SecurityCode,
                    FirstName = Firstname,
                    LastName = Lastname,
                    Email = Email,
                    PhoneNo = Phone,
                    Address = Street,
                    City = City,
                    State = State,
                    Zipcode = Zip,
                    Password = Password
                });
                // A reply starting with "Error" is shown on this form and the page stays open. Any
                // other reply is taken as success.
                if (_message.StartsWith("Error"))
                {
                    ValidationMessage = _message;
                }
                else //send message back to login page for confirmation
                {
                    // The login page picks up the message from App.loginMessage after this page is
                    // popped.
                    App.loginMessage = _message;
                    //close registry form
                    await Application.Current.MainPage.Navigation.PopAsync();
                }
            });
        }
    }

    
}
