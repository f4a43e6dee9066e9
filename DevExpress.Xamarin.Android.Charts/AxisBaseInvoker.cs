/*
 * Concrete internal subclass registered to the same Java class as AxisBase, so the binding runtime
 * can wrap a Java AxisBase handle in a managed object through its (handle, transfer) constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisBase", DoNotGenerateAcw=true)]
	internal class AxisBaseInvoker : AxisBase {

		public AxisBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisBase", typeof (AxisBaseInvoker));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
