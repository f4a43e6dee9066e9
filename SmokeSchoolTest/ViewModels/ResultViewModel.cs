/*
 * Turns the shared test result held on App into what a results page binds to: two row lists, one
 * per smoke colour, plus a verdict text and a colour name. The constructor does all the work in
 * one pass. It first queues an error alert and a return to login when no result is present. It
 * then creates both lists, fills them through the two builder methods, and picks the verdict from
 * the two pass fields. Every property raises PropertyChanged through one helper, and only when the
 * new value differs from the stored one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using Xamarin.Forms;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// State is computed once, in the constructor; nothing in this class reads
    /// App._SmokeSchoolTestResult again afterwards, so a later result is only picked up by a new
    /// instance.
    /// </summary>
    public class ResultViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing lists for the two grids; each is created empty in the constructor and then
        /// filled in place by its builder.
        /// </summary>
        private List<ResultGridModel> _wResultList;
        private List<ResultGridModel> _bResultList;
        /// <summary>
        /// Colour name for the verdict, set to "Green" or "Red" by the constructor and left null
        /// when there is no result.
        /// </summary>
        private string _color;
        private string _lblResult;
        /// <summary>
        /// Navigation handle passed in by the caller; read by the queued error handler when it
        /// pushes the login page.
        /// </summary>
        private INavigation _navigation;

        /// <summary>
        /// Takes the navigation of the hosting page and reads App._SmokeSchoolTestResult directly
        /// at every step rather than keeping a copy of it.
        /// </summary>
        public ResultViewModel(INavigation navigation)
        {
            // The missing-result check comes first and only queues its work, so the constructor
            // still runs to the end, leaving both lists empty and both texts null.
            if (App._SmokeSchoolTestResult == null)
            {
                // The queued action reads _navigation when it runs, not when it is created, so it
                // relies on the assignment further down having happened by then.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The alert's task is not awaited, so the clearing and the push below go ahead
                    // while the alert is still on screen.
                    Application.Current.MainPage.DisplayAlert("Error",
                        "Fail to get smoke school test result from server, please check your internet connection.",
                        "Close");
                    // App state is cleared before the login page is pushed.
                    App.ClearAll();
                    // The login page is wrapped in its own NavigationPage, and that wrapper is
                    // what gets pushed.
                    var loginPage = new NavigationPage(new LoginPage());
                    // The no-bar flag is attached to the pushed wrapper, not to the inner
                    // LoginPage.
                    NavigationPage.SetHasNavigationBar(loginPage, false);
                    _navigation.PushAsync(loginPage);
                });
            }

            // Assigned after the null check but before the queued handler can read it.
            _navigation = navigation;
            // Both lists must exist before the builders run, because the builders call Add on them
            // through the getters; without these two lines Add would hit a null list.
            WResultList = new List<ResultGridModel>();
            BResultList = new List<ResultGridModel>();
            // Both builders run even when the result is null; each checks for null itself and then
            // adds nothing.
            BuildWhiteResultList();
            BuildBlackResultList();
            // Without this return, the checks below would dereference a null result; returning
            // here leaves TestResult and color null.
            if (App._SmokeSchoolTestResult == null)
            {
                return;
            }

            // The checks use == on strings, which is exact and case-sensitive, so only the text
            // "Pass" counts. For example, BlackTR "Pass" with WhiteTR "Pass" lands here and turns
            // the verdict green.
            if (App._SmokeSchoolTestResult.BlackTR == "Pass" && App._SmokeSchoolTestResult.WhiteTR == "Pass")
            {
                TestResult = "Test Result: Passed Both Tests";
                color = "Green";
            }
            else if (App._SmokeSchoolTestResult.BlackTR == "Pass" && App._SmokeSchoolTestResult.WhiteTR == null)
            {
                TestResult = "Test Result: Passed Black Smoke Test";
                color = "Green";
            }
            else if (App._SmokeSchoolTestResult.BlackTR == null && App._SmokeSchoolTestResult.WhiteTR == "Pass")
            {
                TestResult = "Test Result: Passed White Smoke Test";
                color = "Green";
            }
            else
            {
                TestResult = "Test Result: Fail";
                color = "Red";
            }
        }

        /// <summary>
        /// The view binds to this colour name; string != compares contents, so setting the same
        /// name again raises no event.
        /// </summary>
        public string color
        {
            get => _color;
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Verdict text for the label, backed by _lblResult; like color, it notifies only on a real
        /// change of text.
        /// </summary>
        public string TestResult
        {
            get => _lblResult;
            set
            {
                if (_lblResult != value)
                {
                    _lblResult = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The equality check on a List compares references. Assigning the same instance raises
        /// nothing, while a new list with identical rows still notifies. Adding rows to the held
        /// list never raises PropertyChanged for this property.
        /// </summary>
        public List<ResultGridModel> WResultList
        {
            get { return _wResultList; }
            set
            {
                // Reference inequality is the only condition for notifying here; the rows inside
                // are not compared.
                if (_wResultList != value)
                {
                    _wResultList = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Follows the same rules as WResultList and is filled by BuildBlackResultList from the
        /// black plume fields.
        /// </summary>
        public List<ResultGridModel> BResultList
        {
            get { return _bResultList; }
            set
            {
                if (_bResultList != value)
                {
                    _bResultList = value;
                    OnPropertyChanged();
                }
            }
        }

        public ICommand updateCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the name of the calling member, so each setter
        /// calls this with no argument and still reports its own property name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising the event when nothing has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Appends 26 rows to WResultList: Plume 1 to Plume 25 in order, then a closing total row.
        /// Each plume row pairs the WhitePlumeN answer with the WKeyN key and the WhitePDN delta of
        /// the same number. It appends rather than replaces, so a second call on the same list
        /// would repeat every row; the constructor calls it once, on a fresh list.
        /// </summary>
        private void BuildWhiteResultList()
        {
            // With no result there is nothing to read, so the list stays empty; the constructor
            // reaches this call even in the null case.
            if (App._SmokeSchoolTestResult != null)
            {
                // Rows appear in the order they are added. Id is the row label, and answer, key
                // and delta come from fields carrying the same plume number, here 1.
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 1",
                    answer = App._SmokeSchoolTestResult.WhitePlume1,
                    key = App._SmokeSchoolTestResult.WKey1,
                    delta = App._SmokeSchoolTestResult.WhitePD1
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 2",
                    answer = App._SmokeSchoolTestResult.WhitePlume2,
                    key = App._SmokeSchoolTestResult.WKey2,
                    delta = App._SmokeSchoolTestResult.WhitePD2
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 3",
                    answer = App._SmokeSchoolTestResult.WhitePlume3,
                    key = App._SmokeSchoolTestResult.WKey3,
                    delta = App._SmokeSchoolTestResult.WhitePD3
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 4",
                    answer = App._SmokeSchoolTestResult.WhitePlume4,
                    key = App._SmokeSchoolTestResult.WKey4,
                    delta = App._SmokeSchoolTestResult.WhitePD4
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 5",
                    answer = App._SmokeSchoolTestResult.WhitePlume5,
                    key = App._SmokeSchoolTestResult.WKey5,
                    delta = App._SmokeSchoolTestResult.WhitePD5
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 6",
                    answer = App._SmokeSchoolTestResult.WhitePlume6,
                    key = App._SmokeSchoolTestResult.WKey6,
                    delta = App._SmokeSchoolTestResult.WhitePD6
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 7",
                    answer = App._SmokeSchoolTestResult.WhitePlume7,
                    key = App._SmokeSchoolTestResult.WKey7,
                    delta = App._SmokeSchoolTestResult.WhitePD7
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 8",
                    answer = App._SmokeSchoolTestResult.WhitePlume8,
                    key = App._SmokeSchoolTestResult.WKey8,
                    delta = App._SmokeSchoolTestResult.WhitePD8
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 9",
                    answer = App._SmokeSchoolTestResult.WhitePlume9,
                    key = App._SmokeSchoolTestResult.WKey9,
                    delta = App._SmokeSchoolTestResult.WhitePD9
                });
                // The pattern holds for every plume: row 10 reads WhitePlume10, WKey10 and
                // WhitePD10; mixing the numbers would put the wrong key beside an answer.
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 10",
                    answer = App._SmokeSchoolTestResult.WhitePlume10,
                    key = App._SmokeSchoolTestResult.WKey10,
                    delta = App._SmokeSchoolTestResult.WhitePD10
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 11",
                    answer = App._SmokeSchoolTestResult.WhitePlume11,
                    key = App._SmokeSchoolTestResult.WKey11,
                    delta = App._SmokeSchoolTestResult.WhitePD11
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 12",
                    answer = App._SmokeSchoolTestResult.WhitePlume12,
                    key = App._SmokeSchoolTestResult.WKey12,
                    delta = App._SmokeSchoolTestResult.WhitePD12
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 13",
                    answer = App._SmokeSchoolTestResult.WhitePlume13,
                    key = App._SmokeSchoolTestResult.WKey13,
                    delta = App._SmokeSchoolTestResult.WhitePD13
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 14",
                    answer = App._SmokeSchoolTestResult.WhitePlume14,
                    key = App._SmokeSchoolTestResult.WKey14,
                    delta = App._SmokeSchoolTestResult.WhitePD14
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 15",
                    answer = App._SmokeSchoolTestResult.WhitePlume15,
                    key = App._SmokeSchoolTestResult.WKey15,
                    delta = App._SmokeSchoolTestResult.WhitePD15
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 16",
                    answer = App._SmokeSchoolTestResult.WhitePlume16,
                    key = App._SmokeSchoolTestResult.WKey16,
                    delta = App._SmokeSchoolTestResult.WhitePD16
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 17",
                    answer = App._SmokeSchoolTestResult.WhitePlume17,
                    key = App._SmokeSchoolTestResult.WKey17,
                    delta = App._SmokeSchoolTestResult.WhitePD17
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 18",
                    answer = App._SmokeSchoolTestResult.WhitePlume18,
                    key = App._SmokeSchoolTestResult.WKey18,
                    delta = App._SmokeSchoolTestResult.WhitePD18
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 19",
                    answer = App._SmokeSchoolTestResult.WhitePlume19,
                    key = App._SmokeSchoolTestResult.WKey19,
                    delta = App._SmokeSchoolTestResult.WhitePD19
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 20",
                    answer = App._SmokeSchoolTestResult.WhitePlume20,
                    key = App._SmokeSchoolTestResult.WKey20,
                    delta = App._SmokeSchoolTestResult.WhitePD20
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 21",
                    answer = App._SmokeSchoolTestResult.WhitePlume21,
                    key = App._SmokeSchoolTestResult.WKey21,
                    delta = App._SmokeSchoolTestResult.WhitePD21
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 22",
                    answer = App._SmokeSchoolTestResult.WhitePlume22,
                    key = App._SmokeSchoolTestResult.WKey22,
                    delta = App._SmokeSchoolTestResult.WhitePD22
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 23",
                    answer = App._SmokeSchoolTestResult.WhitePlume23,
                    key = App._SmokeSchoolTestResult.WKey23,
                    delta = App._SmokeSchoolTestResult.WhitePD23
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 24",
                    answer = App._SmokeSchoolTestResult.WhitePlume24,
                    key = App._SmokeSchoolTestResult.WKey24,
                    delta = App._SmokeSchoolTestResult.WhitePD24
                });
                WResultList.Add(new ResultGridModel
                {
                    Id = "Plume 25",
                    answer = App._SmokeSchoolTestResult.WhitePlume25,
                    key = App._SmokeSchoolTestResult.WKey25,
                    delta = App._SmokeSchoolTestResult.WhitePD25
                });
                // The total row sets only Id and delta, leaving answer and key unset; it is added
                // last so it sits after Plume 25.
                WResultList.Add(new ResultGridModel
                {
                    Id = "Total Positive Difference",
                    delta = App._SmokeSchoolTestResult.WhiteTotalPD
                });
            }
        }

        /// <summary>
        /// Mirrors BuildWhiteResultList for black smoke. It appends 25 plume rows built from
        /// BlackPlumeN, BKeyN and BlackPDN, then a total row from BlackTotalPD, 26 rows in all, to
        /// BResultList.
        /// </summary>
        private void BuildBlackResultList()
        {
            // Same guard as the white builder: a null result leaves BResultList empty.
            if (App._SmokeSchoolTestResult != null)
            {
                // The first black row takes its answer, key and delta from the number-1 fields,
                // the same shape as the white rows.
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 1",
                    answer = App._SmokeSchoolTestResult.BlackPlume1,
                    key = App._SmokeSchoolTestResult.BKey1,
                    delta = App._SmokeSchoolTestResult.BlackPD1
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 2",
                    answer = App._SmokeSchoolTestResult.BlackPlume2,
                    key = App._SmokeSchoolTestResult.BKey2,
                    delta = App._SmokeSchoolTestResult.BlackPD2
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 3",
                    answer = App._SmokeSchoolTestResult.BlackPlume3,
                    key = App._SmokeSchoolTestResult.BKey3,
                    delta = App._SmokeSchoolTestResult.BlackPD3
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 4",
                    answer = App._SmokeSchoolTestResult.BlackPlume4,
                    key = App._SmokeSchoolTestResult.BKey4,
                    delta = App._SmokeSchoolTestResult.BlackPD4
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 5",
                    answer = App._SmokeSchoolTestResult.BlackPlume5,
                    key = App._SmokeSchoolTestResult.BKey5,
                    delta = App._SmokeSchoolTestResult.BlackPD5
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 6",
                    answer = App._SmokeSchoolTestResult.BlackPlume6,
                    key = App._SmokeSchoolTestResult.BKey6,
                    delta = App._SmokeSchoolTestResult.BlackPD6
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 7",
                    answer = App._SmokeSchoolTestResult.BlackPlume7,
                    key = App._SmokeSchoolTestResult.BKey7,
                    delta = App._SmokeSchoolTestResult.BlackPD7
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 8",
                    answer = App._SmokeSchoolTestResult.BlackPlume8,
                    key = App._SmokeSchoolTestResult.BKey8,
                    delta = App._SmokeSchoolTestResult.BlackPD8
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 9",
                    answer = App._SmokeSchoolTestResult.BlackPlume9,
                    key = App._SmokeSchoolTestResult.BKey9,
                    delta = App._SmokeSchoolTestResult.BlackPD9
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 10",
                    answer = App._SmokeSchoolTestResult.BlackPlume10,
                    key = App._SmokeSchoolTestResult.BKey10,
                    delta = App._SmokeSchoolTestResult.BlackPD10
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 11",
                    answer = App._SmokeSchoolTestResult.BlackPlume11,
                    key = App._SmokeSchoolTestResult.BKey11,
                    delta = App._SmokeSchoolTestResult.BlackPD11
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 12",
                    answer = App._SmokeSchoolTestResult.BlackPlume12,
                    key = App._SmokeSchoolTestResult.BKey12,
                    delta = App._SmokeSchoolTestResult.BlackPD12
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 13",
                    answer = App._SmokeSchoolTestResult.BlackPlume13,
                    key = App._SmokeSchoolTestResult.BKey13,
                    delta = App._SmokeSchoolTestResult.BlackPD13
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 14",
                    answer = App._SmokeSchoolTestResult.BlackPlume14,
                    key = App._SmokeSchoolTestResult.BKey14,
                    delta = App._SmokeSchoolTestResult.BlackPD14
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 15",
                    answer = App._SmokeSchoolTestResult.BlackPlume15,
                    key = App._SmokeSchoolTestResult.BKey15,
                    delta = App._SmokeSchoolTestResult.BlackPD15
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 16",
                    answer = App._SmokeSchoolTestResult.BlackPlume16,
                    key = App._SmokeSchoolTestResult.BKey16,
                    delta = App._SmokeSchoolTestResult.BlackPD16
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 17",
                    answer = App._SmokeSchoolTestResult.BlackPlume17,
                    key = App._SmokeSchoolTestResult.BKey17,
                    delta = App._SmokeSchoolTestResult.BlackPD17
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 18",
                    answer = App._SmokeSchoolTestResult.BlackPlume18,
                    key = App._SmokeSchoolTestResult.BKey18,
                    delta = App._SmokeSchoolTestResult.BlackPD18
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 19",
                    answer = App._SmokeSchoolTestResult.BlackPlume19,
                    key = App._SmokeSchoolTestResult.BKey19,
                    delta = App._SmokeSchoolTestResult.BlackPD19
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 20",
                    answer = App._SmokeSchoolTestResult.BlackPlume20,
                    key = App._SmokeSchoolTestResult.BKey20,
                    delta = App._SmokeSchoolTestResult.BlackPD20
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 21",
                    answer = App._SmokeSchoolTestResult.BlackPlume21,
                    key = App._SmokeSchoolTestResult.BKey21,
                    delta = App._SmokeSchoolTestResult.BlackPD21
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 22",
                    answer = App._SmokeSchoolTestResult.BlackPlume22,
                    key = App._SmokeSchoolTestResult.BKey22,
                    delta = App._SmokeSchoolTestResult.BlackPD22
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 23",
                    answer = App._SmokeSchoolTestResult.BlackPlume23,
                    key = App._SmokeSchoolTestResult.BKey23,
                    delta = App._SmokeSchoolTestResult.BlackPD23
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 24",
                    answer = App._SmokeSchoolTestResult.BlackPlume24,
                    key = App._SmokeSchoolTestResult.BKey24,
                    delta = App._SmokeSchoolTestResult.BlackPD24
                });
                BResultList.Add(new ResultGridModel
                {
                    Id = "Plume 25",
                    answer = App._SmokeSchoolTestResult.BlackPlume25,
                    key = App._SmokeSchoolTestResult.BKey25,
                    delta = App._SmokeSchoolTestResult.BlackPD25
                });
                // The closing black total row carries only a label and BlackTotalPD, again placed
                // after the 25 plume rows.
                BResultList.Add(new ResultGridModel
                {
                    Id = "Total Positive Difference",
                    delta = App._SmokeSchoolTestResult.BlackTotalPD
                });
            }
        }
    }
}
