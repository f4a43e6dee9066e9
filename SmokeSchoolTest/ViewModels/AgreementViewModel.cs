using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace SmokeSchoolTest.ViewModels
{
    public class AgreementViewModel : INotifyPropertyChanged
    {
        private INavigation _navigation;
        public AgreementViewModel(INavigation navigation)
        {
            _navigation = navigation;
            AgreeCommand = new Command(() =>
            {
                // Cleared before switching pages so later launches skip the agreement.
                App.IsInitialLaunch = false;
                var navigationPage = new NavigationPage(new MainPage());
                // The bar is hidden on MainPage, the page whose setting the NavigationPage reads,
                // so the agreement flow's replacement root shows no navigation bar.
                NavigationPage.SetHasNavigationBar(navigationPage.RootPage, false);
                // Replacing the root page discards the agreement page, so Back cannot return to
                // it.
                Application.Current.MainPage = navigationPage;
            });
        }

        public ICommand AgreeCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
