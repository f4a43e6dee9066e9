/*
 * Builds the data for an instructor's results screen from the app-wide result set, keeping the
 * pass and fail lists and flattening each failing person's per-plume deviations into one list of
 * FailItem rows. A row is made for each black or white plume whose deviation is outside plus or
 * minus 15, and a "Total" row is added when a colour's total is above 180. Two commands act on
 * that data. The detail command fetches comments for a test ID, sets the sunglass flag and the
 * selected person in App static fields, and then opens a detail popup. The chart command finds a
 * FailItem by its ResultID, stores it in App._CurrentChartItem, and pushes a chart page. If the
 * comment fetch returns null, App state is cleared and a login page is pushed instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Services;
using Xamarin.Forms;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// View model bound by the instructor results page. It raises PropertyChanged for PassList,
    /// FailItemList and IsBusy. It reads from and writes to App's static fields instead of keeping
    /// the selection itself.
    /// </summary>
    public class InstructorResultViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Navigation stack passed in by the page. The commands use it to push the login page, the
        /// detail popup and the chart page.
        /// </summary>
        public INavigation _navigation;
        /// <summary>
        /// All of the row building happens here, once, when the object is constructed. Later
        /// changes to App._ResultList are not picked up unless a new instance is created.
        /// </summary>
        public InstructorResultViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // When there are no app-wide results, FailList keeps its initializer value, an empty
            // list, so the loop below adds nothing and FailItemList ends up empty. PassList then
            // stays null.
            if (App._ResultList != null)
            {
                FailList = App._ResultList.faillist;
                PassList = App._ResultList.passlist;
            }

            // The count is declared outside the person loop and is never reset. This makes plume
            // rows' ResultIDs run 0, 1, 2… across every person. For example, person A failing
            // black plumes 2 and 7 gets ResultIDs 0 and 1, and person B failing white plume 4 gets
            // 2.
            var items = new List<FailItem>();
            var count = 0;

            // For each person, rows are added in a fixed order: black plumes 1 to 25, the black
            // total, white plumes 1 to 25, then the white total. FailItemList keeps that order,
            // and the chart lookup returns the first match in it.
            foreach (var resultitem in FailList)
            {
                // The bounds are exclusive. A deviation of 16 or -16 adds a row, while exactly 15
                // or -15 does not. The plume number is passed as text, here "1", and the counter
                // moves on only when a row is added.
                if (resultitem.BlackPD1 > 15 || resultitem.BlackPD1 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "1", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }

                if (resultitem.BlackPD2 > 15 || resultitem.BlackPD2 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "2", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD3 > 15 || resultitem.BlackPD3 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "3", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD4 > 15 || resultitem.BlackPD4 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "4", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD5 > 15 || resultitem.BlackPD5 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "5", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD6 > 15 || resultitem.BlackPD6 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "6", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD7 > 15 || resultitem.BlackPD7 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "7", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD8 > 15 || resultitem.BlackPD8 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "8", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD9 > 15 || resultitem.BlackPD9 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "9", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD10 > 15 || resultitem.BlackPD10 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "10", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD11 > 15 || resultitem.BlackPD11 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "11", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD12 > 15 || resultitem.BlackPD12 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "12", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD13 > 15 || resultitem.BlackPD13 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "13", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD14 > 15 || resultitem.BlackPD14 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "14", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD15 > 15 || resultitem.BlackPD15 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "15", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD16 > 15 || resultitem.BlackPD16 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "16", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD17 > 15 || resultitem.BlackPD17 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "17", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD18 > 15 || resultitem.BlackPD18 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "18", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD19 > 15 || resultitem.BlackPD19 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "19", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD20 > 15 || resultitem.BlackPD20 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "20", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD21 > 15 || resultitem.BlackPD21 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "21", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD22 > 15 || resultitem.BlackPD22 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "22", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD23 > 15 || resultitem.BlackPD23 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "23", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD24 > 15 || resultitem.BlackPD24 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "24", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.BlackPD25 > 15 || resultitem.BlackPD25 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "Black", "25", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }

                // Total rows are tested only against the upper bound, with no negative check. They
                // use the fixed ResultID 9999 instead of the counter, so every Total row shares
                // that ID and the count is not advanced.
                if (resultitem.BlackTotalPD > 180)
                {
                    AddItem(items, 9999, resultitem.SmokeSchoolTestID, "Black", "Total", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                }


                // The white plume checks follow the same pattern as the black ones. They use the
                // same ±15 exclusive bounds and keep incrementing the same count, so white rows
                // get ResultIDs that continue on from this person's black rows.
                if (resultitem.WhitePD1 > 15 || resultitem.WhitePD1 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "1", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }

                if (resultitem.WhitePD2 > 15 || resultitem.WhitePD2 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "2", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD3 > 15 || resultitem.WhitePD3 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "3", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD4 > 15 || resultitem.WhitePD4 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "4", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD5 > 15 || resultitem.WhitePD5 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "5", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD6 > 15 || resultitem.WhitePD6 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "6", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD7 > 15 || resultitem.WhitePD7 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "7", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD8 > 15 || resultitem.WhitePD8 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "8", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD9 > 15 || resultitem.WhitePD9 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "9", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD10 > 15 || resultitem.WhitePD10 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "10", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD11 > 15 || resultitem.WhitePD11 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "11", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD12 > 15 || resultitem.WhitePD12 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "12", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD13 > 15 || resultitem.WhitePD13 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "13", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD14 > 15 || resultitem.WhitePD14 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "14", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD15 > 15 || resultitem.WhitePD15 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "15", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD16 > 15 || resultitem.WhitePD16 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "16", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD17 > 15 || resultitem.WhitePD17 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "17", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD18 > 15 || resultitem.WhitePD18 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "18", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD19 > 15 || resultitem.WhitePD19 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "19", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD20 > 15 || resultitem.WhitePD20 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "20", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD21 > 15 || resultitem.WhitePD21 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "21", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD22 > 15 || resultitem.WhitePD22 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "22", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD23 > 15 || resultitem.WhitePD23 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "23", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD24 > 15 || resultitem.WhitePD24 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "24", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }
                
                if (resultitem.WhitePD25 > 15 || resultitem.WhitePD25 < -15)
                {
                    AddItem(items, count, resultitem.SmokeSchoolTestID, "White", "25", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                    count++;
                }

                // This is the same Total rule as for black: a white total above 180 adds a row
                // with ResultID 9999 and PlumeNo "Total".
                if (resultitem.WhiteTotalPD > 180)
                {
                    AddItem(items, 9999, resultitem.SmokeSchoolTestID, "White", "Total", resultitem.Name, resultitem.WhiteTotalPD, resultitem.BlackTotalPD);
                }
            }

            // This assignment happens during construction, before any binding can subscribe. The
            // raised PropertyChanged therefore reaches no handler, and the view reads the list
            // when its binding attaches.
            FailItemList = items;

            //commands
            PlumeDetailCommand = new Command<int>(GetPlumeDetail);
            // Both commands take an int parameter. The detail command expects a SmokeSchoolTestID,
            // and the chart command expects a FailItem's ResultID as assigned by the counter in
            // the constructor.
            PlumeChartCommand = new Command<int>(GetPlumeChart);
        }

        /// <summary>
        /// Appends one FailItem row. PID becomes ResultID and ID becomes SmokeSchoolTestID. Both
        /// colour totals are copied onto every row, so each row carries the person's white and
        /// black totals whatever its own colour.
        /// </summary>
        public void AddItem(List<FailItem> list, int PID, int ID, string smoketype, string plumeno, string name, int? whitepd, int? blackpd)
        {
            list.Add(new FailItem
            {
                ResultID = PID, SmokeSchoolTestID = ID, Smoke = smoketype ,PlumeNo = plumeno, Name = name, WhiteTotalPD = whitepd, BlackTotalPD = blackpd
            });
        }

        /// <summary>
        /// Declared async void because it runs as a command handler. Exceptions thrown after the
        /// first await are not returned to the caller.
        /// </summary>
        async void GetPlumeDetail(int SmokeSchoolTestID)
        {
            // Raising IsBusy notifies bound views before the network call starts. This method does
            // not set it back.
            IsBusy = true;

            // The result goes straight into the app-wide field, replacing whatever comment list
            // was there before, even when the fetch returns null.
            App._CommentList = await APIService.GetCommentList(SmokeSchoolTestID);

            // Only a null result counts as failure here. An empty list that comes back
            // successfully goes down the normal path and still opens the popup.
            if (App._CommentList == null) //check if the comment list is empty
            {
                // The failure UI runs on the main thread because this point is reached after an
                // await. The alert is not awaited, so the login page is pushed while the alert is
                // still showing.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Application.Current.MainPage.DisplayAlert("Error", "Fail to get comment list, please check your internet connection.", "Close");
                    // App-wide state is cleared before the login page is pushed. A NavigationPage
                    // wraps the login page, its bar is hidden, and it is pushed onto the current
                    // stack rather than replacing MainPage.
                    App.ClearAll();
                    var login = new NavigationPage(new LoginPage());
                    NavigationPage.SetHasNavigationBar(login, false);
                    _navigation.PushAsync(login);
                });
            }
            else
            {
                // Takes the first answer whose SmokeSchoolTestID matches. Any later answers with
                // the same ID are ignored.
                var result_ = App._AllAnswers.Where(a => a.SmokeSchoolTestID == SmokeSchoolTestID).FirstOrDefault(); //get sunglass

                if (result_ != null)
                {
                    // null check, if sunglass is null it will cause exception
                    App.IsSunglass = result_.Sunglass == null ? false : result_.Sunglass.Value;
                }
                else
                {
                    // When no answer exists for this test ID, sunglass mode is set to off, so a
                    // previous selection's value does not carry over.
                    App.IsSunglass = false;
                }

                // The person is looked up in the fail list first, then in the pass list. If an ID
                // appears in both, the fail entry is used; if it appears in neither,
                // App._PlumeDetail ends up null.
                App._PlumeDetail = FailList.Where(a => a.SmokeSchoolTestID == SmokeSchoolTestID).FirstOrDefault();

                if (App._PlumeDetail == null)
                {
                    App._PlumeDetail = PassList.Where(a => a.SmokeSchoolTestID == SmokeSchoolTestID).FirstOrDefault();
                }

                // The popup is opened modally and the push is awaited, so this method finishes
                // only after the modal push task completes.
                await _navigation.PushModalAsync(new PlumeDetailPopup());
            }
        }

        /// <summary>
        /// Looks up the chart row by ResultID, so the parameter must be a counter value from the
        /// constructor. Passing 9999 matches the first Total row in list order.
        /// </summary>
        void GetPlumeChart(int ResultID)
        {
            // IsBusy is raised here as well, and this method does not reset it.
            IsBusy = true;

            // If no row matches, App._CurrentChartItem is set to null, and the chart page is still
            // pushed.
            App._CurrentChartItem = FailItemList.Where(a => a.ResultID == ResultID).FirstOrDefault();

            // This modal push is not awaited, so the method returns as soon as the push has
            // started.
            _navigation.PushModalAsync(new InstructorResultChart());
        }

        /// <summary>
        /// Backing field for PassList. It stays null unless the constructor finds app-wide results.
        /// </summary>
        private List<Person> _passlist;

        /// <summary>
        /// Holds the passing people. The detail command searches it only when a test ID is not
        /// found in FailList.
        /// </summary>
        public List<Person> PassList
        {
            get { return _passlist; }
            set
            {

                // Reference comparison. Assigning the same list instance raises no notification,
                // even if its contents have changed.
                if (_passlist == value)
                    return;

                _passlist = value;
                OnPropertyChanged(nameof(PassList));
            }
        }

        /// <summary>
        /// This is a plain field with no change notification. It starts empty, is set in the
        /// constructor when the app-wide results exist, and is read by the detail lookup.
        /// </summary>
        public List<Person> FailList = new List<Person>();
        
        /// <summary>
        /// Backing field for the flattened failure rows built in the constructor.
        /// </summary>
        private List<FailItem> _failitemlist;

        /// <summary>
        /// This is the list the view binds to. Each entry is one out-of-range plume or one Total
        /// row, tagged with its colour and plume number.
        /// </summary>
        public List<FailItem> FailItemList
        {
            get { return _failitemlist; }
            set
            {

                // As with PassList, only a new list instance triggers notification. Adding to or
                // removing from the existing list does not notify bound views.
                if (_failitemlist == value)
                    return;

                _failitemlist = value;
                OnPropertyChanged(nameof(FailItemList));
            }
        }

        /// <summary>
        /// Starts false. Only the two command handlers set it, and both set it to true.
        /// </summary>
        private bool _isBusy = false;

        /// <summary>
        /// Busy flag for bound views. Assigning the value it already has does nothing, so repeated
        /// sets raise no events.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (value == _isBusy)
                    return;

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Created in the constructor as a Command&lt;int&gt; that runs GetPlumeDetail with a
        /// SmokeSchoolTestID.
        /// </summary>
        public ICommand PlumeDetailCommand { get; set; }

        /// <summary>
        /// Created in the constructor as a Command&lt;int&gt; that runs GetPlumeChart with a
        /// FailItem ResultID.
        /// </summary>
        public ICommand PlumeChartCommand { get; set; }

        /// <summary>
        /// Standard INotifyPropertyChanged event that Xamarin.Forms bindings subscribe to.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by each property setter with nameof. A null name follows the
        /// INotifyPropertyChanged convention that all properties may have changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // The null-conditional invoke means that when no binding has subscribed, for example
            // during construction, the call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
