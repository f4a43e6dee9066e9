/*
 * Declares the managed side of four Java data-source interfaces: XYSeriesData, and the numeric,
 * date-time and qualitative ones that extend it. None of them declares a member here, so code can
 * only hold such objects, pass them on or cast them. Each is also a Java peer and disposable.
 */
using System;
using Android.Runtime;

namespace DevExpress.Xamarin.Android.Charts
{
	// Java interfaces of a series' data source, which the weighted data interfaces extend.
	[Register ("com/devexpress/dxcharts/XYSeriesData", "", "DevExpress.Xamarin.Android.Charts.IXYSeriesDataInvoker")]
	public interface IXYSeriesData : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	/// <summary>
	/// As with each interface here, the third Register argument names the invoker class. The
	/// runtime uses it to wrap a Java object that implements the interface but has no managed class
	/// of its own.
	/// </summary>
	[Register ("com/devexpress/dxcharts/NumericSeriesData", "", "DevExpress.Xamarin.Android.Charts.INumericSeriesDataInvoker")]
	public interface INumericSeriesData : global::DevExpress.Xamarin.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[Register ("com/devexpress/dxcharts/DateTimeSeriesData", "", "DevExpress.Xamarin.Android.Charts.IDateTimeSeriesDataInvoker")]
	public interface IDateTimeSeriesData : global::DevExpress.Xamarin.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[Register ("com/devexpress/dxcharts/QualitativeSeriesData", "", "DevExpress.Xamarin.Android.Charts.IQualitativeSeriesDataInvoker")]
	public interface IQualitativeSeriesData : global::DevExpress.Xamarin.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
