/*
 * Code-behind that loads the record-test XAML, then binds it to a new RecordTestViewModel that
 * gets no navigation object.
 */
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecordTest : ContentPage
    {
        public RecordTest()
        {
            InitializeComponent();

            BindingContext = new RecordTestViewModel();
        }
    }
}
