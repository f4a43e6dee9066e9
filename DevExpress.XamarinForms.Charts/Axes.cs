/*
 * Data model of a chart's axes for Xamarin.Forms: axes, their style and title, numeric constant
 * lines and a numeric range. All of them are ChartElements, so they can take a BindingContext.
 * Classes with child elements list them through Elements, which ChartView walks to hand its
 * context down. Only AxisValue, Min and Max are bindable properties. Every other property is a
 * plain auto-property, so it cannot be a binding target and raises no change notification.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Charts {
    public class AxisBase : ChartElement {
        public AxisTitle Title { get; set; }
        public AxisStyle Style { get; set; }
        /// <summary>
        /// Title comes before Style, and a null one is left out. An axis with neither gives an
        /// empty list, so ChartView's walk stops there.
        /// </summary>
        internal override IEnumerable<ChartElement> Elements => new ChartElement[] { Title, Style }.Where(e => e != null);
    }

    public class AxisX : AxisBase {
    }

    public class NumericAxisX : AxisX {
        public double GridAlignment { get; set; }
        public IList<NumericConstantLine> ConstantLines { get; } = new List<NumericConstantLine>();
        public NumericRange Range { get; set; }
        /// <summary>
        /// Order: the base's title and style, then each constant line in list order, then the range
        /// if it is set. Constant lines are not null-filtered; ChartView's walk skips a null one.
        /// </summary>
        internal override IEnumerable<ChartElement> Elements => base.Elements.Concat(ConstantLines).Concat(new ChartElement[] { Range }.Where(e => e != null));
    }

    public class NumericAxisY : AxisBase {
        /// <summary>
        /// NumericAxisYController copies this value on each UpdateElement, so a change reaches the
        /// controller only with the next update call.
        /// </summary>
        public double GridAlignment { get; set; }
    }

    public class AxisStyle : ChartElement {
        public double LineThickness { get; set; }
        public Color LineColor { get; set; }
        public bool MajorGridlinesVisible { get; set; }
        public double MajorGridlinesThickness { get; set; }
        public Color MajorGridlinesColor { get; set; }
        public bool MinorGridLinesVisible { get; set; }
        public bool MajorTickmarksVisible { get; set; }
        public double MajorTickmarksThickness { get; set; }
        public double MajorTickmarksLength { get; set; }
        public bool MinorTickmarksVisible { get; set; }
        public bool InterlacedVisible { get; set; }
    }

    public class AxisTitle : ChartElement {
        public string Text { get; set; }
        public TitleStyle Style { get; set; }
    }

    public class TitleStyle : ChartElement {
        public TextStyle TextStyle { get; set; }
    }

    public class TextStyle : ChartElement {
        public double Size { get; set; }
    }

    public class NumericConstantLine : ChartElement {
        public static readonly BindableProperty AxisValueProperty = BindableProperty.Create(nameof(AxisValue), typeof(double), typeof(NumericConstantLine), 0.0);

        public string LegendText { get; set; }
        public double AxisValue { get => (double)GetValue(AxisValueProperty); set => SetValue(AxisValueProperty, value); }
        public ConstantLineStyle Style { get; set; }
        public ConstantLineTitle Title { get; set; }
    }

    public class ConstantLineStyle : ChartElement {
        public Color Stroke { get; set; }
        public double Thickness { get; set; }
    }

    public class ConstantLineTitle : ChartElement {
        public string Text { get; set; }
    }

    public class NumericRange : ChartElement {
        /// <summary>
        /// Nothing here keeps Min at or below Max; both start at 0.
        /// </summary>
        public static readonly BindableProperty MinProperty = BindableProperty.Create(nameof(Min), typeof(double), typeof(NumericRange), 0.0);
        public static readonly BindableProperty MaxProperty = BindableProperty.Create(nameof(Max), typeof(double), typeof(NumericRange), 0.0);

        public double Min { get => (double)GetValue(MinProperty); set => SetValue(MinProperty, value); }
        public double Max { get => (double)GetValue(MaxProperty); set => SetValue(MaxProperty, value); }
        public double VisualMin { get; set; }
        public double VisualMax { get; set; }
    }
}
