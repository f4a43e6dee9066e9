/*
 * Abstract managed base for the Java AxisDisplayPositionBase class, from which the Absolute, Far,
 * Near and Relative position bindings derive; it maps the Java type and creates the Java object,
 * with no properties of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisDisplayPositionBase", DoNotGenerateAcw=true)]
	public abstract class AxisDisplayPositionBase : global::DevExpress.Xamarin.Android.Charts.ChartElement {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AxisDisplayPositionBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AxisDisplayPositionBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Since the class is abstract, GetType() is always a subclass, and that type
				// decides which Java class gets instantiated.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Method and type lookups for this class go through this shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisDisplayPositionBase", typeof (AxisDisplayPositionBase));
	}
}
