/*
 * Internal concrete subclass that lets the binding runtime wrap a Java AxisDisplayPositionBase
 * handle in a managed object, since the abstract base class cannot be instantiated itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisDisplayPositionBase", DoNotGenerateAcw=true)]
	internal class AxisDisplayPositionBaseInvoker : AxisDisplayPositionBase {

		public AxisDisplayPositionBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the invoker type but to the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisDisplayPositionBase", typeof (AxisDisplayPositionBaseInvoker));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
