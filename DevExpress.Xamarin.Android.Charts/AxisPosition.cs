/*
 * Exposes a Java enum of axis placements to .NET as a managed peer class. Every property and
 * method reaches Java through JNI using the shared static _members table. That table is keyed by
 * the Java class name and looks up fields and methods by their signature strings. Java results
 * come back as local references, which GetObject or GetArray then take over and wrap in managed
 * objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisPosition", DoNotGenerateAcw=true)]
	public sealed class AxisPosition : global::Java.Lang.Enum {


		[global::Android.Runtime.Register ("FAR")]
		public static global::DevExpress.Xamarin.Android.Charts.AxisPosition Far {
			// Each read fetches the Java static field again and wraps it; TransferLocalRef hands
			// the local reference to the wrapper, so it is released there rather than here.
			get {
				const string __id = "FAR.Lcom/devexpress/dxcharts/AxisPosition;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisPosition> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		[global::Android.Runtime.Register ("NEAR")]
		public static global::DevExpress.Xamarin.Android.Charts.AxisPosition Near {
			get {
				const string __id = "NEAR.Lcom/devexpress/dxcharts/AxisPosition;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisPosition> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle, for code that needs the jclass itself; new hides the base member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Used when wrapping an existing Java instance; transfer tells the base class how to treat
		/// ownership of javaReference.
		/// </summary>
		internal AxisPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/dxcharts/AxisPosition;", "")]
		public static unsafe global::DevExpress.Xamarin.Android.Charts.AxisPosition ValueOf (string name)
		{
			// This local reference to the Java string must outlive the call, so the finally block
			// deletes it whether valueOf returns or throws, as it can for an unknown name.
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/devexpress/dxcharts/AxisPosition;";
			try {
				// The single argument slot lives on the stack, so no heap buffer is allocated.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/devexpress/dxcharts/AxisPosition;", "")]
		public static unsafe global::DevExpress.Xamarin.Android.Charts.AxisPosition[] Values ()
		{
			const string __id = "values.()[Lcom/devexpress/dxcharts/AxisPosition;";
			// values takes no arguments, so null is passed; GetArray then builds the managed array
			// of wrappers from the returned Java array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::DevExpress.Xamarin.Android.Charts.AxisPosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.Xamarin.Android.Charts.AxisPosition));
		}
		/// <summary>
		/// Each signature string above must match a member of the Java class named here, or the
		/// lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisPosition", typeof (AxisPosition));
	}
}
