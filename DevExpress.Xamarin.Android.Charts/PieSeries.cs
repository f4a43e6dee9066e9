/*
 * Binding of com/devexpress/dxcharts/PieSeries, a concrete series under Series. It holds no pie
 * settings of its own: it only ties the managed type to the Java class, and its one constructor
 * wraps a Java reference the caller already has.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// Pie series; a pie centre label is drawn for one.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/PieSeries", DoNotGenerateAcw=true)]
	public class PieSeries : global::DevExpress.Xamarin.Android.Charts.Series {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PieSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/PieSeries", typeof (PieSeries));
	}
}
