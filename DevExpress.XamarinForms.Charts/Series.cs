/*
 * Series model for Xamarin.Forms: a BarSeries holds its data and its style. SeriesDataAdapter is
 * an IXYSeriesData that reads each point from the items of its DataSource by reflection. It takes
 * the argument from the property named by ArgumentDataMember, and each value from the property
 * named by the ValueDataMember of the requested ValueType. Every read walks DataSource afresh.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XamarinForms.Charts.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Charts {
    public class Series : ChartElement {
    }

    public class BarSeries : Series, IXYSeriesDataOwner {
        public double BarWidth { get; set; }
        public IXYSeriesData Data { get; set; }
        public BarSeriesStyle Style { get; set; }
        ValueType IXYSeriesDataOwner.SeriesValueTypes => ValueType.Value;
        /// <summary>
        /// Data is listed only when it is also a ChartElement, as SeriesDataAdapter is; any other
        /// IXYSeriesData gets no inherited context.
        /// </summary>
        internal override IEnumerable<ChartElement> Elements => new[] { Data as ChartElement, Style }.Where(e => e != null);
    }

    public class BarSeriesStyle : ChartElement {
        public Color Fill { get; set; }
    }

    /// <summary>
    /// The points of a series: for each item of its DataSource, the argument and the values read
    /// through the named members.
    /// </summary>
    public interface IXYSeriesData {
        int GetDataCount();
        object GetArgument(int index);
        double GetValue(ValueType valueType, int index);
    }

    public class SeriesDataAdapter : ChartElement, IXYSeriesData {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SeriesDataAdapter));

        public IEnumerable DataSource { get => (IEnumerable)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public string ArgumentDataMember { get; set; }
        public IList<ValueDataMember> ValueDataMembers { get; } = new List<ValueDataMember>();

        /// <summary>
        /// ElementAt enumerates from the start on each call, so reading all N points walks the
        /// source about N squared over 2 times. An index past the end throws.
        /// </summary>
        object Item(int index) => DataSource.Cast<object>().ElementAt(index);
        static object Read(object item, string member) => item.GetType().GetProperty(member).GetValue(item);

        /// <summary>
        /// A null DataSource counts as 0 points, but GetArgument and GetValue then throw, because
        /// Cast is called on null.
        /// </summary>
        public int GetDataCount() => DataSource?.Cast<object>().Count() ?? 0;
        public object GetArgument(int index) => Read(Item(index), ArgumentDataMember);
        public double GetValue(ValueType valueType, int index) =>
            System.Convert.ToDouble(Read(Item(index), ValueDataMembers.First(m => m.Type == valueType).Member));
    }

    public class ValueDataMember : ChartElement {
        public ValueType Type { get; set; }
        public string Member { get; set; }
    }
}
