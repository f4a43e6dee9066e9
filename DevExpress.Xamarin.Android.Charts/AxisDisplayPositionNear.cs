/*
 * Binds the Java AxisDisplayPositionNear class, which adds no members of its own: .NET code can
 * construct one, and the runtime can wrap an existing Java instance of it through the protected
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// <para>Contains near position of an axis label.</para>
	/// </summary>
	/// <remarks><para>The <c>AxisDisplayPositionNear</c> class is used in the Chart API. This class contains methods that are used internally and should not be called directly.</para></remarks>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisDisplayPositionNear", DoNotGenerateAcw=true)]
	public class AxisDisplayPositionNear : global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionBase {

		/// <summary>
		/// Raw JNI class handle held by _members; callers must not delete it.
		/// </summary>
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

		protected AxisDisplayPositionNear (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AxisDisplayPositionNear () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If this peer already has a Java object, none is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// GetType() makes a managed subclass instantiate its own Java type; SetHandle then
				// owns the returned local reference.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Maps the Java class name to this managed type for all lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisDisplayPositionNear", typeof (AxisDisplayPositionNear));
	}
}
