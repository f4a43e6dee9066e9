#region Using Directives
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
#endregion

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// Builds the 25-row white and black opacity grids from App._SmokeSchoolTestResult, one row per
    /// plume reading.
    /// </summary>
    public class PlotViewModel : INotifyPropertyChanged
    {

        // Define a constructor 
        public PlotViewModel(INavigation navigation)
        {
            try
            {
                _navigation = navigation;
                BOptionList = new List<PlumeOption>();

                WOptionList = new List<PlumeOption>();
                WList = new ObservableCollection<PlumeOption>();
                BList = new ObservableCollection<PlumeOption>();
                WRList = new ObservableCollection<PlumeOption>();
                BRList = new ObservableCollection<PlumeOption>();



                // Rows are added in plume order 1 to 25, so a row's position in the collection
                // matches its index value.
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume1, 1));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume2, 2));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume3, 3));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume4, 4));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume5, 5));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume6, 6));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume7, 7));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume8, 8));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume9, 9));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume10, 10));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume11, 11));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume12, 12));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume13, 13));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume14, 14));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume15, 15));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume16, 16));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume17, 17));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume18, 18));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume19, 19));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume20, 20));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume21, 21));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume22, 22));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume23, 23));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume24, 24));
                BRList.Add(getOption(App._SmokeSchoolTestResult.BlackPlume25, 25));

                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume1, 1));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume2, 2));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume3, 3));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume4, 4));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume5, 5));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume6, 6));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume7, 7));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume8, 8));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume9, 9));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume10, 10));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume11, 11));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume12, 12));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume13, 13));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume14, 14));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume15, 15));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume16, 16));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume17, 17));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume18, 18));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume19, 19));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume20, 20));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume21, 21));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume22, 22));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume23, 23));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume24, 24));
                WRList.Add(getOption(App._SmokeSchoolTestResult.WhitePlume25, 25));
            }
            catch (Exception)
            {
                // Only a missing test result triggers the return to login; any other exception is
                // swallowed and leaves the grids partly filled.
                if (App._SmokeSchoolTestResult == null)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Application.Current.MainPage.DisplayAlert("Error", "Fail to load the plot page, please check your internet connection.", "Dismiss");
                        App.ClearAll();
                        var LoginNav = new NavigationPage(new LoginPage());
                        NavigationPage.SetHasNavigationBar(LoginNav, false);
                        _navigation.PushAsync(LoginNav);
                    });
                }
                
            }
           
        }

        /// <summary>
        /// Returns one grid row of 21 cells for 0 to 100 percent in steps of 5, all LightGray, with
        /// the cell matching the reading marked DarkBlue. For example a reading of 35 highlights
        /// option8, because cell n holds (n - 1) * 5.
        /// </summary>
        private PlumeOption getOption(int? plume, int i)
        {
            PlumeOption P = new PlumeOption();
            P.index = i;
            P.option1 = new POption();
            P.option1.value = 0;
            P.option1.color = "LightGray";
            P.option2 = new POption();
            P.option2.value = 5;
            P.option2.color = "LightGray";
            P.option3 = new POption();
            P.option3.value = 10;
            P.option3.color = "LightGray";
            P.option4 = new POption();
            P.option4.value = 15;
            P.option4.color = "LightGray";
            P.option5 = new POption();
            P.option5.value = 20;
            P.option5.color = "LightGray";
            P.option6 = new POption();
            P.option6.value = 25;
            P.option6.color = "LightGray";
            P.option7 = new POption();
            P.option7.value = 30;
            P.option7.color = "LightGray";
            P.option8 = new POption();
            P.option8.value = 35;
            P.option8.color = "LightGray";
            P.option9 = new POption();
            P.option9.value = 40;
            P.option9.color = "LightGray";
            P.option10 = new POption();
            P.option10.value = 45;
            P.option10.color = "LightGray";
            P.option11 = new POption();
            P.option11.value = 50;
            P.option11.color = "LightGray";
            P.option12 = new POption();
            P.option12.value = 55;
            P.option12.color = "LightGray";
            P.option13 = new POption();
            P.option13.value = 60;
            P.option13.color = "LightGray";
            P.option14 = new POption();
            P.option14.value = 65;
            P.option14.color = "LightGray";
            P.option15 = new POption();
            P.option15.value = 70;
            P.option15.color = "LightGray";
            P.option16 = new POption();
            P.option16.value = 75;
            P.option16.color = "LightGray";
            P.option17 = new POption();
            P.option17.value = 80;
            P.option17.color = "LightGray";
            P.option18 = new POption();
            P.option18.value = 85;
            P.option18.color = "LightGray";
            P.option19 = new POption();
            P.option19.value = 90;
            P.option19.color = "LightGray";
            P.option20 = new POption();
            P.option20.value = 95;
            P.option20.color = "LightGray";
            P.option21 = new POption();
            P.option21.value = 100;
            P.option21.color = "LightGray";
            // A null reading or one not on a multiple of 5 between 0 and 100 matches no case, so
            // the row stays all gray.
            switch (plume)
            {
                case 0:
                    P.option1.value = 0;
                    P.option1.color = "DarkBlue";
                    break;
                case 5:
                    P.option2.value = 5;
                    P.option2.color = "DarkBlue";
                    break;
                case 10:
                    P.option3.value = 10;
                    P.option3.color = "DarkBlue";
                    break;
                case 15:
                    P.option4.value = 15;
                    P.option4.color = "DarkBlue";
                    break;
                case 20:
                    P.option5.value = 20;
                    P.option5.color = "DarkBlue";
                    break;
                case 25:
                    P.option6.value = 25;
                    P.option6.color = "DarkBlue";
                    break;
                case 30:
                    P.option7.value = 30;
                    P.option7.color = "DarkBlue";
                    break;
                case 35:
                    P.option8.value = 35;
                    P.option8.color = "DarkBlue";
                    break;
                case 40:
                    P.option9.value = 40;
                    P.option9.color = "DarkBlue";
                    break;
                case 45:
                    P.option10.value = 45;
                    P.option10.color = "DarkBlue";
                    break;
                case 50:
                    P.option11.value = 50;
                    P.option11.color = "DarkBlue";
                    break;
                case 55:
                    P.option12.value = 55;
                    P.option12.color = "DarkBlue";
                    break;
                case 60:
                    P.option13.value = 60;
                    P.option13.color = "DarkBlue";
                    break;
                case 65:
                    P.option14.value = 65;
                    P.option14.color = "DarkBlue";
                    break;
                case 70:
                    P.option15.value = 70;
                    P.option15.color = "DarkBlue";
                    break;
                case 75:
                    P.option16.value = 75;
                    P.option16.color = "DarkBlue";
                    break;
                case 80:
                    P.option17.value = 80;
                    P.option17.color = "DarkBlue";
                    break;
                case 85:
                    P.option18.value = 85;
                    P.option18.color = "DarkBlue";
                    break;
                case 90:
                    P.option19.value = 90;
                    P.option19.color = "DarkBlue";
                    break;
                case 95:
                    P.option20.value = 95;
                    P.option20.color = "DarkBlue";
                    break;
                case 100:
                    P.option21.value = 100;
                    P.option21.color = "DarkBlue";
                    break;
            }
            return P;
        }

        // Define and implement public properties
        public List<PlumeOption> BaseBList
        {
            get { return _baseblist; }
            set
            {
                if (_baseblist == value)
                {
                    return;
                }
                _baseblist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public List<PlumeOption> BaseWList
        {
            get { return _basewlist; }
            set
            {
                if (_basewlist == value)
                {
                    return;
                }
                _basewlist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// BOptionList and WOptionList start empty in the constructor; the Base lists and WList and
        /// BList are left as set here, the Base lists staying null until assigned.
        /// </summary>
        public List<PlumeOption> BOptionList
        {
            get { return _boptionlist; }
            set
            {
                if (_boptionlist == value)
                {
                    return;
                }
                _boptionlist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public List<PlumeOption> WOptionList
        {
            get { return _woptionlist; }
            set
            {
                if (_woptionlist == value)
                {
                    return;
                }
                _woptionlist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }
        public ObservableCollection<PlumeOption> WList
        {
            get { return _wlist; }
            set
            {
                if (_wlist == value)
                {
                    return;
                }
                _wlist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public ObservableCollection<PlumeOption> BList
        {
            get { return _blist; }
            set
            {
                if (_blist == value)
                {
                    return;
                }
                _blist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public ObservableCollection<PlumeOption> WRList
        {
            get { return _wrlist; }
            set
            {
                if (_wrlist == value)
                {
                    return;
                }
                _wrlist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        public ObservableCollection<PlumeOption> BRList
        {
            get { return _brlist; }
            set
            {
                if (_brlist == value)
                {
                    return;
                }
                _brlist = value;
                // Allows us to change things in code behind and have it reflected in the UI
                // As soon as the value has been changed.
                // When we use the word value, we are setting the property to the value assigned to it.
                OnPropertyChanged();
            }
        }

        // Define Private Member Variables
        private INavigation _navigation;
        private List<PlumeOption> _boptionlist;
        private List<PlumeOption> _woptionlist;
        private List<PlumeOption> _baseblist;
        private List<PlumeOption> _basewlist;
        private ObservableCollection<PlumeOption> _wlist;
        private ObservableCollection<PlumeOption> _blist;
        private ObservableCollection<PlumeOption> _wrlist;
        private ObservableCollection<PlumeOption> _brlist;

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
    }
}
