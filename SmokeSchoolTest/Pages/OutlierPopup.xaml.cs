/*
 * Loads the XAML view and makes a view model, given this page's Navigation, its binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmokeSchoolTest.ViewModels;

namespace SmokeSchoolTest.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OutlierPopup : ContentPage
	{
		public OutlierViewModel ViewModel { get; set; }
		public OutlierPopup()
		{
			// Runs first so that the elements declared in XAML exist before the binding context is
			// set.
			InitializeComponent();

			ViewModel = new OutlierViewModel(Navigation);

			BindingContext = ViewModel;
		}
    }
}
