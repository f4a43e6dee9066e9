/*
 * Mirrors a Java enum of label positions, with its constants Inside and Outside and the standard
 * valueOf and values lookups. Each read goes to Java through the static _members table and wraps
 * the result as a managed peer. The class is sealed and has no public constructor, so every
 * instance comes from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeBarSeriesLabelPosition']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeBarSeriesLabelPosition", DoNotGenerateAcw=true)]
	public sealed class RangeBarSeriesLabelPosition : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeBarSeriesLabelPosition']/field[@name='INSIDE']"
		[global::Android.Runtime.Register ("INSIDE")]
		public static global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition Inside {
			// Reads the Java static field INSIDE on every access; TransferLocalRef lets the
			// wrapper take over the local reference the read returns.
			get { return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition> (_members.StaticFields.GetObjectValue ("INSIDE.Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeBarSeriesLabelPosition']/field[@name='OUTSIDE']"
		[global::Android.Runtime.Register ("OUTSIDE")]
		public static global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition Outside {
			// Same as Inside, for the OUTSIDE field.
			get { return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition> (_members.StaticFields.GetObjectValue ("OUTSIDE.Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares these with an instance's type to spot managed subclasses; the class
		/// is sealed, so it has none.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime wraps existing Java enum objects and C# cannot create a
		/// new constant.
		/// </summary>
		internal RangeBarSeriesLabelPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/devexpress/dxcharts/RangeBarSeriesLabelPosition", typeof (DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeBarSeriesLabelPosition']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;", "")]
		public static unsafe global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition ValueOf (string name)
		{
			// Copies the name into a Java string held as a local reference, which the finally
			// block releases whether or not valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java matches the exact constant name, so "INSIDE" returns the INSIDE constant; a
				// name with no match makes the Java call throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;", __args);
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeBarSeriesLabelPosition']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;", "")]
		public static unsafe global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition[] Values ()
		{
			const string __id = "values.()[Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;";
			try {
				// Java returns the constants in declaration order as a new array; JNIEnv.GetArray
				// turns it into a managed array of wrappers and takes over its local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition));
			} finally {
			}
		}

	}
}
