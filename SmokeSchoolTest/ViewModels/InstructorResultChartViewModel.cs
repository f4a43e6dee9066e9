/*
 * Builds the data for a bar chart of how trainees answered one smoke plume, compared with the key
 * value for that plume. The constructor flattens every stored result and the single answer key
 * into four lists of plume-number/value pairs, with 25 pairs per result for each of black and
 * white smoke. It then charts the plume the app marked as current. GetPlumeCounts turns one colour
 * and plume into counts per reading, the key value, a caption and an axis range, and each change
 * of SelectedType or SelectedPlume reruns it. Bound views learn of every change through
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using SmokeSchoolTest.Models;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// Selection state is held as zero-based indexes: a type of 0 is white smoke and 1 is black
    /// smoke, and a plume index of 0 is plume 1.
    /// </summary>
    public class InstructorResultChartViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Immutable pair of a plume number, 1 to 25 as filled below, and one reading or key value;
        /// a missing value is stored as 0.
        /// </summary>
        public class PlumeItem
        {
            public int PlumeNo { get; }
            public int PlumeValue { get; }

            public PlumeItem(int plumeno, int plumevalue)
            {
                PlumeNo = plumeno;
                PlumeValue = plumevalue;
            }
        }
        private int _selectedType;
        private int _selectedPlume;
        /// <summary>
        /// Replaced by a new collection on each recompute rather than edited, so the ItemList
        /// setter's reference check sees a change every time.
        /// </summary>
        private ObservableCollection<PlumeBarChart> _itemList;

        /// <summary>
        /// Chart axis bounds, set by GetPlumeCounts so that they cover every reading and the key
        /// value.
        /// </summary>
        private int _minVal;
        private int _maxVal;
        /// <summary>
        /// Key value of the charted plume; _canswer holds the caption that reports it.
        /// </summary>
        private int _transmissometer;
        private string _canswer;


        /// <summary>
        /// Used only by the dismiss command, which pops the modal page.
        /// </summary>
        INavigation _navigation;
        #region Constructor
        public InstructorResultChartViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // The lists must exist before the loops below add to them, since the properties have
            // only getters and are not reassigned.
            BlackSmokeAnswers = new List<PlumeItem>();
            WhiteSmokeAnswers = new List<PlumeItem>();
            BlackSmokeKeys = new List<PlumeItem>();
            WhiteSmokeKeys = new List<PlumeItem>();

            // Each result adds 25 black and 25 white items, so every plume gets exactly one item
            // per result and the bar counts for a plume add up to the number of results.
            foreach(SmokeSchoolTestResult result in App._AllAnswers)
            {
                AddBlackAnswers(result);
                AddWhiteAnswers(result);
            }

            // The key is read once and gives 25 items per colour; GetPlumeCounts looks up its
            // value by plume number.
            AddBlackKeys(App._SmokeSchoolTestKey);
            AddWhiteKeys(App._SmokeSchoolTestKey);

            // Both backing fields already hold 0, so these setters return at their equality check
            // and chart nothing. The chart is filled only by the branch below or by a later
            // selection change.
            SelectedType = 0;
            SelectedPlume = 0;

            // A Smoke value other than "White" or "Black" leaves charttype at 0, so it charts as
            // white smoke.
            int charttype = 0;

            if (App._CurrentChartItem.Smoke == "White"){ charttype = 0;}
            else if(App._CurrentChartItem.Smoke == "Black"){charttype = 1;}
            // A "Total" item has no single plume, so nothing is charted. ItemList, CAnswer and the
            // range stay unset until the user picks a type or a plume.
            if (App._CurrentChartItem.PlumeNo != "Total"){

                int plumenumber = Convert.ToInt32(App._CurrentChartItem.PlumeNo);
                // The selections start at the opened plume, so a later change of one keeps the other.
                _selectedType = charttype;
                // PlumeNo is one-based and the selection index is zero-based, so plume 7 becomes
                // index 6; GetPlumeCounts still takes the one-based number.
                _selectedPlume = plumenumber - 1;
                GetPlumeCounts(plumenumber, charttype);
            }

            // Closes the page by popping the modal stack of the navigation passed to the
            // constructor.
            dismissCommand = new Command(async () => 
            {
                await _navigation.PopModalAsync();
            }
            );
        }


        #endregion

        /// <summary>
        /// Recomputes everything the chart binds to for one plume (one-based) and one colour (0
        /// white, 1 black). The answers for that plume are grouped by reading and counted, so
        /// readings 20, 20 and 25 give a bar at 20 with count 2 and a bar at 25 with count 1.
        /// Unanswered plumes were stored as 0, so they appear as a bar at reading 0.
        /// </summary>
        private void GetPlumeCounts(int plumeno, int charttype)
        {
            Dictionary<int, int> element = null;


            if(charttype == 1)
            {


                // Dictionary key is the reading, and its value is the number of results that gave
                // it.
                element = BlackSmokeAnswers
                .Where(a => a.PlumeNo == plumeno)
                .GroupBy(x => x.PlumeValue)
                .ToDictionary(g => g.Key, g => g.Count());


                // The caption and Transmissometer both take the first key item for the plume; the
                // key lists hold one item for each plume from 1 to 25.
                CAnswer = "The transmissometer for black smoke plume " + plumeno.ToString() + " is: " + BlackSmokeKeys.Where(a => a.PlumeNo == plumeno).FirstOrDefault().PlumeValue.ToString();
                Transmissometer = BlackSmokeKeys.Where(a => a.PlumeNo == plumeno).FirstOrDefault().PlumeValue;
            }
            else if(charttype == 0)
            {
                element = WhiteSmokeAnswers
                .Where(a => a.PlumeNo == plumeno)
                .GroupBy(x => x.PlumeValue)
                .ToDictionary(g => g.Key, g => g.Count());

                CAnswer = "The transmissometer for white smoke plume " + plumeno.ToString() + " is: " + WhiteSmokeKeys.Where(a => a.PlumeNo == plumeno).FirstOrDefault().PlumeValue.ToString();
                Transmissometer = WhiteSmokeKeys.Where(a => a.PlumeNo == plumeno).FirstOrDefault().PlumeValue;
            }

            // No sort is applied, so the bars come in the order the dictionary yields them.
            ObservableCollection<PlumeBarChart> coll = new ObservableCollection<Models.PlumeBarChart>();
            foreach (var item in element)
            {
                coll.Add(new PlumeBarChart() { PlumeValue = item.Key, ValueCount = item.Value });
            }

            // Assigning a new collection raises PropertyChanged for ItemList, so a bound chart
            // receives the whole new set in one notification.
            ItemList = coll;

            // The range starts at the lowest and highest reading given; readings of 20 and 30 give
            // 20 to 30 before the adjustments below.
            maxVal = coll.Max(x => x.PlumeValue);
            minVal = coll.Min(x => x.PlumeValue);

                // When every trainee gave the same reading, the range would have zero width. It is
                // widened by 15 on each side and kept within 0 to 75, or up to the reading when it
                // lies above 75. For example, all readings of 20 give 5 to 35, all readings of 70
                // give 55 to 75, and all readings of 90 give 75 to 90.
                if(minVal == maxVal)
                {
                    minVal = (minVal - 15 < 0 ) ? 0 : minVal - 15;
                    maxVal = (maxVal +15 > 75) ? Math.Max(maxVal, 75) : maxVal + 15;
                }

            // The range then grows to include the key value. Readings of 20 to 30 with a key value
            // of 40 give 20 to 40, and with a key value of 10 they give 10 to 30.
            if(minVal > Transmissometer)
            {
                minVal = Transmissometer;
            }

            if(maxVal < Transmissometer)
            {
                maxVal = Transmissometer;
            }
        }

        /// <summary>
        /// Copies the 25 white key values in plume order; a missing value becomes 0, which is then
        /// charted and captioned as a key value of 0.
        /// </summary>
        private void AddWhiteKeys(SmokeSchoolTestKey key)
        {
            WhiteSmokeKeys.Add(new PlumeItem(1, (!key.WPlume1.HasValue) ? 0 : key.WPlume1.Value));
            WhiteSmokeKeys.Add(new PlumeItem(2, (!key.WPlume2.HasValue) ? 0 : key.WPlume2.Value));
            WhiteSmokeKeys.Add(new PlumeItem(3, (!key.WPlume3.HasValue) ? 0 : key.WPlume3.Value));
            WhiteSmokeKeys.Add(new PlumeItem(4, (!key.WPlume4.HasValue) ? 0 : key.WPlume4.Value));
            WhiteSmokeKeys.Add(new PlumeItem(5, (!key.WPlume5.HasValue) ? 0 : key.WPlume5.Value));
            WhiteSmokeKeys.Add(new PlumeItem(6, (!key.WPlume6.HasValue) ? 0 : key.WPlume6.Value));
            WhiteSmokeKeys.Add(new PlumeItem(7, (!key.WPlume7.HasValue) ? 0 : key.WPlume7.Value));
            WhiteSmokeKeys.Add(new PlumeItem(8, (!key.WPlume8.HasValue) ? 0 : key.WPlume8.Value));
            WhiteSmokeKeys.Add(new PlumeItem(9, (!key.WPlume9.HasValue) ? 0 : key.WPlume9.Value));
            WhiteSmokeKeys.Add(new PlumeItem(10, (!key.WPlume10.HasValue) ? 0 : key.WPlume10.Value));
            WhiteSmokeKeys.Add(new PlumeItem(11, (!key.WPlume11.HasValue) ? 0 : key.WPlume11.Value));
            WhiteSmokeKeys.Add(new PlumeItem(12, (!key.WPlume12.HasValue) ? 0 : key.WPlume12.Value));
            WhiteSmokeKeys.Add(new PlumeItem(13, (!key.WPlume13.HasValue) ? 0 : key.WPlume13.Value));
            WhiteSmokeKeys.Add(new PlumeItem(14, (!key.WPlume14.HasValue) ? 0 : key.WPlume14.Value));
            WhiteSmokeKeys.Add(new PlumeItem(15, (!key.WPlume15.HasValue) ? 0 : key.WPlume15.Value));
            WhiteSmokeKeys.Add(new PlumeItem(16, (!key.WPlume16.HasValue) ? 0 : key.WPlume16.Value));
            WhiteSmokeKeys.Add(new PlumeItem(17, (!key.WPlume17.HasValue) ? 0 : key.WPlume17.Value));
            WhiteSmokeKeys.Add(new PlumeItem(18, (!key.WPlume18.HasValue) ? 0 : key.WPlume18.Value));
            WhiteSmokeKeys.Add(new PlumeItem(19, (!key.WPlume19.HasValue) ? 0 : key.WPlume19.Value));
            WhiteSmokeKeys.Add(new PlumeItem(20, (!key.WPlume20.HasValue) ? 0 : key.WPlume20.Value));
            WhiteSmokeKeys.Add(new PlumeItem(21, (!key.WPlume21.HasValue) ? 0 : key.WPlume21.Value));
            WhiteSmokeKeys.Add(new PlumeItem(22, (!key.WPlume22.HasValue) ? 0 : key.WPlume22.Value));
            WhiteSmokeKeys.Add(new PlumeItem(23, (!key.WPlume23.HasValue) ? 0 : key.WPlume23.Value));
            WhiteSmokeKeys.Add(new PlumeItem(24, (!key.WPlume24.HasValue) ? 0 : key.WPlume24.Value));
            WhiteSmokeKeys.Add(new PlumeItem(25, (!key.WPlume25.HasValue) ? 0 : key.WPlume25.Value));
        }

        /// <summary>
        /// Adds one item per white plume for a single result; the plume numbers match those in
        /// AddWhiteKeys, so GetPlumeCounts can pair the answers with their key.
        /// </summary>
        private void AddWhiteAnswers(SmokeSchoolTestResult result)
        {
            WhiteSmokeAnswers.Add(new PlumeItem(1, (!result.WhitePlume1.HasValue) ? 0 : result.WhitePlume1.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(2, (!result.WhitePlume2.HasValue) ? 0 : result.WhitePlume2.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(3, (!result.WhitePlume3.HasValue) ? 0 : result.WhitePlume3.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(4, (!result.WhitePlume4.HasValue) ? 0 : result.WhitePlume4.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(5, (!result.WhitePlume5.HasValue) ? 0 : result.WhitePlume5.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(6, (!result.WhitePlume6.HasValue) ? 0 : result.WhitePlume6.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(7, (!result.WhitePlume7.HasValue) ? 0 : result.WhitePlume7.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(8, (!result.WhitePlume8.HasValue) ? 0 : result.WhitePlume8.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(9, (!result.WhitePlume9.HasValue) ? 0 : result.WhitePlume9.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(10, (!result.WhitePlume10.HasValue) ? 0 : result.WhitePlume10.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(11, (!result.WhitePlume11.HasValue) ? 0 : result.WhitePlume11.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(12, (!result.WhitePlume12.HasValue) ? 0 : result.WhitePlume12.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(13, (!result.WhitePlume13.HasValue) ? 0 : result.WhitePlume13.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(14, (!result.WhitePlume14.HasValue) ? 0 : result.WhitePlume14.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(15, (!result.WhitePlume15.HasValue) ? 0 : result.WhitePlume15.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(16, (!result.WhitePlume16.HasValue) ? 0 : result.WhitePlume16.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(17, (!result.WhitePlume17.HasValue) ? 0 : result.WhitePlume17.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(18, (!result.WhitePlume18.HasValue) ? 0 : result.WhitePlume18.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(19, (!result.WhitePlume19.HasValue) ? 0 : result.WhitePlume19.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(20, (!result.WhitePlume20.HasValue) ? 0 : result.WhitePlume20.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(21, (!result.WhitePlume21.HasValue) ? 0 : result.WhitePlume21.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(22, (!result.WhitePlume22.HasValue) ? 0 : result.WhitePlume22.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(23, (!result.WhitePlume23.HasValue) ? 0 : result.WhitePlume23.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(24, (!result.WhitePlume24.HasValue) ? 0 : result.WhitePlume24.Value));
            WhiteSmokeAnswers.Add(new PlumeItem(25, (!result.WhitePlume25.HasValue) ? 0 : result.WhitePlume25.Value));
        }

        /// <summary>
        /// Black counterpart of AddWhiteKeys, read from the BPlume key fields, with the same 0 for
        /// missing values.
        /// </summary>
        private void AddBlackKeys(SmokeSchoolTestKey key)
        {
            BlackSmokeKeys.Add(new PlumeItem(1, (!key.BPlume1.HasValue) ? 0 : key.BPlume1.Value));
            BlackSmokeKeys.Add(new PlumeItem(2, (!key.BPlume2.HasValue) ? 0 : key.BPlume2.Value));
            BlackSmokeKeys.Add(new PlumeItem(3, (!key.BPlume3.HasValue) ? 0 : key.BPlume3.Value));
            BlackSmokeKeys.Add(new PlumeItem(4, (!key.BPlume4.HasValue) ? 0 : key.BPlume4.Value));
            BlackSmokeKeys.Add(new PlumeItem(5, (!key.BPlume5.HasValue) ? 0 : key.BPlume5.Value));
            BlackSmokeKeys.Add(new PlumeItem(6, (!key.BPlume6.HasValue) ? 0 : key.BPlume6.Value));
            BlackSmokeKeys.Add(new PlumeItem(7, (!key.BPlume7.HasValue) ? 0 : key.BPlume7.Value));
            BlackSmokeKeys.Add(new PlumeItem(8, (!key.BPlume8.HasValue) ? 0 : key.BPlume8.Value));
            BlackSmokeKeys.Add(new PlumeItem(9, (!key.BPlume9.HasValue) ? 0 : key.BPlume9.Value));
            BlackSmokeKeys.Add(new PlumeItem(10, (!key.BPlume10.HasValue) ? 0 : key.BPlume10.Value));
            BlackSmokeKeys.Add(new PlumeItem(11, (!key.BPlume11.HasValue) ? 0 : key.BPlume11.Value));
            BlackSmokeKeys.Add(new PlumeItem(12, (!key.BPlume12.HasValue) ? 0 : key.BPlume12.Value));
            BlackSmokeKeys.Add(new PlumeItem(13, (!key.BPlume13.HasValue) ? 0 : key.BPlume13.Value));
            BlackSmokeKeys.Add(new PlumeItem(14, (!key.BPlume14.HasValue) ? 0 : key.BPlume14.Value));
            BlackSmokeKeys.Add(new PlumeItem(15, (!key.BPlume15.HasValue) ? 0 : key.BPlume15.Value));
            BlackSmokeKeys.Add(new PlumeItem(16, (!key.BPlume16.HasValue) ? 0 : key.BPlume16.Value));
            BlackSmokeKeys.Add(new PlumeItem(17, (!key.BPlume17.HasValue) ? 0 : key.BPlume17.Value));
            BlackSmokeKeys.Add(new PlumeItem(18, (!key.BPlume18.HasValue) ? 0 : key.BPlume18.Value));
            BlackSmokeKeys.Add(new PlumeItem(19, (!key.BPlume19.HasValue) ? 0 : key.BPlume19.Value));
            BlackSmokeKeys.Add(new PlumeItem(20, (!key.BPlume20.HasValue) ? 0 : key.BPlume20.Value));
            BlackSmokeKeys.Add(new PlumeItem(21, (!key.BPlume21.HasValue) ? 0 : key.BPlume21.Value));
            BlackSmokeKeys.Add(new PlumeItem(22, (!key.BPlume22.HasValue) ? 0 : key.BPlume22.Value));
            BlackSmokeKeys.Add(new PlumeItem(23, (!key.BPlume23.HasValue) ? 0 : key.BPlume23.Value));
            BlackSmokeKeys.Add(new PlumeItem(24, (!key.BPlume24.HasValue) ? 0 : key.BPlume24.Value));
            BlackSmokeKeys.Add(new PlumeItem(25, (!key.BPlume25.HasValue) ? 0 : key.BPlume25.Value));
        }

        /// <summary>
        /// Black counterpart of AddWhiteAnswers; it fills its own list, so calling it before the
        /// white answers has no effect on the counts.
        /// </summary>
        private void AddBlackAnswers(SmokeSchoolTestResult result)
        {
            BlackSmokeAnswers.Add(new PlumeItem(1, (!result.BlackPlume1.HasValue) ? 0 : result.BlackPlume1.Value));
            BlackSmokeAnswers.Add(new PlumeItem(2, (!result.BlackPlume2.HasValue) ? 0 : result.BlackPlume2.Value));
            BlackSmokeAnswers.Add(new PlumeItem(3, (!result.BlackPlume3.HasValue) ? 0 : result.BlackPlume3.Value));
            BlackSmokeAnswers.Add(new PlumeItem(4, (!result.BlackPlume4.HasValue) ? 0 : result.BlackPlume4.Value));
            BlackSmokeAnswers.Add(new PlumeItem(5, (!result.BlackPlume5.HasValue) ? 0 : result.BlackPlume5.Value));
            BlackSmokeAnswers.Add(new PlumeItem(6, (!result.BlackPlume6.HasValue) ? 0 : result.BlackPlume6.Value));
            BlackSmokeAnswers.Add(new PlumeItem(7, (!result.BlackPlume7.HasValue) ? 0 : result.BlackPlume7.Value));
            BlackSmokeAnswers.Add(new PlumeItem(8, (!result.BlackPlume8.HasValue) ? 0 : result.BlackPlume8.Value));
            BlackSmokeAnswers.Add(new PlumeItem(9, (!result.BlackPlume9.HasValue) ? 0 : result.BlackPlume9.Value));
            BlackSmokeAnswers.Add(new PlumeItem(10, (!result.BlackPlume10.HasValue) ? 0 : result.BlackPlume10.Value));
            BlackSmokeAnswers.Add(new PlumeItem(11, (!result.BlackPlume11.HasValue) ? 0 : result.BlackPlume11.Value));
            BlackSmokeAnswers.Add(new PlumeItem(12, (!result.BlackPlume12.HasValue) ? 0 : result.BlackPlume12.Value));
            BlackSmokeAnswers.Add(new PlumeItem(13, (!result.BlackPlume13.HasValue) ? 0 : result.BlackPlume13.Value));
            BlackSmokeAnswers.Add(new PlumeItem(14, (!result.BlackPlume14.HasValue) ? 0 : result.BlackPlume14.Value));
            BlackSmokeAnswers.Add(new PlumeItem(15, (!result.BlackPlume15.HasValue) ? 0 : result.BlackPlume15.Value));
            BlackSmokeAnswers.Add(new PlumeItem(16, (!result.BlackPlume16.HasValue) ? 0 : result.BlackPlume16.Value));
            BlackSmokeAnswers.Add(new PlumeItem(17, (!result.BlackPlume17.HasValue) ? 0 : result.BlackPlume17.Value));
            BlackSmokeAnswers.Add(new PlumeItem(18, (!result.BlackPlume18.HasValue) ? 0 : result.BlackPlume18.Value));
            BlackSmokeAnswers.Add(new PlumeItem(19, (!result.BlackPlume19.HasValue) ? 0 : result.BlackPlume19.Value));
            BlackSmokeAnswers.Add(new PlumeItem(20, (!result.BlackPlume20.HasValue) ? 0 : result.BlackPlume20.Value));
            BlackSmokeAnswers.Add(new PlumeItem(21, (!result.BlackPlume21.HasValue) ? 0 : result.BlackPlume21.Value));
            BlackSmokeAnswers.Add(new PlumeItem(22, (!result.BlackPlume22.HasValue) ? 0 : result.BlackPlume22.Value));
            BlackSmokeAnswers.Add(new PlumeItem(23, (!result.BlackPlume23.HasValue) ? 0 : result.BlackPlume23.Value));
            BlackSmokeAnswers.Add(new PlumeItem(24, (!result.BlackPlume24.HasValue) ? 0 : result.BlackPlume24.Value));
            BlackSmokeAnswers.Add(new PlumeItem(25, (!result.BlackPlume25.HasValue) ? 0 : result.BlackPlume25.Value));
        }

        /// <summary>
        /// This setter and the ones below skip unchanged assignments, so PropertyChanged fires only
        /// on a real change. GetPlumeCounts may set minVal and maxVal up to three times each per
        /// run.
        /// </summary>
        public int Transmissometer
        {
            get { return _transmissometer; }
            set
            {
                if (_transmissometer == value) { return; }
                _transmissometer = value;
                OnPropertyChanged(nameof(Transmissometer));
            }
        }

        public int minVal
        {
            get { return _minVal; }
            set
            {
                if (_minVal == value) { return; }
                _minVal = value;
                OnPropertyChanged(nameof(minVal));
            }
        }

        public int maxVal
        {
            get { return _maxVal; }
            set
            {
                if (_maxVal == value) { return; }
                _maxVal = value;
                OnPropertyChanged(nameof(maxVal));
            }
        }

        public string CAnswer
        {
            get { return _canswer; }
            set
            {
                if (_canswer == value) { return; }
                _canswer = value;
                OnPropertyChanged(nameof(CAnswer));
            }
        }
        /// <summary>
        /// Zero-based colour index, 0 white and 1 black. The field is stored before the recompute
        /// because GetPlumeCounts is called with the property's value, and the notification comes
        /// after it so listeners see the new chart data first.
        /// </summary>
        public int SelectedType
        {
            get { return _selectedType; }
            set
            {
                if (_selectedType == value) { return; }
                _selectedType = value;
                GetPlumeCounts(SelectedPlume + 1, SelectedType);
                OnPropertyChanged(nameof(SelectedType));
            }
        }

        /// <summary>
        /// Zero-based plume index; the recompute passes SelectedPlume + 1, so index 0 charts plume
        /// 1. It stores, recomputes and notifies in the same order as SelectedType.
        /// </summary>
        public int SelectedPlume
        {
            get { return _selectedPlume; }
            set
            {
                if (_selectedPlume == value) { return; }
                _selectedPlume = value;
                GetPlumeCounts(SelectedPlume + 1, SelectedType);
                OnPropertyChanged(nameof(SelectedPlume));
            }
        }

        /// <summary>
        /// Filled once in the constructor and only read afterwards; each list holds 25 items per
        /// result.
        /// </summary>
        public List<PlumeItem> BlackSmokeAnswers { get; }
        public List<PlumeItem> WhiteSmokeAnswers { get; }

        public List<PlumeItem> BlackSmokeKeys{get;}
        public List<PlumeItem> WhiteSmokeKeys{get;}



        public ObservableCollection<PlumeBarChart> ItemList
        {
            get => _itemList;
            set
            {
                if (value == _itemList) { return; }
                _itemList = value;
                OnPropertyChanged(nameof(ItemList));
            }
        }

        /// <summary>
        /// Assigned in the constructor; running it closes the page.
        /// </summary>
        public ICommand dismissCommand { get; set; }

        #region Methods
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call lets the view model raise changes before any view has
        /// subscribed, as happens when GetPlumeCounts runs inside the constructor.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


        #endregion Methods
    }
}
