/*
 * Binding of the Java class com/devexpress/dxcharts/LineSeriesStyle, a concrete class under
 * StyleBase. Its only constructor wraps a Java object that already exists, so this class by itself
 * creates none on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// Style of a line, such as a range area's edge lines.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/LineSeriesStyle", DoNotGenerateAcw=true)]
	public class LineSeriesStyle : global::DevExpress.Xamarin.Android.Charts.StyleBase {

		/// <summary>
		/// Returns the table built for LineSeriesStyle, so member lookups go to this Java class and
		/// not to StyleBase.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LineSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/LineSeriesStyle", typeof (LineSeriesStyle));
	}
}
