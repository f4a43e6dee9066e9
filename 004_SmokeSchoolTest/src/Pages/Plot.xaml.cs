using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Polly;
using Newtonsoft.Json;
using Plugin.Settings;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Plot : ContentPage
    {
        private global::SmokeSchoolTest.ViewModels.PlotViewModel ViewModel;

        public Plot() {
            this.InitializeComponent();
            blackGrid.ItemTemplate = CreateRowTemplate();
            ViewModel = new SmokeSchoolTest.ViewModels.PlotViewModel(this.Navigation);
            this.BindingContext = ViewModel;
        }
    }
}
