/*
 * Loads FAQ entries from APIService on a background task as soon as the view model is built,
 * turning each entry into a question/answer item prefixed with "Q: " and "A: ". Items and IsBusy
 * raise PropertyChanged, so a bound view can show the new list and drop its busy state once
 * loading ends. A null result shows an error alert on the main thread and leaves the list empty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Services;
using HttpRequestMessage = System.Net.Http.HttpRequestMessage;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;

namespace SmokeSchoolTest.ViewModels
{
    public class FAQViewModel : INotifyPropertyChanged
    {
        INavigation _navigation;

        /// <summary>
        /// IsBusy is set before the load starts, so the busy state is there from construction;
        /// getFAQs returns at once and Items is filled later.
        /// </summary>
        public FAQViewModel(INavigation navigation)
        {
            _navigation = navigation;
            IsBusy = true;
            getFAQs();
        }

        bool _isBusy;

        public void getFAQs()
        {
            Task.Run(async () =>
            {
                List<FAQ> list = await APIService.getFAQs();
                // A failed load says so on the UI thread and ends with an empty list.
                if (list == null)
                {
                    list = new List<FAQ>();
                    Device.BeginInvokeOnMainThread(() => Application.Current.MainPage.DisplayAlert("Error", "Fail to get FAQ, please check your internet connection.", "Close"));
                }
                ObservableCollection<FAQItem> _items = new ObservableCollection<FAQItem>();
                foreach(FAQ question in list)
                {
                    _items.Add(new FAQItem { Question = "Q: " + question.Question, Answer = "A: " + question.Response} );
                    
                }
                // Assigning a whole new collection raises one Items change instead of one
                // notification per entry.
                Items = _items;
                IsBusy = false;
            });
        }

        ObservableCollection<FAQItem> _items;
        public ObservableCollection<FAQItem> Items
        {
            get
            {
                // Lazily creates an empty collection, so bindings read an empty list rather than
                // null before the load finishes.
                if (_items == null)
                {
                    _items = new ObservableCollection<FAQItem>();
                }
                return _items;
            }
                
            set
            {
                // Only a different instance raises PropertyChanged; assigning the same collection
                // again stays silent.
                if (value != _items)
                {
                    _items = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // Setting the same value again raises no notification.
                if (value == _isBusy)
                    return;

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }


        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(
                string propertyName = null)
        {
            PropertyChanged?.Invoke(this,
         new PropertyChangedEventArgs(propertyName));
        }

        #endregion


    }
}
