/*
 * Builds the list row template: each row is a white framed grid whose first column shows the row's
 * index and whose next 21 columns each show the text and colour of one option on the row's binding
 * context. The DataTemplate factory runs once per created cell, so each row gets its own grid,
 * labels and dividers.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.Pages
{
    public partial class Plot : ContentPage
    {
        private DataTemplate CreateRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Padding = new Thickness(0),
                    RowSpacing = 0
                };

                // Columns 0 to 20 share the width equally, and column 21 gets twice their share,
                // so each narrow column gets 1/23 of the width and the last gets 2/23.
                for (int column = 0; column < 21; column++)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                }
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

                var indexLabel = new Label
                {
                    FontSize = 8,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Gray,
                    Margin = new Thickness(0, 0, 0, 0),
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.Center
                };
                indexLabel.SetBinding(Label.TextProperty, "index");
                Grid.SetColumn(indexLabel, 0);
                grid.Children.Add(indexLabel);

                // Option n goes in column n, so option 21 sits in the wider last column and is
                // left-aligned there.
                for (int option = 1; option <= 21; option++)
                {
                    var valueLabel = new Label
                    {
                        FontSize = 8,
                        FontAttributes = FontAttributes.Bold,
                        Margin = new Thickness(0, 0, 0, 0),
                        VerticalOptions = LayoutOptions.Fill,
                        HorizontalOptions = option == 21 ? LayoutOptions.Start : LayoutOptions.Center
                    };
                    // Paths like option5.color and option5.value mean each option object carries
                    // its own text colour.
                    valueLabel.SetBinding(Label.TextColorProperty, "option" + option + ".color");
                    valueLabel.SetBinding(Label.TextProperty, "option" + option + ".value");
                    Grid.SetColumn(valueLabel, option);
                    grid.Children.Add(valueLabel);
                }

                // Dividers are added after the labels, so they draw on top of them; each is pushed
                // to its column's right edge, drawing a line after every column.
                for (int column = 0; column < 22; column++)
                {
                    var divider = new BoxView
                    {
                        BackgroundColor = Color.DarkSlateGray,
                        WidthRequest = 1,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand
                    };
                    Grid.SetColumn(divider, column);
                    grid.Children.Add(divider);
                }

                var frame = new Frame
                {
                    Padding = new Thickness(0),
                    BorderColor = Color.DarkSlateGray,
                    BackgroundColor = Color.White,
                    HasShadow = false,
                    Margin = new Thickness(0, 0, 0, 0),
                    Content = grid
                };

                return new ViewCell { View = frame };
            });
        }
    }
}
