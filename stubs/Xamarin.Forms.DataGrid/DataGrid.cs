// Replacement of the data-grid control: a header of column titles and one row per item, built of
// Xamarin.Forms views (a Grid per row) and rebuilt when ItemsSource or its collection changes.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Xamarin.Forms.DataGrid
{
    public static class DataGridComponent
    {
        public static void Init()
        {
        }
    }

    public interface IColorProvider
    {
        Color GetColor(int rowIndex, object item);
    }

    public class PaletteCollection : List<Color>, IColorProvider
    {
        public Color GetColor(int rowIndex, object item) => Count > 0 ? this[rowIndex % Count] : Color.Default;
    }

    public class DataGridColumn
    {
        public string Title { get; set; }
        public string PropertyName { get; set; }
        public GridLength Width { get; set; } = GridLength.Star;
        public DataTemplate CellTemplate { get; set; }
    }

    public class DataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid),
            propertyChanged: (b, o, n) => ((DataGrid)b).OnItemsSourceChanged(o as INotifyCollectionChanged, n as INotifyCollectionChanged));
        public static readonly BindableProperty HeaderBackgroundProperty = BindableProperty.Create(nameof(HeaderBackground), typeof(Color), typeof(DataGrid), Color.Default);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public Color HeaderBackground { get => (Color)GetValue(HeaderBackgroundProperty); set => SetValue(HeaderBackgroundProperty, value); }
        public List<DataGridColumn> Columns { get; } = new List<DataGridColumn>();
        public int RowHeight { get; set; } = 40;
        public int HeaderHeight { get; set; } = 40;
        public double HeaderFontSize { get; set; } = 14;
        public Color BorderColor { get; set; }
        public Color HeaderTextColor { get; set; }
        public bool HeaderBordersVisible { get; set; } = true;
        public IColorProvider RowsBackgroundColorPalette { get; set; }

        void OnItemsSourceChanged(INotifyCollectionChanged oldItems, INotifyCollectionChanged newItems)
        {
            if (oldItems != null)
                oldItems.CollectionChanged -= OnCollectionChanged;
            if (newItems != null)
                newItems.CollectionChanged += OnCollectionChanged;
            Build();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        // The columns are filled after the attributes are set, so the rows are built again once
        // the grid is placed in its page.
        protected override void OnParentSet()
        {
            base.OnParentSet();
            Build();
        }

        Grid NewRow(double height, Color background)
        {
            var row = new Grid { HeightRequest = height, BackgroundColor = background, ColumnSpacing = HeaderBordersVisible ? 1 : 0 };
            foreach (var column in Columns)
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = column.Width });
            return row;
        }

        void Build()
        {
            var rows = new StackLayout { Spacing = 1, BackgroundColor = BorderColor };
            if (HeaderHeight > 0)
            {
                var header = NewRow(HeaderHeight, HeaderBackground);
                for (int c = 0; c < Columns.Count; c++)
                    header.Children.Add(new Label { Text = Columns[c].Title, FontSize = HeaderFontSize, TextColor = HeaderTextColor, FontAttributes = FontAttributes.Bold }, c, 0);
                rows.Children.Add(header);
            }
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            for (int r = 0; r < items.Count; r++)
            {
                var item = items[r];
                var row = NewRow(RowHeight, RowsBackgroundColorPalette?.GetColor(r, item) ?? Color.Default);
                for (int c = 0; c < Columns.Count; c++)
                {
                    var column = Columns[c];
                    View cell;
                    if (column.CellTemplate != null)
                    {
                        cell = (View)column.CellTemplate.CreateContent();
                        // The cell gets the property's value once, when the rows are built, so a
                        // later change to that property of an item does not reach the cell, unlike
                        // the library, which binds the cell's context to the property; a template
                        // column without a PropertyName also throws here in GetProperty, where the
                        // library leaves that cell's context unset.
                        cell.BindingContext = item.GetType().GetProperty(column.PropertyName)?.GetValue(item);
                    }
                    else
                    {
                        cell = new Label { VerticalTextAlignment = TextAlignment.Center };
                        cell.SetBinding(Label.TextProperty, new Binding(column.PropertyName, source: item));
                    }
                    row.Children.Add(cell, c, 0);
                }
                rows.Children.Add(row);
            }
            Content = rows;
        }
    }
}
