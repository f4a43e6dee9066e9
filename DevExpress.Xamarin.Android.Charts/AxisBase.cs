/*
 * Managed binding of the Java class com/devexpress/dxcharts/AxisBase, placed under ChartElement.
 * DoNotGenerateAcw marks the Java class as already existing, so the build makes no Java wrapper
 * for it. It adds nothing but its own peer members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// Base of the axes; a Java axis of no bound class is wrapped by AxisBaseInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisBase", DoNotGenerateAcw=true)]
	public abstract class AxisBase : global::DevExpress.Xamarin.Android.Charts.ChartElement {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the runtime how to treat the JNI
		/// reference it is given.
		/// </summary>
		protected AxisBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisBase", typeof (AxisBase));
	}
}
