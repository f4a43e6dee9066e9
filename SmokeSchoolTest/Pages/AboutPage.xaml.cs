/*
 * Builds the about screen in code. The constructor picks a version string from the runtime
 * platform. It then stacks four labels in a padded outer layout: a version caption, the version,
 * an API caption and the user's certified date.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class AboutPage : ContentPage
    {
        string name;
        string apiEstablished;
        string appVersion;

        public AboutPage()
        {

            name = "Version: ";
            apiEstablished = "API established: ";

            // iOS gets "1", Android gets "2" and any other platform gets "Unknown". The value is
            // set once, when the page is constructed.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    appVersion = "1";
                    break;

                case Device.Android:
                    appVersion = "2";
                    break;

                default:
                    appVersion = "Unknown";
                    break;
            }

            // Spacing 0 keeps each caption right above its value. The certified date is read from
            // a static on User when the page is built, so later changes to it don't appear on this
            // page.
            var versionStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Start,
                Spacing = 0,
                Children =
                {
                    new Label { Text = name, HorizontalTextAlignment = TextAlignment.Center },
                    new Label { Text = appVersion, HorizontalTextAlignment = TextAlignment.Center },
                    new Label {Text = apiEstablished, HorizontalTextAlignment = TextAlignment.Center },
                    new Label {Text = SmokeSchoolTest.Models.User.Certified_DateString,
                        HorizontalTextAlignment= TextAlignment.Center,
                        FontSize = Device.GetNamedSize (NamedSize.Large, typeof (Label)) }
                }
            };

            // The outer stack only adds 20 units of padding around the version stack.
            Content = new StackLayout
            {
                Padding = new Thickness(20),
                Children =
                {
                    versionStack
                }
            };
        }
    }
}
