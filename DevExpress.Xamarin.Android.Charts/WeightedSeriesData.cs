using System;
using Android.Runtime;

namespace DevExpress.Xamarin.Android.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='WeightedDateTimeSeriesData']"
	[Register ("com/devexpress/dxcharts/WeightedDateTimeSeriesData", "", "DevExpress.Xamarin.Android.Charts.IWeightedDateTimeSeriesDataInvoker")]
	public interface IWeightedDateTimeSeriesData : global::DevExpress.Xamarin.Android.Charts.IDateTimeSeriesData, global::DevExpress.Xamarin.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='WeightedDateTimeSeriesData']/method[@name='getWeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getWeight", "(I)D", "GetGetWeight_IHandler:DevExpress.Xamarin.Android.Charts.IWeightedDateTimeSeriesDataInvoker, DevExpress.Xamarin.Android.Charts")]
		double GetWeight (int p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='WeightedNumericSeriesData']"
	[Register ("com/devexpress/dxcharts/WeightedNumericSeriesData", "", "DevExpress.Xamarin.Android.Charts.IWeightedNumericSeriesDataInvoker")]
	public interface IWeightedNumericSeriesData : global::DevExpress.Xamarin.Android.Charts.INumericSeriesData, global::DevExpress.Xamarin.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='WeightedNumericSeriesData']/method[@name='getWeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getWeight", "(I)D", "GetGetWeight_IHandler:DevExpress.Xamarin.Android.Charts.IWeightedNumericSeriesDataInvoker, DevExpress.Xamarin.Android.Charts")]
		double GetWeight (int p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='WeightedQualitativeSeriesData']"
	[Register ("com/devexpress/dxcharts/WeightedQualitativeSeriesData", "", "DevExpress.Xamarin.Android.Charts.IWeightedQualitativeSeriesDataInvoker")]
	public interface IWeightedQualitativeSeriesData : global::DevExpress.Xamarin.Android.Charts.IQualitativeSeriesData, global::DevExpress.Xamarin.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='WeightedQualitativeSeriesData']/method[@name='getWeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getWeight", "(I)D", "GetGetWeight_IHandler:DevExpress.Xamarin.Android.Charts.IWeightedQualitativeSeriesDataInvoker, DevExpress.Xamarin.Android.Charts")]
		double GetWeight (int p0);

	}
}
