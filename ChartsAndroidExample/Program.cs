// Builds a few of the chart library's Android elements on the Android runtime stand-in, sets their
// properties and prints them back as the Java side holds them.
using System;
using DevExpress.Xamarin.Android.Charts;

// Only the first line's markers are switched on; the second line's flag is printed below as well,
// to show its value when left unset.
var series = new RangeAreaSeries { ColorEach = true, Line1MarkersVisible = true };
series.Label = new RangeAreaSeriesLabel { HighValueAngle = 45f, LowValueAngle = -45f };
// Fill and Alpha take boxed Java objects, a Java Integer and a Java Float, rather than a C# int
// and float.
series.Style = new RangeAreaSeriesStyle { Fill = new Java.Lang.Integer(0x2196F3), Alpha = new Java.Lang.Float(0.5f) };
Console.WriteLine($"range area series: colorEach={series.ColorEach} line1Markers={series.Line1MarkersVisible} line2Markers={series.Line2MarkersVisible}");
Console.WriteLine($"  label: highValueAngle={series.Label.HighValueAngle} lowValueAngle={series.Label.LowValueAngle}");
Console.WriteLine($"  style: fill={series.Style.Fill} alpha={series.Style.Alpha}");

var barLabel = new RangeBarSeriesLabel { Position = RangeBarSeriesLabelPosition.Outside };
// Prints every constant that Values() returns. It also checks whether looking one up by the Java
// name INSIDE gives the same object as the Inside field.
Console.WriteLine($"range bar label: position={barLabel.Position} (values: {string.Join(", ", RangeBarSeriesLabelPosition.Values())}; valueOf(\"INSIDE\") is Inside: {RangeBarSeriesLabelPosition.ValueOf("INSIDE") == RangeBarSeriesLabelPosition.Inside})");

var centerStyle = new PieCenterTextLabelStyle();
var center = new PieCenterTextLabel { TextPattern = "{TV}%", AutoSizeText = true, ContentRatio = 0.6f, Style = centerStyle };
// Shows whether reading Style gives back the very object that was assigned to it.
Console.WriteLine($"pie centre label: textPattern={center.TextPattern} autoSizeText={center.AutoSizeText} contentRatio={center.ContentRatio} same style: {center.Style == centerStyle}");

var hint = new AxisHintOptions { LabelVisible = true, LineVisible = false };
var position = new AxisDisplayPositionRelative { NumericPosition = 2.5, QualitativePosition = "Mon" };
Console.WriteLine($"axis hint options: labelVisible={hint.LabelVisible} lineVisible={hint.LineVisible}");
// RelativeAxis is never set here, so this prints none if the property reads null when unset.
Console.WriteLine($"relative display position: numericPosition={position.NumericPosition} qualitativePosition={position.QualitativePosition} relativeAxis={(position.RelativeAxis == null ? "none" : "set")}");
