/*
 * Backs the white smoke plume page for two roles: an instructor enters a 25-plume answer key, and
 * a student enters 25 plume readings. The constructor picks the role from the App flags and builds
 * either a WhiteSmokeTestKey or a WhiteSmokeTestResult from the matching shared App object. For an
 * instructor, the key model is wrapped in a PostWhiteKey together with the login info. Each Plume
 * property setter mirrors its value into that model and into the shared App object, so App state
 * follows the page between submits. SubmitCommand checks that all 25 plumes are set, copies them
 * again, saves through APIService and stores the returned ID on the App object; the instructor
 * path then reloads all answers and the result list. ExitApp sends the user to a fresh login page
 * when the shared App data is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using Xamarin.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SmokeSchoolTest.ViewModels;
using SmokeSchoolTest.Pages;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// Exposes each plume reading as a bindable nullable int, plus busy and visibility flags, and
    /// raises PropertyChanged so bound controls refresh. At most one of testkey and testresult is
    /// created, chosen by App.IsInstructor and then App.IsStudent. When neither flag is set, both
    /// stay null, the Plume setters mirror nothing and Submit does nothing after its validation.
    /// </summary>
    public class WhiteTestResultViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing values for Plume1 to Plume25; null means no selection yet. The constructor does
        /// not fill them from the App state, so every plume starts null until the page sets it.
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
        /// Nullable backing flag, so IsVisible starts null rather than false.
        /// </summary>
        private bool? _isVisible;
        private bool _isProcessing;
        private bool _isSubmitEnabled;
        private bool _isPlotVisible;
        /// <summary>
        /// Kept from the constructor; PlotCommand pushes through the captured navigation parameter,
        /// which refers to the same object.
        /// </summary>
        private INavigation _navigation;
        /// <summary>
        /// The instructor's key model. Its plume values are refreshed by the setters and again on
        /// submit, and it is sent inside key.
        /// </summary>
        private WhiteSmokeTestKey testkey;
        /// <summary>
        /// Pairs the login info with testkey; this is the object SaveWhiteTestKey receives.
        /// </summary>
        private PostWhiteKey key;
        /// <summary>
        /// The student's answer model, passed directly to SaveWhiteTestResult.
        /// </summary>
        private WhiteSmokeTestResult testresult;
        /// <summary>
        /// Drives the busy indicator; the submit paths set it true and clear it on every exit.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Holds the banner text built once in the constructor.
        /// </summary>
        private string _testnostatus;
        /// <summary>
        /// Takes the hosting page's navigation. It reads App.loginResponse, the role flags and
        /// App._SmokeSchoolTestKey or App._SmokeSchoolTestResult, so these must be loaded before
        /// the page is built. App.loginResponse is dereferenced without a check.
        /// </summary>
        public WhiteTestResultViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // PropertyChanged has no subscribers yet during construction, so these setters notify
            // no one; bindings read the values when they attach.
            IsSubmitEnabled = true;

            IsProcessing = false;

            // For a TestNo of 3 this gives "You are working on White Smoke Test 3".
            TestNoStatus = "You are working on White Smoke Test " + App.loginResponse.TestNo.ToString();

            // Instructor path: builds the key model from the shared key object. The role checks
            // run in order, so an account flagged as both roles takes this branch.
            if (App.IsInstructor)
            {
                // ExitApp only posts work to the main thread, so construction continues past this
                // call. The null checks below keep the rest of the constructor from dereferencing
                // the missing object.
                if (App._SmokeSchoolTestKey == null)
                {
                    ExitApp("Fail to get smoke school test result, please check your internet connection.");
                }

                testkey = new WhiteSmokeTestKey();

                if (App._SmokeSchoolTestKey != null)
                {
                    // Copies the shared key's IDs and white plume values field by field into the
                    // new model. When WhiteSmokeID is null, testkey.ID keeps its default.
                    testkey.SmokeSchoolTestKeyID = App._SmokeSchoolTestKey.ID;
                    if (App._SmokeSchoolTestKey.WhiteSmokeID != null)
                    {
                        testkey.ID = App._SmokeSchoolTestKey.WhiteSmokeID.Value;
                    }
                    testkey.Plume1 = App._SmokeSchoolTestKey.WPlume1;
                    testkey.Plume2 = App._SmokeSchoolTestKey.WPlume2;
                    testkey.Plume3 = App._SmokeSchoolTestKey.WPlume3;
                    testkey.Plume4 = App._SmokeSchoolTestKey.WPlume4;
                    testkey.Plume5 = App._SmokeSchoolTestKey.WPlume5;
                    testkey.Plume6 = App._SmokeSchoolTestKey.WPlume6;
                    testkey.Plume7 = App._SmokeSchoolTestKey.WPlume7;
                    testkey.Plume8 = App._SmokeSchoolTestKey.WPlume8;
                    testkey.Plume9 = App._SmokeSchoolTestKey.WPlume9;
                    testkey.Plume10 = App._SmokeSchoolTestKey.WPlume10;
                    testkey.Plume11 = App._SmokeSchoolTestKey.WPlume11;
                    testkey.Plume12 = App._SmokeSchoolTestKey.WPlume12;
                    testkey.Plume13 = App._SmokeSchoolTestKey.WPlume13;
                    testkey.Plume14 = App._SmokeSchoolTestKey.WPlume14;
                    testkey.Plume15 = App._SmokeSchoolTestKey.WPlume15;
                    testkey.Plume16 = App._SmokeSchoolTestKey.WPlume16;
                    testkey.Plume17 = App._SmokeSchoolTestKey.WPlume17;
                    testkey.Plume18 = App._SmokeSchoolTestKey.WPlume18;
                    testkey.Plume19 = App._SmokeSchoolTestKey.WPlume19;
                    testkey.Plume20 = App._SmokeSchoolTestKey.WPlume20;
                    testkey.Plume21 = App._SmokeSchoolTestKey.WPlume21;
                    testkey.Plume22 = App._SmokeSchoolTestKey.WPlume22;
                    testkey.Plume23 = App._SmokeSchoolTestKey.WPlume23;
                    testkey.Plume24 = App._SmokeSchoolTestKey.WPlume24;
                    testkey.Plume25 = App._SmokeSchoolTestKey.WPlume25;
                }
                else
                {
                    // With no shared key, ID is set to -9999, the same number the submit path
                    // treats as a failed save.
                    testkey.ID = -9999;
                }
                if (App._SmokeSchoolTestKey != null)
                {
                    testkey.SmokeSchoolTestKeyID = App._SmokeSchoolTestKey.ID;
                }

                // Built once here; the submit path writes its plumes into testkey and then sends
                // key.
                key = new PostWhiteKey();
                key.loginInfo = App.loginResponse;
                key.testkey = testkey;

                // Also stores the key model on App.whitekey.
                App.whitekey = testkey;

            }
            else if (App.IsStudent)
            {
                // Student path: same pattern, using the shared result object and its WhitePlume
                // fields.
                if (App._SmokeSchoolTestResult == null)
                {
                    ExitApp("Fail to get smoke school test result, please check your internet connection.");
                }

                // Copies the shared result's IDs and white plume values into the new model. When
                // WhiteSmokeID is null, ID keeps its default.
                testresult = new WhiteSmokeTestResult();
                if (App._SmokeSchoolTestResult != null)
                {
                    if (App._SmokeSchoolTestResult.WhiteSmokeID != null)
                    {
                        testresult.ID = App._SmokeSchoolTestResult.WhiteSmokeID.Value;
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
                else
                {
                    // With no shared result, ID is -9999, matching the failure value the save path
                    // checks.
                    testresult.ID = -9999;
                }
            }

            // Runs as an async lambda inside Command, so callers never observe its exceptions. The
            // whole body is therefore wrapped in try/catch: any exception from the API calls or
            // the assignments ends in the generic error alert, with IsBusy cleared.
            SubmitCommand = new Command(async () =>
            {
                try
                {
                    // Every plume must have a value. For example, with Plume1 to Plume24 set and
                    // Plume25 null, the warning is shown, IsBusy is untouched and nothing is
                    // saved.
                    if (Plume1 == null || Plume2 == null || Plume3 == null || Plume4 == null || Plume5 == null || Plume6 == null || Plume7 == null || Plume8 == null
                        || Plume9 == null || Plume10 == null || Plume11 == null || Plume12 == null || Plume13 == null || Plume14 == null || Plume15 == null || Plume16 == null
                        || Plume17 == null || Plume18 == null || Plume19 == null || Plume20 == null || Plume21 == null || Plume22 == null || Plume23 == null || Plume24 == null || Plume25 == null)
                    {
                        await Application.Current.MainPage.DisplayAlert("Warning", "Not all plumes have responses.Please make appropriate selection(s).", "Close");
                        return;
                    }

                    // An instructor submit needs explicit confirmation; answering No returns
                    // without setting IsBusy or saving anything.
                    if (App.IsInstructor)
                    {
                        bool result = await Application.Current.MainPage.DisplayAlert("Question?", "Are you sure that you want to submit white smoke keys?", "Yes", "No");

                        if (result)
                        {
                            // IsBusy goes on only after confirmation, and every exit path below
                            // clears it again.
                            IsBusy= true;

                            //assign the key ID

                            if (App._SmokeSchoolTestKey != null)
                            {
                                // The ID is read again from the shared key because a successful
                                // submit stores the server ID in WhiteSmokeID. For example, after
                                // a save returned 57, the next submit sends testkey.ID = 57.
                                if (App._SmokeSchoolTestKey.WhiteSmokeID != null)
                                {
                                    testkey.ID = App._SmokeSchoolTestKey.WhiteSmokeID.Value;
                                }
                                testkey.SmokeSchoolTestKeyID = App._SmokeSchoolTestKey.ID;
                            }

                            // Writes the validated values into testkey and then into the shared
                            // key. If App._SmokeSchoolTestKey is null, the writes to it below
                            // throw, and the catch shows the generic error.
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
                            testkey.Plume21 = Plume21;
                            testkey.Plume22 = Plume22;
                            testkey.Plume23 = Plume23;
                            testkey.Plume24 = Plume24;
                            testkey.Plume25 = Plume25;

                            App._SmokeSchoolTestKey.WPlume1 = Plume1;
                            App._SmokeSchoolTestKey.WPlume2 = Plume2;
                            App._SmokeSchoolTestKey.WPlume3 = Plume3;
                            App._SmokeSchoolTestKey.WPlume4 = Plume4;
                            App._SmokeSchoolTestKey.WPlume5 = Plume5;
                            App._SmokeSchoolTestKey.WPlume6 = Plume6;
                            App._SmokeSchoolTestKey.WPlume7 = Plume7;
                            App._SmokeSchoolTestKey.WPlume8 = Plume8;
                            App._SmokeSchoolTestKey.WPlume9 = Plume9;
                            App._SmokeSchoolTestKey.WPlume10 = Plume10;
                            App._SmokeSchoolTestKey.WPlume11 = Plume11;
                            App._SmokeSchoolTestKey.WPlume12 = Plume12;
                            App._SmokeSchoolTestKey.WPlume13 = Plume13;
                            App._SmokeSchoolTestKey.WPlume14 = Plume14;
                            App._SmokeSchoolTestKey.WPlume15 = Plume15;
                            App._SmokeSchoolTestKey.WPlume16 = Plume16;
                            App._SmokeSchoolTestKey.WPlume17 = Plume17;
                            App._SmokeSchoolTestKey.WPlume18 = Plume18;
                            App._SmokeSchoolTestKey.WPlume19 = Plume19;
                            App._SmokeSchoolTestKey.WPlume20 = Plume20;
                            App._SmokeSchoolTestKey.WPlume21 = Plume21;
                            App._SmokeSchoolTestKey.WPlume22 = Plume22;
                            App._SmokeSchoolTestKey.WPlume23 = Plume23;
                            App._SmokeSchoolTestKey.WPlume24 = Plume24;
                            App._SmokeSchoolTestKey.WPlume25 = Plume25;

                            // Any return other than -9999 or -8888 is taken as the ID of the saved
                            // key.
                            var savresult = await APIService.SaveWhiteTestKey(key);

                            // -9999 leads to a plain retry message and -8888 to a
                            // check-the-connection message. Both clear IsBusy and leave
                            // WhiteSmokeID unchanged, while the plume values already written to
                            // the shared key stay in place.
                            if (savresult == -9999)
                            {
                                IsBusy = false;

                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to save white smoke keys, please try again.", "Close");

                                return;
                            }
                            else if (savresult == -8888)
                            {
                                IsBusy = false;

                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to save white smoke keys, please check the internet connection and try again.", "Close");

                                return;
                            }

                            // Storing the returned ID means the next submit, and any later
                            // constructor that reads this shared key, sends it as testkey.ID.
                            App._SmokeSchoolTestKey.WhiteSmokeID = savresult;

                            // Once the key is saved, all student answers for the same course and
                            // test number are reloaded, followed by the result list. A null from
                            // either call stops with its own error, but the key stays saved on the
                            // server.
                            List<SmokeSchoolTestResult> list1 = await APIService.GetAllAnswers(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);

                            if (list1 != null)
                            {
                                App._AllAnswers = list1;

                                TestResultList list = await APIService.GetResultList(App._SmokeSchoolTestKey.CourseID, App._SmokeSchoolTestKey.TestNo);

                                if(list!= null)
                                {
                                    App._ResultList = list;

                                    // IsBusy is cleared before the final alert, so the indicator
                                    // stops while the message is up.
                                    IsBusy = false;

                                    // WhiteTR on the first answer row decides which message is
                                    // shown. A non-null value is treated as "all student tests
                                    // have been evaluated"; with no answers yet the key is only
                                    // saved.
                                    if (App._AllAnswers.FirstOrDefault()?.WhiteTR != null)
                                    {
                                        await Application.Current.MainPage.DisplayAlert("Complete", "All white smoke answers have been saved and all student tests have been evaluated.", "OK");
                                    }
                                    else
                                    {
                                        await Application.Current.MainPage.DisplayAlert("Complete", "All answers have been saved. Please view your rest results by clicking the Test Result button.", "OK");
                                    }
                                }
                                else
                                {
                                    // In this case App._AllAnswers already holds the new answers,
                                    // while App._ResultList keeps its previous value.
                                    IsBusy = false;

                                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to get pass and fail list, please try again.", "Close");

                                    return;
                                }
                            }
                            else
                            {
                                // Neither App list is updated in this case.
                                IsBusy = false;

                                await Application.Current.MainPage.DisplayAlert("Error", "Fail to get all student answers, please try again.", "Close");

                                return;
                            }

                        }
                    }
                    else if (App.IsStudent)
                    {
                        // There is no confirmation for students. IsBusy goes on first, and each
                        // refusal below clears it again.
                        IsBusy = true;

                        // A closed course refuses the save before anything is copied. The shared
                        // result object still keeps whatever the Plume setters already mirrored
                        // into it.
                        if (App.IsExpired)
                        {
                            IsBusy = false;

                            await Application.Current.MainPage.DisplayAlert("Alert", "This course is closed. You can't modify the answers any more.", "Ok");

                            return;
                        }

                        // Once the instructor's white key is marked as evaluated, student answers
                        // are refused the same way.
                        if (App.IsWhiteEvaluated)
                        {
                            IsBusy = false;

                            await Application.Current.MainPage.DisplayAlert("Alert", "The test key for white smoke has been submitted by instructor. You can't modify the answers any more.", "Ok");

                            return;
                        }

                        // Copies the validated plumes into testresult and refreshes its IDs from
                        // the shared result. These reads of App._SmokeSchoolTestResult have no
                        // null check, so a null shared result ends in the catch.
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

                        if (App._SmokeSchoolTestResult.WhiteSmokeID != null)
                        {
                            testresult.ID = App._SmokeSchoolTestResult.WhiteSmokeID.Value;
                        }
                        testresult.SmokeSchoolTestID = App._SmokeSchoolTestResult.SmokeSchoolTestID;


                        // The shared result object receives the same values, keeping App state
                        // equal to what is sent.
                        App._SmokeSchoolTestResult.WhitePlume1 = Plume1;
                        App._SmokeSchoolTestResult.WhitePlume2 = Plume2;
                        App._SmokeSchoolTestResult.WhitePlume3 = Plume3;
                        App._SmokeSchoolTestResult.WhitePlume4 = Plume4;
                        App._SmokeSchoolTestResult.WhitePlume5 = Plume5;
                        App._SmokeSchoolTestResult.WhitePlume6 = Plume6;
                        App._SmokeSchoolTestResult.WhitePlume7 = Plume7;
                        App._SmokeSchoolTestResult.WhitePlume8 = Plume8;
                        App._SmokeSchoolTestResult.WhitePlume9 = Plume9;
                        App._SmokeSchoolTestResult.WhitePlume10 = Plume10;
                        App._SmokeSchoolTestResult.WhitePlume11 = Plume11;
                        App._SmokeSchoolTestResult.WhitePlume12 = Plume12;
                        App._SmokeSchoolTestResult.WhitePlume13 = Plume13;
                        App._SmokeSchoolTestResult.WhitePlume14 = Plume14;
                        App._SmokeSchoolTestResult.WhitePlume15 = Plume15;
                        App._SmokeSchoolTestResult.WhitePlume16 = Plume16;
                        App._SmokeSchoolTestResult.WhitePlume17 = Plume17;
                        App._SmokeSchoolTestResult.WhitePlume18 = Plume18;
                        App._SmokeSchoolTestResult.WhitePlume19 = Plume19;
                        App._SmokeSchoolTestResult.WhitePlume20 = Plume20;
                        App._SmokeSchoolTestResult.WhitePlume21 = Plume21;
                        App._SmokeSchoolTestResult.WhitePlume22 = Plume22;
                        App._SmokeSchoolTestResult.WhitePlume23 = Plume23;
                        App._SmokeSchoolTestResult.WhitePlume24 = Plume24;
                        App._SmokeSchoolTestResult.WhitePlume25 = Plume25;

                        // Same return convention as the key save: -9999 and -8888 are failures
                        // with different messages, and any other value is taken as the saved ID.
                        var savresult = await APIService.SaveWhiteTestResult(testresult);

                        if (savresult == -9999)
                        {
                            IsBusy = false;

                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to save white smoke answers,  please try again.", "Close");

                            return;
                        }
                        else if (savresult == -8888)
                        {
                            IsBusy = false;

                            await Application.Current.MainPage.DisplayAlert("Error", "Fail to save white smoke answers,  please check the internet connection and try again.", "Close");

                            return;
                        }

                        if (App._SmokeSchoolTestResult != null)
                        {
                            // Storing the returned ID makes the next submit send it as
                            // testresult.ID.
                            App._SmokeSchoolTestResult.WhiteSmokeID = savresult;
                        }

                        IsBusy = false;

                        // The student path reloads no answer or result lists; it only confirms the
                        // save.
                        await Application.Current.MainPage.DisplayAlert("Complete", "All awswers have been saved.", "OK");
                    }

                }
                catch (Exception ec)
                {
                    // Catches everything from both paths, including network and null-reference
                    // failures. It clears IsBusy and shows one generic message; the exception
                    // details are not shown to the user.
                    IsBusy = false;

                    await Application.Current.MainPage.DisplayAlert("Error", "Fail to save results to server,  please try again.", "Close");
                }
            });

            // Sets IsBusy and pushes a new Plot page on the main thread. The push is not awaited,
            // and this command does not clear IsBusy afterwards.
            PlotCommand = new Command(() =>
            {
                IsBusy = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    navigation.PushAsync(new Plot());
                });
            });
        }

        /// <summary>
        /// Unlike IsBusy and the Plume properties, this setter has no equality check, so assigning
        /// the same value still raises PropertyChanged. Only the constructor sets it in this class.
        /// </summary>
        public bool IsProcessing
        {
            set
            {
                _isProcessing = value;
                OnPropertyChanged("IsProcessing");

            }
            get
            {
                return _isProcessing;
            }
        }

        /// <summary>
        /// Set true in the constructor and not changed again in this class; a binding can still
        /// write it.
        /// </summary>
        public bool IsSubmitEnabled
        {
            set
            {
                _isSubmitEnabled = value;
                OnPropertyChanged("IsSubmitEnabled");

            }
            get
            {
                return _isSubmitEnabled;
            }
        }
        /// <summary>
        /// Never assigned in this class, so it stays false unless a binding sets it.
        /// </summary>
        public bool IsPlotVisible
        {
            set
            {
                _isPlotVisible = value;
                OnPropertyChanged("IsPlotVisible");

            }
            get
            {
                return _isPlotVisible;
            }
        }
        /// <summary>
        /// Starts null, and its setter raises the change on every assignment, even when the value
        /// is the same.
        /// </summary>
        public bool? IsVisible
        {
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");//so the UI knows.
            }
            get
            {
                return _isVisible;
            }
        }
        /// <summary>
        /// Setter pattern shared by all 25 plume properties. An equal value returns early without
        /// notifying; with nullable equality, null to null or 2 to 2 does nothing, while null to 0
        /// counts as a change. A new value is then mirrored into the role's model and the matching
        /// shared App field, so App state follows each selection before submit. If the role's
        /// shared App object is null, the mirror throws after the field has already changed, and no
        /// notification is raised.
        /// </summary>
        public int? Plume1
        {
            set
            {
                if (_plume1 == value)
                {
                    return;
                }
                _plume1 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume1 = _plume1;
                    App._SmokeSchoolTestKey.WPlume1 = _plume1;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume1 = _plume1;
                    App._SmokeSchoolTestResult.WhitePlume1 = _plume1;
                }
                OnPropertyChanged("Plume1");//so the UI knows.                
            }
            get
            {
                return _plume1;
            }
        }
        /// <summary>
        /// Plume2 uses the same early return, mirrors into testkey or testresult and the matching
        /// shared field, then notifies.
        /// </summary>
        public int? Plume2
        {
            set
            {
                if (_plume2 == value)
                {
                    return;
                }
                _plume2 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume2 = _plume2;
                    App._SmokeSchoolTestKey.WPlume2 = _plume2;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume2 = _plume2;
                    App._SmokeSchoolTestResult.WhitePlume2 = _plume2;
                }
                OnPropertyChanged("Plume2");//so the UI knows.                
            }
            get
            {
                return _plume2;
            }
        }
        /// <summary>
        /// Plume3 follows the Plume1 pattern, writing WPlume3 for instructors or WhitePlume3 for
        /// students.
        /// </summary>
        public int? Plume3
        {
            set
            {
                if (_plume3 == value)
                {
                    return;
                }
                _plume3 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume3 = _plume3;
                    App._SmokeSchoolTestKey.WPlume3 = _plume3;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume3 = _plume3;
                    App._SmokeSchoolTestResult.WhitePlume3 = _plume3;
                }
                OnPropertyChanged("Plume3");//so the UI knows.                
            }
            get
            {
                return _plume3;
            }
        }
        /// <summary>
        /// Plume4 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume4
        {
            set
            {
                if (_plume4 == value)
                {
                    return;
                }
                _plume4 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume4 = _plume4;
                    App._SmokeSchoolTestKey.WPlume4 = _plume4;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume4 = _plume4;
                    App._SmokeSchoolTestResult.WhitePlume4 = _plume4;
                }
                OnPropertyChanged("Plume4");//so the UI knows.                
            }
            get
            {
                return _plume4;
            }
        }
        /// <summary>
        /// Plume5 mirrors into Plume5 of the role's model and into WPlume5 or WhitePlume5 on the
        /// shared object.
        /// </summary>
        public int? Plume5
        {
            set
            {
                if (_plume5 == value)
                {
                    return;
                }
                _plume5 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume5 = _plume5;
                    App._SmokeSchoolTestKey.WPlume5 = _plume5;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume5 = _plume5;
                    App._SmokeSchoolTestResult.WhitePlume5 = _plume5;
                }
                OnPropertyChanged("Plume5");//so the UI knows.                
            }
            get
            {
                return _plume5;
            }
        }
        /// <summary>
        /// Plume6 follows the Plume1 pattern; with neither role flag set it only stores and
        /// notifies.
        /// </summary>
        public int? Plume6
        {
            set
            {
                if (_plume6 == value)
                {
                    return;
                }
                _plume6 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume6 = _plume6;
                    App._SmokeSchoolTestKey.WPlume6 = _plume6;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume6 = _plume6;
                    App._SmokeSchoolTestResult.WhitePlume6 = _plume6;
                }
                OnPropertyChanged("Plume6");//so the UI knows.                
            }
            get
            {
                return _plume6;
            }
        }
        /// <summary>
        /// Plume7 follows the Plume1 pattern, writing WPlume7 or WhitePlume7 on the shared object.
        /// </summary>
        public int? Plume7
        {
            set
            {
                if (_plume7 == value)
                {
                    return;
                }
                _plume7 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume7 = _plume7;
                    App._SmokeSchoolTestKey.WPlume7 = _plume7;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume7 = _plume7;
                    App._SmokeSchoolTestResult.WhitePlume7 = _plume7;
                }
                OnPropertyChanged("Plume7");//so the UI knows.                
            }
            get
            {
                return _plume7;
            }
        }
        /// <summary>
        /// Plume8 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume8
        {
            set
            {
                if (_plume8 == value)
                {
                    return;
                }
                _plume8 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume8 = _plume8;
                    App._SmokeSchoolTestKey.WPlume8 = _plume8;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume8 = _plume8;
                    App._SmokeSchoolTestResult.WhitePlume8 = _plume8;
                }
                OnPropertyChanged("Plume8");//so the UI knows.                
            }
            get
            {
                return _plume8;
            }
        }
        /// <summary>
        /// Plume9 mirrors into Plume9 of the role's model and into WPlume9 or WhitePlume9 on the
        /// shared object.
        /// </summary>
        public int? Plume9
        {
            set
            {
                if (_plume9 == value)
                {
                    return;
                }
                _plume9 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume9 = _plume9;
                    App._SmokeSchoolTestKey.WPlume9 = _plume9;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume9 = _plume9;
                    App._SmokeSchoolTestResult.WhitePlume9 = _plume9;
                }
                OnPropertyChanged("Plume9");//so the UI knows.                
            }
            get
            {
                return _plume9;
            }
        }
        /// <summary>
        /// Plume10 follows the Plume1 pattern, writing WPlume10 or WhitePlume10 on the shared
        /// object.
        /// </summary>
        public int? Plume10
        {
            set
            {
                if (_plume10 == value)
                {
                    return;
                }
                _plume10 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume10 = _plume10;
                    App._SmokeSchoolTestKey.WPlume10 = _plume10;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume10 = _plume10;
                    App._SmokeSchoolTestResult.WhitePlume10 = _plume10;
                }
                OnPropertyChanged("Plume10");//so the UI knows.                
            }
            get
            {
                return _plume10;
            }
        }
        /// <summary>
        /// Plume11 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume11
        {
            set
            {
                if (_plume11 == value)
                {
                    return;
                }
                _plume11 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume11 = _plume11;
                    App._SmokeSchoolTestKey.WPlume11 = _plume11;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume11 = _plume11;
                    App._SmokeSchoolTestResult.WhitePlume11 = _plume11;
                }
                OnPropertyChanged("Plume11");//so the UI knows.                
            }
            get
            {
                return _plume11;
            }
        }
        /// <summary>
        /// Plume12 mirrors into Plume12 of the role's model and into WPlume12 or WhitePlume12 on
        /// the shared object.
        /// </summary>
        public int? Plume12
        {
            set
            {
                if (_plume12 == value)
                {
                    return;
                }
                _plume12 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume12 = _plume12;
                    App._SmokeSchoolTestKey.WPlume12 = _plume12;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume12 = _plume12;
                    App._SmokeSchoolTestResult.WhitePlume12 = _plume12;
                }
                OnPropertyChanged("Plume12");//so the UI knows.                
            }
            get
            {
                return _plume12;
            }
        }
        /// <summary>
        /// Plume13 follows the Plume1 pattern, writing WPlume13 or WhitePlume13 on the shared
        /// object.
        /// </summary>
        public int? Plume13
        {
            set
            {
                if (_plume13 == value)
                {
                    return;
                }
                _plume13 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume13 = _plume13;
                    App._SmokeSchoolTestKey.WPlume13 = _plume13;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume13 = _plume13;
                    App._SmokeSchoolTestResult.WhitePlume13 = _plume13;
                }
                OnPropertyChanged("Plume13");//so the UI knows.                
            }
            get
            {
                return _plume13;
            }
        }
        /// <summary>
        /// Plume14 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume14
        {
            set
            {
                if (_plume14 == value)
                {
                    return;
                }
                _plume14 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume14 = _plume14;
                    App._SmokeSchoolTestKey.WPlume14 = _plume14;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume14 = _plume14;
                    App._SmokeSchoolTestResult.WhitePlume14 = _plume14;
                }
                OnPropertyChanged("Plume14");//so the UI knows.                
            }
            get
            {
                return _plume14;
            }
        }
        /// <summary>
        /// Plume15 mirrors into Plume15 of the role's model and into WPlume15 or WhitePlume15 on
        /// the shared object.
        /// </summary>
        public int? Plume15
        {
            set
            {
                if (_plume15 == value)
                {
                    return;
                }
                _plume15 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume15 = _plume15;
                    App._SmokeSchoolTestKey.WPlume15 = _plume15;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume15 = _plume15;
                    App._SmokeSchoolTestResult.WhitePlume15 = _plume15;
                }
                OnPropertyChanged("Plume15");//so the UI knows.                
            }
            get
            {
                return _plume15;
            }
        }
        /// <summary>
        /// Plume16 follows the Plume1 pattern, writing WPlume16 or WhitePlume16 on the shared
        /// object.
        /// </summary>
        public int? Plume16
        {
            set
            {
                if (_plume16 == value)
                {
                    return;
                }
                _plume16 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume16 = _plume16;
                    App._SmokeSchoolTestKey.WPlume16 = _plume16;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume16 = _plume16;
                    App._SmokeSchoolTestResult.WhitePlume16 = _plume16;
                }
                OnPropertyChanged("Plume16");//so the UI knows.                
            }
            get
            {
                return _plume16;
            }
        }
        /// <summary>
        /// Plume17 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume17
        {
            set
            {
                if (_plume17 == value)
                {
                    return;
                }
                _plume17 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume17 = _plume17;
                    App._SmokeSchoolTestKey.WPlume17 = _plume17;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume17 = _plume17;
                    App._SmokeSchoolTestResult.WhitePlume17 = _plume17;
                }
                OnPropertyChanged("Plume17");//so the UI knows.                
            }
            get
            {
                return _plume17;
            }
        }
        /// <summary>
        /// Plume18 mirrors into Plume18 of the role's model and into WPlume18 or WhitePlume18 on
        /// the shared object.
        /// </summary>
        public int? Plume18
        {
            set
            {
                if (_plume18 == value)
                {
                    return;
                }
                _plume18 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume18 = _plume18;
                    App._SmokeSchoolTestKey.WPlume18 = _plume18;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume18 = _plume18;
                    App._SmokeSchoolTestResult.WhitePlume18 = _plume18;
                }
                OnPropertyChanged("Plume18");//so the UI knows.                
            }
            get
            {
                return _plume18;
            }
        }
        /// <summary>
        /// Plume19 follows the Plume1 pattern, writing WPlume19 or WhitePlume19 on the shared
        /// object.
        /// </summary>
        public int? Plume19
        {
            set
            {
                if (_plume19 == value)
                {
                    return;
                }
                _plume19 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume19 = _plume19;
                    App._SmokeSchoolTestKey.WPlume19 = _plume19;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume19 = _plume19;
                    App._SmokeSchoolTestResult.WhitePlume19 = _plume19;
                }
                OnPropertyChanged("Plume19");//so the UI knows.                
            }
            get
            {
                return _plume19;
            }
        }
        /// <summary>
        /// Plume20 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume20
        {
            set
            {
                if (_plume20 == value)
                {
                    return;
                }
                _plume20 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume20 = _plume20;
                    App._SmokeSchoolTestKey.WPlume20 = _plume20;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume20 = _plume20;
                    App._SmokeSchoolTestResult.WhitePlume20 = _plume20;
                }
                OnPropertyChanged("Plume20");//so the UI knows.                
            }
            get
            {
                return _plume20;
            }
        }
        /// <summary>
        /// Plume21 mirrors into Plume21 of the role's model and into WPlume21 or WhitePlume21 on
        /// the shared object.
        /// </summary>
        public int? Plume21
        {
            set
            {
                if (_plume21 == value)
                {
                    return;
                }
                _plume21 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume21 = _plume21;
                    App._SmokeSchoolTestKey.WPlume21 = _plume21;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume21 = _plume21;
                    App._SmokeSchoolTestResult.WhitePlume21 = _plume21;
                }
                OnPropertyChanged("Plume21");//so the UI knows.                
            }
            get
            {
                return _plume21;
            }
        }
        /// <summary>
        /// Plume22 follows the Plume1 pattern, writing WPlume22 or WhitePlume22 on the shared
        /// object.
        /// </summary>
        public int? Plume22
        {
            set
            {
                if (_plume22 == value)
                {
                    return;
                }
                _plume22 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume22 = _plume22;
                    App._SmokeSchoolTestKey.WPlume22 = _plume22;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume22 = _plume22;
                    App._SmokeSchoolTestResult.WhitePlume22 = _plume22;
                }
                OnPropertyChanged("Plume22");//so the UI knows.                
            }
            get
            {
                return _plume22;
            }
        }
        /// <summary>
        /// Plume23 follows the Plume1 pattern: guard on equal value, mirror by role, notify.
        /// </summary>
        public int? Plume23
        {
            set
            {
                if (_plume23 == value)
                {
                    return;
                }
                _plume23 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume23 = _plume23;
                    App._SmokeSchoolTestKey.WPlume23 = _plume23;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume23 = _plume23;
                    App._SmokeSchoolTestResult.WhitePlume23 = _plume23;
                }
                OnPropertyChanged("Plume23");//so the UI knows.                
            }
            get
            {
                return _plume23;
            }
        }
        /// <summary>
        /// Plume24 mirrors into Plume24 of the role's model and into WPlume24 or WhitePlume24 on
        /// the shared object.
        /// </summary>
        public int? Plume24
        {
            set
            {
                if (_plume24 == value)
                {
                    return;
                }
                _plume24 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume24 = _plume24;
                    App._SmokeSchoolTestKey.WPlume24 = _plume24;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume24 = _plume24;
                    App._SmokeSchoolTestResult.WhitePlume24 = _plume24;
                }
                OnPropertyChanged("Plume24");//so the UI knows.                
            }
            get
            {
                return _plume24;
            }
        }
        /// <summary>
        /// Plume25 is the last plume the submit check requires; it follows the same guard, mirror
        /// and notify pattern.
        /// </summary>
        public int? Plume25
        {
            set
            {
                if (_plume25 == value)
                {
                    return;
                }
                _plume25 = value;
                if (App.IsInstructor)
                {
                    testkey.Plume25 = _plume25;
                    App._SmokeSchoolTestKey.WPlume25 = _plume25;
                }
                else if (App.IsStudent)
                {
                    testresult.Plume25 = _plume25;
                    App._SmokeSchoolTestResult.WhitePlume25 = _plume25;
                }
                OnPropertyChanged("Plume25");//so the UI knows.                
            }
            get
            {
                return _plume25;
            }
        }
        /// <summary>
        /// Equality-guarded, so the repeated IsBusy = false calls on exit paths raise no extra
        /// events; the submit and plot commands drive it.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (value == _isBusy)
                {
                    return;
                }
                _isBusy = value;

                OnPropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// String equality guard; the constructor sets it once from the login's test number.
        /// </summary>
        public string TestNoStatus
        {
            get { return _testnostatus; }
            set
            {
                if (value == _testnostatus)
                {
                    return;
                }
                _testnostatus = value;

                OnPropertyChanged("TestNoStatus");
            }
        }

        /// <summary>
        /// Both commands are assigned once in the constructor, though their public setters allow
        /// replacement.
        /// </summary>
        public ICommand SubmitCommand { get; set; }
        public ICommand PlotCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name; with no handler attached, the
        /// null-conditional call does nothing. Callers here pass the name explicitly, so
        /// CallerMemberName is only a fallback.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Shows the error, clears the shared App state and makes a new login page without a
        /// navigation bar the main page, so Back cannot return to this page. The alert is not awaited, so clearing and navigation start at once.
        /// Because everything is posted to the main thread, the caller continues before any of it
        /// happens.
        /// </summary>
        private void ExitApp(string ErrorMsg)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Application.Current.MainPage.DisplayAlert("Error", ErrorMsg, "Close");
                // The App state is cleared before the login page is shown, so the new login
                // starts with no leftover key or result.
                App.ClearAll();
                // The new root replaces MainPage, dropping the current navigation stack, including
                // this page.
                var loginPage = new NavigationPage(new LoginPage());
                NavigationPage.SetHasNavigationBar(loginPage, false);
                Application.Current.MainPage = loginPage;
            });
        }
    }
}
