/*
 * Supplies the colour and visibility rules for Xamarin.Forms result grids. Two row colour
 * providers tint a row light pink when a value lies beyond plus or minus 15; otherwise they
 * alternate light grey and white stripes by row index. Three value converters turn a PlumeObject
 * or an int into a bool that shows a warning, a chart button or a comment button. Every converter
 * works one way, and ConvertBack throws.
 */
using System;
using SmokeSchoolTest.Models;
using Xamarin.Forms;
using Xamarin.Forms.DataGrid;

namespace SmokeSchoolTest.Pages.Converters
{  
    /// <summary>
    /// Colours ResultGridModel rows in a DataGrid.
    /// </summary>
    public class RowBgProvider : IColorProvider
    {
        public Color GetColor(int rowIndex, object item)
        {
            // Any item that is not a ResultGridModel makes this cast throw.
            ResultGridModel PData = (ResultGridModel)item;

            // Only a delta outside -15 to 15 can tint a row; a null delta fails both comparisons
            // and gets the stripe. For example, delta 20 on row "Plume3" is pink, while delta 20
            // on a row whose Id lacks "Plume" falls through to the stripe. A null Id throws on
            // Contains.
            if (PData.delta > 15 || PData.delta < -15)
            {
                if (PData.Id.Contains("Plume"))
                    return Color.LightPink;
                // Rows whose Id doesn't contain "Plume" need a larger gap, and only on the
                // positive side: 200 turns pink, while -200 passes the first test but fails this
                // one and gets the stripe.
                if (PData.delta > 180)
                    return Color.LightPink;
            }

            // Override each row style
            return (rowIndex % 2) == 0 ? Color.FromRgb(242, 242, 242) : new Color(255, 255, 255);
        }
    }
    /// <summary>
    /// Colours PlumeDetail rows. Unlike RowBgProvider, it makes no exception by row name.
    /// </summary>
    public class PlumeRowBgProvider : IColorProvider
    {
        public Color GetColor(int rowIndex, object item)
        {
            // Any item that is not a PlumeDetail makes this cast throw.
            PlumeDetail PData = (PlumeDetail)item;

            // Either side alone can tint the row: WValue 10 with BValue -16 is pink, and a null on
            // one side leaves the other to decide. With both null, even rows get light grey and
            // odd rows white.
            if (PData.WValue > 15 || PData.WValue < -15 || PData.BValue > 15 || PData.BValue < -15)
                return Color.LightPink;

            // Override each row style
            return (rowIndex % 2) == 0 ? Color.FromRgb(242, 242, 242) : new Color(255, 255, 255);
        }
    }

    /// <summary>
    /// Returns true when a bound PlumeObject's value lies outside -15 to 15, the same limit the row
    /// providers use for pink.
    /// </summary>
    public class VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The catch turns a failed cast into false, so the bound element stays hidden instead
            // of the binding failing.
            try
            {
                if (value == null)
                    return false;

                PlumeObject p = (PlumeObject)value;
                // A null PlumeValue fails both comparisons, so a plume without a value is never
                // shown; 16 gives true and 15 gives false.
                if (p.PlumeValue > 15 || p.PlumeValue < -15)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only: a two-way binding that writes back would throw here.
            throw new NotImplementedException();
        }
    }

    public class ChartButtonVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Shows the Chart button on plume rows only: the "Total" rows carry the ResultID 9999 and
        /// have no single plume to chart.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The pattern match also yields false for null or any non-int, such as a boxed long,
            // so the button stays hidden then.
            return value is int resultID && resultID != 9999;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws, as in VisibilityConverter, so only one-way bindings can use this converter.
            throw new NotImplementedException();
        }
    }

    public class CommentButtonVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Shows the Comment button when the PlumeObject already has a comment to edit.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, a non-PlumeObject, a null comment and an empty string all give false, while a
            // comment of only spaces counts as present.
            return value is PlumeObject p && !string.IsNullOrEmpty(p.Comment);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws like the other converters, so the binding must stay one-way.
            throw new NotImplementedException();
        }
    }
}
