/*
 * Loads the XAML view, then binds it to a view model built with this page's Navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmokeSchoolTest.ViewModels;

namespace SmokeSchoolTest.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OutlierCommentPopup : ContentPage
	{
		public OutlierCommentViewModel ViewModel { get; set; }
		public OutlierCommentPopup()
		{
			InitializeComponent();

			ViewModel = new OutlierCommentViewModel(Navigation);

			// Once this is set, XAML bindings resolve against this view model.
			BindingContext = ViewModel;
		}
    }
}
