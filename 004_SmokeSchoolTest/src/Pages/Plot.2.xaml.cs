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
    }
}
