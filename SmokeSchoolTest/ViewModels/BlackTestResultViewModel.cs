/*
 * Backs a 25-plume black smoke answer form for two roles: an instructor entering the answer key,
 * and a student entering answers. The constructor builds the role's model, a BlackSmokeTestKey or
 * a BlackSmokeTestResult, from the record held on App. If that record is missing, it starts
 * ExitApp. Each Plume setter then writes the new value into both the role's model and the App
 * record, so the model and the record follow the form as it is filled in. SubmitCommand requires
 * all 25 plumes, then posts through APIService; an instructor save also reloads all student
 * answers and the pass/fail list into App. PlotCommand opens the Plot page.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;


using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using SmokeSchoolTest.Pages;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// Raises PropertyChanged by hand from each state property's setter. The two command properties
    /// are plain auto-properties and raise nothing. The role is read from App.IsInstructor and
    /// App.IsStudent at every step, not cached here.
    /// </summary>
    public class BlackTestResultViewModel : INotifyPropertyChanged
    {
#region private field
        /// <summary>
        /// Backing stores for the 25 plume answers. A null value means the plume has no answer yet,
        /// and SubmitCommand refuses to post while any of them is still null.
        /// </summary>
        private int? _plume1;
        private int? _plume2;
        private int? _plume3;
        private int? _plume4;
        private int? _plume5;
        private int? _plume6;
        private int? _plume7;
        private int? _plume8;
        private int? _plume9;
        private int? _plume10;
        private int? _plume11;
        private int? _plume12;
        private int? _plume13;
        private int? _plume14;
        private int? _plume15;
        private int? _plume16;
        private int? _plume17;
        private int? _plume18;
        private int? _plume19;
        private int? _plume20;
        private int? _plume21;
        private int? _plume22;
        private int? _plume23;
        private int? _plume24;
        private int? _plume25;
        /// <summary>
        /// Tri-state visibility flag exposed only through IsVisible; nothing in this class assigns
        /// it, so it stays null unless a binding or caller sets it.
        /// </summary>
        private bool? _isVisible;
        /// <summary>
        /// Set false by the constructor; nothing else in this class changes it.
        /// </summary>
        private bool _isProcessing;

        /// <summary>
        /// Starts true from the constructor and is not changed again within this class.
        /// </summary>
        private bool _isSubmitEnabled;

        /// <summary>
        /// Keeps its default of false here; only the IsPlotVisible setter changes it.
        /// </summary>
        private bool _isPlotVisible;

        /// <summary>
        /// True while a submit is in flight, and set by PlotCommand when it opens the plot page.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Navigation stack supplied by the page; PlotCommand pushes the Plot page onto it.
        /// </summary>
        private INavigation _navigation;

        private BlackSmokeTestKey testkey; // for instructor's test key
        /// <summary>
        /// Instructor-only request body that pairs App.loginResponse with testkey for
        /// SaveBlackTestKey; it stays null on the student path.
        /// </summary>
        private PostBlackKey key;

        //for student's answer

        private BlackSmokeTestResult testresult;

        /// <summary>
        /// Holds the banner text built once in the constructor from the login's test number.
        /// </summary>
        private string _testnostatus;
#endregion

#region constructor
        /// <summary>
        /// Requires App.loginResponse to be set, because its TestNo is read right away. Exactly one
        /// of the two role branches builds a model. If neither role flag is set, testkey,
        /// testresult and key all stay null.
        /// </summary>
        public BlackTestResultViewModel(INavigation navigation)
        {
            // Common initialization tasks
         
            _navigation = navigation;

            // Initial UI state: submit enabled and no processing indicator, both before any
            // role-specific work.
            IsSubmitEnabled = true;
            IsProcessing = false;


            // For example, a login whose TestNo is 3 produces "You are working on Black Smoke Test
            // 3".
            TestNoStatus = "You are working on Black Smoke Test " + App.loginResponse.TestNo.ToString();

            if(App.IsInstructor)
            {
                // ExitApp only queues its work on the main thread and returns. The constructor
                // therefore keeps running after this call, which is why the record is tested for
                // null again below before it is read.
                if (App._SmokeSchoolTestKey == null)
                    ExitApp("Fail to get smoke school test result, please check your internet connection.");

                //map the data to the testkey data model
                testkey = new BlackSmokeTestKey();

                // Only reads from the App key record when it exists; otherwise the model is left
                // with a marker ID.
                if (App._SmokeSchoolTestKey != null)
                {
                    // Links the black key model to its parent smoke school key record.
                    testkey.SmokeSchoolTestKeyID = App._SmokeSchoolTestKey.ID;

                    // Adopts the saved black key ID when the App record has one, so a later save
                    // refers to that record; with a null BlackSmokeID the model's ID keeps its
                    // default.
                    if (App._SmokeSchoolTestKey.BlackSmokeID != null)
                        testkey.ID = (int)App._SmokeSchoolTestKey.BlackSmokeID;

                    // Each line copies the nullable plume from the App record into the key model.
                    testkey.Plume1 = App._SmokeSchoolTestKey.BPlume1;
                    testkey.Plume2 = App._SmokeSchoolTestKey.BPlume2;
                    testkey.Plume3 = App._SmokeSchoolTestKey.BPlume3;
                    testkey.Plume4 = App._SmokeSchoolTestKey.BPlume4;
                    testkey.Plume5 = App._SmokeSchoolTestKey.BPlume5;
                    testkey.Plume6 = App._SmokeSchoolTestKey.BPlume6;
                    testkey.Plume7 = App._SmokeSchoolTestKey.BPlume7;
                    testkey.Plume8 = App._SmokeSchoolTestKey.BPlume8;
                    testkey.Plume9 = App._SmokeSchoolTestKey.BPlume9;
                    testkey.Plume10 = App._SmokeSchoolTestKey.BPlume10;
                    testkey.Plume11 = App._SmokeSchoolTestKey.BPlume11;
                    testkey.Plume12 = App._SmokeSchoolTestKey.BPlume12;
                    testkey.Plume13 = App._SmokeSchoolTestKey.BPlume13;
                    testkey.Plume14 = App._SmokeSchoolTestKey.BPlume14;
                    testkey.Plume15 = App._SmokeSchoolTestKey.BPlume15;
                    testkey.Plume16 = App._SmokeSchoolTestKey.BPlume16;
                    testkey.Plume17 = App._SmokeSchoolTestKey.BPlume17;
                    testkey.Plume18 = App._SmokeSchoolTestKey.BPlume18;
                    testkey.Plume19 = App._SmokeSchoolTestKey.BPlume19;
                    testkey.Plume20 = App._SmokeSchoolTestKey.BPlume20;
                    testkey.Plume21 = App._SmokeSchoolTestKey.BPlume21;
                    testkey.Plume22 = App._SmokeSchoolTestKey.BPlume22;
                    testkey.Plume23 = App._SmokeSchoolTestKey.BPlume23;
                    testkey.Plume24 = App._SmokeSchoolTestKey.BPlume24;
                    testkey.Plume25 = App._SmokeSchoolTestKey.BPlume25;
                    
                }
                else
                {
                    // With no App record, -9999 marks this key model as built without one.
                    testkey.ID = -9999;
                }


                // Wraps the login details and the key model into the single object that
                // SaveBlackTestKey receives.
                key = new PostBlackKey();
                // The login response travels with every key post made from this view model.
                key.loginInfo = App.loginResponse;
                // The key model goes in as the body's testkey; SubmitCommand fills it before
                // posting.
                key.testkey = testkey;

                // Publishes the key model on App.blackkey for use outside this view model.
                App.blackkey = testkey;
            }
            else if (App.IsStudent)
            {
                // Same queued-exit behaviour as the instructor branch: the constructor continues
                // past this call, so the null check below is still needed.
                if (App._SmokeSchoolTestResult == null)
                    ExitApp("Fail to get smoke school test result, please check your internet connection.");

                //map the data to the testresult data model
                testresult = new BlackSmokeTestResult();

                // Copies the student's saved answers only when the App result record is present.
                if (App._SmokeSchoolTestResult != null)
                {
                    // Takes the stored black smoke result ID when one exists; otherwise the
                    // model's ID keeps its default.
                    if (App._SmokeSchoolTestResult.BlackSmokeID != null)
                        testresult.ID = (int)App._SmokeSchoolTestResult.BlackSmokeID;
                    // Ties the answer model to the student's parent test record.
                    testresult.SmokeSchoolTestID = App._SmokeSchoolTestResult.SmokeSchoolTestID;

                    // The App record's BlackPlume1..BlackPlume25 map one-to-one onto the model's
                    // Plume1..Plume25.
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
                else
                {
                    // Marks a result model that was built without an App record.
                    testresult.ID = -9999;
                }

            }

            //commands
            SubmitCommand = new Command(async () =>
            {
                // The whole submit flow runs inside this try, so any exception, from the service
                // calls or from a missing record, ends in the generic error alert with IsBusy
                // cleared.
                try
                {
                    // One unanswered plume blocks the submit. For example, if 24 plumes are set
                    // and Plume13 is still null, the warning is shown and nothing is posted or
                    // changed.
                    if (Plume1 == null || Plume2 == null || Plume3 == null || Plume4 == null || Plume5 == null
                        || Plume6 == null || Plume7 == null || Plume8 == null || Plume9 == null || Plume10 == null
                        || Plume11 == null || Plume12 == null || Plume13 == null || Plume14 == null || Plume15 == null
                        || Plume16 == null || Plume17 == null || Plume18 == null || Plume19 == null || Plume20 == null
                        || Plume21 == null || Plume22 == null || Plume23 == null || Plume24 == null || Plume25 == null)
                    {
                        // Validation failures never set IsBusy, so there is nothing to reset on
                        // this path.
                        await Application.Current.MainPage.DisplayAlert("Warning", "Not all plumes have responses.Please make appropriate selection(s).", "Close");
                    }
                    else
                    {
                        // The instructor path saves the key and then refreshes class-wide data;
                        // the student path only saves the student's own answers.
                        if (App.IsInstructor)
                        {
                            // DisplayAlert with an accept and a cancel button returns true only
                            // for "Yes". "No" returns here, before IsBusy is set or anything is
                            // written.
                            if (await Application.Current.MainPage.DisplayAlert("Question?", "Are you sure that you want to submit black smoke keys?", "Yes", "No") == false)
                            {
                                return;
                            }
 
                            // Set only after confirmation; every exit below, whether success, an
                            // error code, a failed fetch or an exception, sets it back to false.
                            IsBusy = true;

                            #region submittion process for keys

                            // Refreshes the model ID from the App record, which holds the ID
                            // returned by an earlier successful save, so a repeated submit carries
                            // that ID.
                            if(App._SmokeSchoolTestKey != null)
                            {
                                if (App._SmokeSchoolTestKey.BlackSmokeID != null)
                                    testkey.ID = (int)App._SmokeSchoolTestKey.BlackSmokeID;
                            }

                            // Reads the parent key ID from the App record before posting.
                            testkey.SmokeSchoolTestKeyID = App._SmokeSchoolTestKey.ID;

                            // Writes the bound answers into the key model just before the post, on
                            // top of what the Plume setters have already written.
                            testkey.Plume1 = Plume1;
                            testkey.Plume2 = Plume2;
                            testkey.Plume3 = Plume3;
                            testkey.Plume4 = Plume4;
                            testkey.Plume5 = Plume5;
                            testkey.Plume6 = Plume6;
                            testkey.Plume7 = Plume7;
                            testkey.Plume8 = Plume8;
                            testkey.Plume9 = Plume9;
                            testkey.Plume10 = Plume10;
                            testkey.Plume11 = Plume11;
                            testkey.Plume12 = Plume12;
                            testkey.Plume13 = Plume13;
                            testkey.Plume14 = Plume14;
                            testkey.Plume15 = Plume15;
                            testkey.Plume16 = Plume16;
                            testkey.Plume17 = Plume17;
                            testkey.Plume18 = Plume18;
                            testkey.Plume19 = Plume19;
                            testkey.Plume20 = Plume20;

                            
                            // Mirrors the full set of 25 answers into the App key record, so the
                            // record agrees with the form.
                            if (App._SmokeSchoolTestKey != null)
                            {
                                App._SmokeSchoolTestKey.BPlume1 = Plume1;
                                App._SmokeSchoolTestKey.BPlume2 = Plume2;
                                App._SmokeSchoolTestKey.BPlume3 = Plume3;
                                App._SmokeSchoolTestKey.BPlume4 = Plume4;
                                App._SmokeSchoolTestKey.BPlume5 = Plume5;
                                App._SmokeSchoolTestKey.BPlume6 = Plume6;
                                App._SmokeSchoolTestKey.BPlume7 = Plume7;
                                App._SmokeSchoolTestKey.BPlume8 = Plume8;
                                App._SmokeSchoolTestKey.BPlume9 = Plume9;
                                App._SmokeSchoolTestKey.BPlume10 = Plume10;
                                App._SmokeSchoolTestKey.BPlume11 = Plume11;
                                App._SmokeSchoolTestKey.BPlume12 = Plume12;
                                App._SmokeSchoolTestKey.BPlume13 = Plume13;
                                App._SmokeSchoolTestKey.BPlume14 = Plume14;
                                App._SmokeSchoolTestKey.BPlume15 = Plume15;
                                App._SmokeSchoolTestKey.BPlume16 = Plume16;
                                App._SmokeSchoolTestKey.BPlume17 = Plume17;
                                App._SmokeSchoolTestKey.BPlume18 = Plume18;
                                App._SmokeSchoolTestKey.BPlume19 = Plume19;
                                App._SmokeSchoolTestKey.BPlume20 = Plume20;
                                App._SmokeSchoolTestKey.BPlume21 = Plume21;
                                App._SmokeSchoolTestKey.BPlume22 = Plume22;
                                App._SmokeSchoolTestKey.BPlume23 = Plume23;
                                App._SmokeSchoolTestKey.BPlume24 = Plume24;
                                App._SmokeSchoolTestKey.BPlume25 = Plume25;
                            }


                            // Posts the login plus key. The shown handling treats -9999 and -8888
                            // as failures, with -8888 reported as a connection problem; any other
                            // value is taken as the saved black key ID.
                            var r1 = await APIService.SaveBlackTestKey(key);
                            // A general save failure: the busy flag is cleared and the user is
                            // asked to retry.
                            if (r1 == -9999)
                            {
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to save black smoke keys,  please try again.", "Close");
                                return;
                            }
                            else if (r1 == -8888)
                            {
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to save black smoke keys,  please check the internet connection and try again.", "Close");
                                return;
                            }
                            else
                            {
                                // Remembering the returned ID lets the next submit pick it up
                                // through the refresh at the top of this block.
                                App._SmokeSchoolTestKey.BlackSmokeID = r1;

                                // Once the key is saved, all student answers for this course and
                                // test number are fetched again and replace App._AllAnswers.
                                var answer_list = await APIService.GetAllAnswers(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);
                                // A null list means the fetch failed. The key is already saved at
                                // this point, but App._AllAnswers is left as it was.
                                if (answer_list != null)
                                {
                                    App._AllAnswers = answer_list;

                                    //to get pass and fail list
                                    var resultlist = await APIService.GetResultList(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);
                                    // A null result list leaves the previous App._ResultList in
                                    // place and reports the failure.
                                    if (resultlist != null)
                                    {
                                        App._ResultList = resultlist;

                                        
                                        // Cleared before the completion alert, so the busy
                                        // indicator is gone while the dialog is open.
                                        IsBusy = false;

                                        // A non-null BlackTR on the first answer decides which
                                        // completion message is shown; with no answers yet the
                                        // key is only saved.
                                        if(App._AllAnswers.FirstOrDefault()?.BlackTR != null)
                                        {
                                            await Application.Current.MainPage.DisplayAlert("Complete", "All black smoke answers have been saved and all student tests have been evaluated.", "OK");
                                        }
                                        else
                                        {   
                                            await Application.Current.MainPage.DisplayAlert("Complete", "All answers have been saved. Please view your rest results by clicking the Test Result button.", "OK");
                                        }
                                    }
                                    else
                                    {
                                        // The key and the answers are already stored by now; only
                                        // the result list is missing.
                                        IsBusy = false;
                                        await Application.Current.MainPage.DisplayAlert("Error", "Fail to get pass and fail student list, please try again.", "Close");
                                    }
                                }
                                else
                                {
                                    // The key save succeeded, but the student answers could not be
                                    // reloaded.
                                    IsBusy = false;
                                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to get all student answers, please try again.", "Close");
                                }

                            }
                            #endregion
                        }
                        else if (App.IsStudent)
                        {
                            // Set before the lock checks, so each early return below has to clear
                            // it again, as it does.
                            IsBusy = true;

                            // A closed course blocks any change to the answers, before anything is
                            // copied or posted.
                            if (App.IsExpired == true)
                            {
                                IsBusy = false;

                                await Application.Current.MainPage.DisplayAlert("Alert", "This course is closed. You can't modify the answers any more.", "Ok");
                                return;
                            }

                            // Once the instructor's black key has been submitted, student answers
                            // are locked.
                            if (App.IsBlackEvaluated == true)
                            {
                                IsBusy = false;

                                await Application.Current.MainPage.DisplayAlert("Alert", "The test key for black smoke has been submitted by instructor. You can't modify the answers any more.", "Ok");
                                return;
                            }


                            // Copies all 25 bound answers into the result model that is about to
                            // be posted.
                            testresult.Plume1 = Plume1;
                            testresult.Plume2 = Plume2;
                            testresult.Plume3 = Plume3;
                            testresult.Plume4 = Plume4;
                            testresult.Plume5 = Plume5;
                            testresult.Plume6 = Plume6;
                            testresult.Plume7 = Plume7;
                            testresult.Plume8 = Plume8;
                            testresult.Plume9 = Plume9;
                            testresult.Plume10 = Plume10;
                            testresult.Plume11 = Plume11;
                            testresult.Plume12 = Plume12;
                            testresult.Plume13 = Plume13;
                            testresult.Plume14 = Plume14;
                            testresult.Plume15 = Plume15;
                            testresult.Plume16 = Plume16;
                            testresult.Plume17 = Plume17;
                            testresult.Plume18 = Plume18;
                            testresult.Plume19 = Plume19;
                            testresult.Plume20 = Plume20;

                            testresult.Plume21 = Plume21;
                            testresult.Plume22 = Plume22;
                            testresult.Plume23 = Plume23;
                            testresult.Plume24 = Plume24;
                            testresult.Plume25 = Plume25;

                            // Refreshes the result ID from the App record, so a repeated submit
                            // after a successful save carries the ID returned earlier.
                            if(App._SmokeSchoolTestResult.BlackSmokeID != null)
                                testresult.ID = (int)App._SmokeSchoolTestResult.BlackSmokeID;
                            testresult.SmokeSchoolTestID = App._SmokeSchoolTestResult.SmokeSchoolTestID;

                            // Mirrors the answers into the App result record that other screens
                            // read.
                            if (App._SmokeSchoolTestResult != null)
                            {
                                App._SmokeSchoolTestResult.BlackPlume1 = Plume1;
                                App._SmokeSchoolTestResult.BlackPlume2 = Plume2;
                                App._SmokeSchoolTestResult.BlackPlume3 = Plume3;
                                App._SmokeSchoolTestResult.BlackPlume4 = Plume4;
                                App._SmokeSchoolTestResult.BlackPlume5 = Plume5;
                                App._SmokeSchoolTestResult.BlackPlume6 = Plume6;
                                App._SmokeSchoolTestResult.BlackPlume7 = Plume7;
                                App._SmokeSchoolTestResult.BlackPlume8 = Plume8;
                                App._SmokeSchoolTestResult.BlackPlume9 = Plume9;
                                App._SmokeSchoolTestResult.BlackPlume10 = Plume10;
                                App._SmokeSchoolTestResult.BlackPlume11 = Plume11;
                                App._SmokeSchoolTestResult.BlackPlume12 = Plume12;
                                App._SmokeSchoolTestResult.BlackPlume13 = Plume13;
                                App._SmokeSchoolTestResult.BlackPlume14 = Plume14;
                                App._SmokeSchoolTestResult.BlackPlume15 = Plume15;
                                App._SmokeSchoolTestResult.BlackPlume16 = Plume16;
                                App._SmokeSchoolTestResult.BlackPlume17 = Plume17;
                                App._SmokeSchoolTestResult.BlackPlume18 = Plume18;
                                App._SmokeSchoolTestResult.BlackPlume19 = Plume19;
                                App._SmokeSchoolTestResult.BlackPlume20 = Plume20;
                                App._SmokeSchoolTestResult.BlackPlume21 = Plume21;
                                App._SmokeSchoolTestResult.BlackPlume22 = Plume22;
                                App._SmokeSchoolTestResult.BlackPlume23 = Plume23;
                                App._SmokeSchoolTestResult.BlackPlume24 = Plume24;
                                App._SmokeSchoolTestResult.BlackPlume25 = Plume25;
                            }

                            // Posts the student's answers. Success returns the saved ID, and -9999
                            // or -8888 mean failure, as on the key path.
                            var r1 = await APIService.SaveBlackTestResult(testresult);
                            // A general save failure: nothing else changes apart from the busy
                            // flag.
                            if (r1 == -9999)
                            {
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to save black smoke answers,  please try again.", "Close");
                                return;
                            }
                            else if (r1 == -8888)
                            {
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to save black smoke answers,  please check the internet connection and try again.", "Close");
                                return;
                            }
                            else
                            {
                                // Stores the saved ID on the App record, where the next submit
                                // picks it up.
                                if (App._SmokeSchoolTestResult != null)
                                    App._SmokeSchoolTestResult.BlackSmokeID = r1;
                                // The busy flag is cleared before the completion alert is awaited.
                                IsBusy = false;
                                await Application.Current.MainPage.DisplayAlert("Complete", "All awswers have been saved.", "OK");
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception object is not shown; the user sees one generic message
                    // whatever failed.
                    IsBusy = false;
                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to save results to server,  please try again.", "Close");

                }
            });

            //commands
            PlotCommand = new Command(() =>
            {
                // Sets the busy flag; this command does not clear it again.
                IsBusy = true;

                // The push is marshalled to the main thread and not awaited, so the command
                // returns before navigation finishes.
                Device.BeginInvokeOnMainThread(() =>
                {
                    _navigation.PushAsync(new Plot());
                });
            });

        }
        #endregion
        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsSubmitEnabled
        {
            get { return _isSubmitEnabled; }
            set
            {
                _isSubmitEnabled = value;
                OnPropertyChanged("IsSubmitEnabled");
            }
        }
        /// <summary>
        /// Raises PropertyChanged on every set, with no equality check.
        /// </summary>
        public bool IsProcessing
        {
            get
            {
                return _isProcessing;
            }
            set
            {
                _isProcessing = value;
                OnPropertyChanged("IsProcessing");
            }
        }

        /// <summary>
        /// No equality check: an assignment of the same value still notifies bindings.
        /// </summary>
        public bool IsPlotVisible
        {
            get
            {
                return _isPlotVisible;
            }
            set
            {
                _isPlotVisible = value;
                OnPropertyChanged("IsPlotVisible");
            }
        }

        /// <summary>
        /// Nullable, so a binding can see three states; every set notifies.
        /// </summary>
        public bool? IsVisible
        {
            get
            {
                return this._isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }

        }

        /// <summary>
        /// Plume1 notifies before copying the value to the role's model and record, whereas Plume2
        /// to Plume25 copy first and then notify. A handler for Plume1 may therefore see the App
        /// record not yet updated.
        /// </summary>
        public int? Plume1
        {
            get
            {
                return _plume1;
            }
            set
            {
                // Nullable equality: null equals null, and null differs from any number. For
                // example, setting 2 when the value is already 2 returns with no event and no
                // writes.
                if (value == _plume1)
                    return;

                _plume1 = value;
                OnPropertyChanged("Plume1");

                // The role is checked on every set. With neither role flag set, only the field and
                // the event change.
                if (App.IsInstructor)
                {
                    testkey.Plume1 = _plume1;
                    // Keeps the App key record in step with the form, so it already holds each
                    // answer before any submit.
                    App._SmokeSchoolTestKey.BPlume1 = _plume1;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume1 = _plume1;
                    // Keeps the App result record in step with each student answer as it is
                    // chosen.
                    App._SmokeSchoolTestResult.BlackPlume1 = _plume1;
                }
            }
        }
        /// <summary>
        /// Same pattern as Plume1, but the model and App record writes happen before the change
        /// notification.
        /// </summary>
        public int? Plume2
        {
            get
            {
                return _plume2;
            }
            set
            {
                // For example, changing from null to 3 copies 3 into both targets and then raises
                // "Plume2"; setting 3 again does nothing.
                if (value != _plume2)
                {
                    _plume2 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume2 = _plume2;
                        App._SmokeSchoolTestKey.BPlume2 = _plume2;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume2 = _plume2;
                        App._SmokeSchoolTestResult.BlackPlume2 = _plume2;
                    }

                    OnPropertyChanged("Plume2");
                }
            }
        }
        /// <summary>
        /// Instructor edits go to testkey and BPlume3; student edits go to testresult and
        /// BlackPlume3.
        /// </summary>
        public int? Plume3
        {
            get
            {
                return _plume3;
            }
            set
            {
                if (value != _plume3)
                {
                    _plume3 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume3 = _plume3;
                        App._SmokeSchoolTestKey.BPlume3 = _plume3;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume3 = _plume3;
                        App._SmokeSchoolTestResult.BlackPlume3 = _plume3;
                    }
                    OnPropertyChanged("Plume3");
                }
            }
        }
        /// <summary>
        /// Clearing the answer to null is also a change, so null is copied into the model and the
        /// App record like any other value.
        /// </summary>
        public int? Plume4
        {
            get
            {
                return _plume4;
            }
            set
            {
                if (value != _plume4)
                {
                    _plume4 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume4 = _plume4;
                        App._SmokeSchoolTestKey.BPlume4 = _plume4;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume4 = _plume4;
                        App._SmokeSchoolTestResult.BlackPlume4 = _plume4;
                    }
                    OnPropertyChanged("Plume4");
                }
            }
        }
        /// <summary>
        /// Only a value different from the current one reaches the role branch and the
        /// notification.
        /// </summary>
        public int? Plume5
        {
            get
            {
                return _plume5;
            }
            set
            {
                if (value != _plume5)
                {
                    _plume5 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume5 = _plume5;
                        App._SmokeSchoolTestKey.BPlume5 = _plume5;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume5 = _plume5;
                        App._SmokeSchoolTestResult.BlackPlume5 = _plume5;
                    }
                    OnPropertyChanged("Plume5");
                }
            }
        }

        /// <summary>
        /// Same write-then-notify order, so a PropertyChanged handler reads the updated App record.
        /// </summary>
        public int? Plume6
        {
            get
            {
                return _plume6;
            }
            set
            {
                if (value != _plume6)
                {
                    _plume6 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume6 = _plume6;
                        App._SmokeSchoolTestKey.BPlume6 = _plume6;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume6 = _plume6;
                        App._SmokeSchoolTestResult.BlackPlume6 = _plume6;
                    }
                    OnPropertyChanged("Plume6");
                }
            }
        }
        /// <summary>
        /// For example, changing Plume7 from 1 to 4 writes 4 to the model and to the App record,
        /// then raises "Plume7".
        /// </summary>
        public int? Plume7
        {
            get
            {
                return _plume7;
            }
            set
            {
                if (value != _plume7)
                {
                    _plume7 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume7 = _plume7;
                        App._SmokeSchoolTestKey.BPlume7 = _plume7;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume7 = _plume7;
                        App._SmokeSchoolTestResult.BlackPlume7 = _plume7;
                    }
                    OnPropertyChanged("Plume7");
                }
            }
        }
        /// <summary>
        /// No range check on the value: any integer is passed through to both targets unchanged.
        /// </summary>
        public int? Plume8
        {
            get
            {
                return _plume8;
            }
            set
            {
                if (value != _plume8)
                {
                    _plume8 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume8 = _plume8;
                        App._SmokeSchoolTestKey.BPlume8 = _plume8;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume8 = _plume8;
                        App._SmokeSchoolTestResult.BlackPlume8 = _plume8;
                    }
                    OnPropertyChanged("Plume8");
                }
            }
        }
        /// <summary>
        /// Neither role flag set: the field is stored and the event raised, and no model or record
        /// is touched.
        /// </summary>
        public int? Plume9
        {
            get
            {
                return _plume9;
            }
            set
            {
                if (value != _plume9)
                {
                    _plume9 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume9 = _plume9;
                        App._SmokeSchoolTestKey.BPlume9 = _plume9;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume9 = _plume9;
                        App._SmokeSchoolTestResult.BlackPlume9 = _plume9;
                    }
                    OnPropertyChanged("Plume9");
                }
            }
        }
        /// <summary>
        /// The instructor branch is tested first, so if both role flags were true only testkey and
        /// BPlume10 would be written.
        /// </summary>
        public int? Plume10
        {
            get
            {
                return _plume10;
            }
            set
            {
                if (value != _plume10)
                {
                    _plume10 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume10 = _plume10;
                        App._SmokeSchoolTestKey.BPlume10 = _plume10;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume10 = _plume10;
                        App._SmokeSchoolTestResult.BlackPlume10 = _plume10;
                    }
                    OnPropertyChanged("Plume10");
                }
            }
        }

        /// <summary>
        /// Same pattern; the property name passed to OnPropertyChanged must match the property name
        /// for bindings to refresh.
        /// </summary>
        public int? Plume11
        {
            get
            {
                return _plume11;
            }
            set
            {
                if (value != _plume11)
                {
                    _plume11 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume11 = _plume11;
                        App._SmokeSchoolTestKey.BPlume11 = _plume11;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume11 = _plume11;
                        App._SmokeSchoolTestResult.BlackPlume11 = _plume11;
                    }
                    OnPropertyChanged("Plume11");
                }
            }
        }
        /// <summary>
        /// Repeating the current value, null included, skips both the writes and the notification.
        /// </summary>
        public int? Plume12
        {
            get
            {
                return _plume12;
            }
            set
            {
                if (value != _plume12)
                {
                    _plume12 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume12 = _plume12;
                        App._SmokeSchoolTestKey.BPlume12 = _plume12;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume12 = _plume12;
                        App._SmokeSchoolTestResult.BlackPlume12 = _plume12;
                    }
                    OnPropertyChanged("Plume12");
                }
            }
        }
        /// <summary>
        /// The writes to testkey and the App key record happen on each change, not only at submit
        /// time.
        /// </summary>
        public int? Plume13
        {
            get
            {
                return _plume13;
            }
            set
            {
                if (value != _plume13)
                {
                    _plume13 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume13 = _plume13;
                        App._SmokeSchoolTestKey.BPlume13 = _plume13;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume13 = _plume13;
                        App._SmokeSchoolTestResult.BlackPlume13 = _plume13;
                    }
                    OnPropertyChanged("Plume13");
                }
            }
        }
        /// <summary>
        /// The student branch writes testresult and BlackPlume14, the field SubmitCommand later
        /// posts.
        /// </summary>
        public int? Plume14
        {
            get
            {
                return _plume14;
            }
            set
            {
                if (value != _plume14)
                {
                    _plume14 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume14 = _plume14;
                        App._SmokeSchoolTestKey.BPlume14 = _plume14;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume14 = _plume14;
                        App._SmokeSchoolTestResult.BlackPlume14 = _plume14;
                    }
                    OnPropertyChanged("Plume14");
                }
            }
        }
        /// <summary>
        /// For example, setting 0 when the value is null is a change, because null differs from 0,
        /// so 0 is written and "Plume15" is raised.
        /// </summary>
        public int? Plume15
        {
            get
            {
                return _plume15;
            }
            set
            {
                if (value != _plume15)
                {
                    _plume15 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume15 = _plume15;
                        App._SmokeSchoolTestKey.BPlume15 = _plume15;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume15 = _plume15;
                        App._SmokeSchoolTestResult.BlackPlume15 = _plume15;
                    }
                    OnPropertyChanged("Plume15");
                }
            }
        }
        /// <summary>
        /// Writes go to the model first and then to the App record, both before the event.
        /// </summary>
        public int? Plume16
        {
            get
            {
                return _plume16;
            }
            set
            {
                if (value != _plume16)
                {
                    _plume16 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume16 = _plume16;
                        App._SmokeSchoolTestKey.BPlume16 = _plume16;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume16 = _plume16;
                        App._SmokeSchoolTestResult.BlackPlume16 = _plume16;
                    }
                    OnPropertyChanged("Plume16");
                }
            }
        }
        /// <summary>
        /// Same guarded write-then-notify setter as the other plumes.
        /// </summary>
        public int? Plume17
        {
            get
            {
                return _plume17;
            }
            set
            {
                if (value != _plume17)
                {
                    _plume17 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume17 = _plume17;
                        App._SmokeSchoolTestKey.BPlume17 = _plume17;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume17 = _plume17;
                        App._SmokeSchoolTestResult.BlackPlume17 = _plume17;
                    }
                    OnPropertyChanged("Plume17");
                }
            }
        }
        /// <summary>
        /// Each change reaches the App record right away; nothing is buffered until submit.
        /// </summary>
        public int? Plume18
        {
            get
            {
                return _plume18;
            }
            set
            {
                if (value != _plume18)
                {
                    _plume18 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume18 = _plume18;
                        App._SmokeSchoolTestKey.BPlume18 = _plume18;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume18 = _plume18;
                        App._SmokeSchoolTestResult.BlackPlume18 = _plume18;
                    }
                    OnPropertyChanged("Plume18");
                }
            }
        }
        /// <summary>
        /// Unchanged values return silently, so re-binding the same value causes no extra events.
        /// </summary>
        public int? Plume19
        {
            get
            {
                return _plume19;
            }
            set
            {
                if (value != _plume19)
                {
                    _plume19 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume19 = _plume19;
                        App._SmokeSchoolTestKey.BPlume19 = _plume19;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume19 = _plume19;
                        App._SmokeSchoolTestResult.BlackPlume19 = _plume19;
                    }
                    OnPropertyChanged("Plume19");
                }
            }
        }
        /// <summary>
        /// In the instructor branch, Plume20 is also the last plume that SubmitCommand copies into
        /// testkey before posting the key.
        /// </summary>
        public int? Plume20
        {
            get
            {
                return _plume20;
            }
            set
            {
                if (value != _plume20)
                {
                    _plume20 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume20 = _plume20;
                        App._SmokeSchoolTestKey.BPlume20 = _plume20;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume20 = _plume20;
                        App._SmokeSchoolTestResult.BlackPlume20 = _plume20;
                    }
                    OnPropertyChanged("Plume20");
                }
            }
        }

        /// <summary>
        /// Changes are written into testkey and the App key record here, as they are for every
        /// plume.
        /// </summary>
        public int? Plume21
        {
            get
            {
                return _plume21;
            }
            set
            {
                if (value != _plume21)
                {
                    _plume21 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume21 = _plume21;
                        App._SmokeSchoolTestKey.BPlume21 = _plume21;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume21 = _plume21;
                        App._SmokeSchoolTestResult.BlackPlume21 = _plume21;
                    }
                    OnPropertyChanged("Plume21");
                }
            }
        }



        /// <summary>
        /// A change copies the value to the role's model and the App record, then raises "Plume22".
        /// </summary>
        public int? Plume22
        {
            get
            {
                return _plume22;
            }
            set
            {
                if (value != _plume22)
                {
                    _plume22 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume22 = _plume22;
                        App._SmokeSchoolTestKey.BPlume22 = _plume22;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume22 = _plume22;
                        App._SmokeSchoolTestResult.BlackPlume22 = _plume22;
                    }
                    OnPropertyChanged("Plume22");
                }
            }
        }
        /// <summary>
        /// For example, changing from 5 to null copies null to both targets, and SubmitCommand then
        /// blocks until the plume is answered again.
        /// </summary>
        public int? Plume23
        {
            get
            {
                return _plume23;
            }
            set
            {
                if (value != _plume23)
                {
                    _plume23 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume23 = _plume23;
                        App._SmokeSchoolTestKey.BPlume23 = _plume23;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume23 = _plume23;
                        App._SmokeSchoolTestResult.BlackPlume23 = _plume23;
                    }
                    OnPropertyChanged("Plume23");
                }
            }
        }
        /// <summary>
        /// Same change-guarded pattern; only the role branch decides which model and record receive
        /// the value.
        /// </summary>
        public int? Plume24
        {
            get
            {
                return _plume24;
            }
            set
            {
                if (value != _plume24)
                {
                    _plume24 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume24 = _plume24;
                        App._SmokeSchoolTestKey.BPlume24 = _plume24;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume24 = _plume24;
                        App._SmokeSchoolTestResult.BlackPlume24 = _plume24;
                    }
                    OnPropertyChanged("Plume24");
                }
            }
        }
        /// <summary>
        /// Last of the 25 answers; SubmitCommand's null check covers this plume as well.
        /// </summary>
        public int? Plume25
        {
            get
            {
                return _plume25;
            }
            set
            {
                if (value != _plume25)
                {
                    _plume25 = value;
                    if (App.IsInstructor)
                    {
                        testkey.Plume25 = _plume25;
                        App._SmokeSchoolTestKey.BPlume25 = _plume25;
                    }
                    else if (App.IsStudent)
                    {
                        testresult.Plume25 = _plume25;
                        App._SmokeSchoolTestResult.BlackPlume25 = _plume25;
                    }
                    OnPropertyChanged("Plume25");
                }
            }
        }


        /// <summary>
        /// Unlike the flags above, IsBusy raises its event only when the value really changes.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                // For example, setting true while it is already true returns without an event.
                if (value == _isBusy)
                    return;

                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }

        }

        /// <summary>
        /// The equality check compares string contents, so assigning an identical banner raises no
        /// event.
        /// </summary>
        public string TestNoStatus
        {
            get
            {
                return _testnostatus;
            }

            set
            {
                if (value == _testnostatus)
                    return;

                _testnostatus = value;
                OnPropertyChanged("TestNoStatus");
            }

        }


        #region event handles
        /// <summary>
        /// Both commands are created once in the constructor; the public setters would let a caller
        /// replace them.
        /// </summary>
        public ICommand SubmitCommand { get; set; }
        public ICommand PlotCommand { get; set; }

        #endregion

        #region //To Notify UI of Value Change
        /// <summary>
        /// Raised by the state properties so that bound views refresh.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A null propertyName, the default, is the INotifyPropertyChanged convention for "all
        /// properties changed".
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // With no subscribers the call does nothing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region method - clear app data and return to the login page
        /// <summary>
        /// Called from the constructor when the role's App record is missing; the work is queued on
        /// the main thread, so the caller continues right away.
        /// </summary>
        private void ExitApp(string ErrorMsg)
        {
            // Runs the alert, the data reset and the page swap on the UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                // The alert is not awaited, so the reset and the page swap follow at once instead
                // of waiting for the user to close it.
                Application.Current.MainPage.DisplayAlert("Error", ErrorMsg, "Close");

                // Runs before the login page is installed.
                App.ClearAll();

                // The login page is wrapped in its own NavigationPage with the bar hidden. It
                // replaces the main page, so Back cannot return to this page and its cleared records.
                NavigationPage navigationPage = new NavigationPage(new LoginPage());
                NavigationPage.SetHasNavigationBar(navigationPage, false);
                // Replacing MainPage drops the current navigation stack, including the page this
                // view model serves.
                Application.Current.MainPage = navigationPage;
            });
        }
        #endregion

    }
}
