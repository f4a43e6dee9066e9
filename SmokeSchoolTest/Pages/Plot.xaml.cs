using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Plot : ContentPage
    {
        private PlotViewModel ViewModel;

        public Plot() {
            this.InitializeComponent();
            blackGrid.ItemTemplate = CreateRowTemplate();
            ViewModel = new PlotViewModel(this.Navigation);
            this.BindingContext = ViewModel;
        }
    }
}
