/*
 * Holds a chart's X axis, Y axis and series and keeps their BindingContext equal to the chart's.
 * Three events start this: setting an axis, any change to the series collection, and a change of
 * the chart's own context. Each walks the affected elements, and their children through Elements,
 * and passes down the chart's current context.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Charts {
    /// <summary>
    /// A chart: its axes and series are elements, not views, so the chart hands its BindingContext
    /// down to them. Drawing is the platform's.
    /// </summary>
    public class ChartView : View {
        AxisX axisX;
        AxisBase axisY;

        public ChartView() {
            // Any change re-applies the context to every series, not only to added ones; a removed
            // series keeps the context it had.
            Series.CollectionChanged += (s, e) => { foreach (var series in Series) Inherit(series); };
        }

        public AxisX AxisX { get => axisX; set { axisX = value; Inherit(value); } }
        public AxisBase AxisY { get => axisY; set { axisY = value; Inherit(value); } }
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            Inherit(axisX);
            Inherit(axisY);
            foreach (var series in Series)
                Inherit(series);
        }

        void Inherit(ChartElement element) {
            if (element == null)
                return;
            // SetInheritedBindingContext leaves alone an element whose BindingContext was set
            // directly, so an explicit context wins over the chart's. The walk still goes on into
            // that element's children.
            SetInheritedBindingContext(element, BindingContext);
            foreach (var child in element.Elements)
                Inherit(child);
        }
    }

    public class ChartElement : BindableObject {
        internal virtual IEnumerable<ChartElement> Elements => Enumerable.Empty<ChartElement>();
    }
}
