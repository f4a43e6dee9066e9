/*
 * Binds the Java AxisDisplayPositionAbsolute class so .NET code can create one and read or write
 * its double Value. Calls to Java go through the static _members table, which looks up Java
 * methods by name and JNI signature. The n_ callbacks carry calls the other way: when Java calls
 * getValue or setValue on a managed subclass that overrides Value, the handler finds the managed
 * peer and runs that override. Each handler delegate is built on first request and cached in a
 * static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// <para>Contains absolute position of an axis label.</para>
	/// </summary>
	/// <remarks><para>The <c>AxisDisplayPositionAbsolute</c> class is used in the Chart API. This class contains the methods that are used internally and should not be called directly.</para></remarks>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisDisplayPositionAbsolute", DoNotGenerateAcw=true)]
	public class AxisDisplayPositionAbsolute : global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionBase {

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

		protected AxisDisplayPositionAbsolute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AxisDisplayPositionAbsolute () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer already bound to a Java object keeps it, and no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passing GetType() lets a managed subclass be created as its own Java type.
				// SetHandle with TransferLocalRef takes ownership of the returned local reference,
				// so it is not freed here.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetValue);
			return cb_getValue;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of Java's reference, then returns its
		/// Value.
		/// </summary>
		static double n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionAbsolute __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionAbsolute> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Value;
		}
#pragma warning restore 0169

		static Delegate cb_setValue_D;
#pragma warning disable 0169
		static Delegate GetSetValue_DHandler ()
		{
			if (cb_setValue_D == null)
				cb_setValue_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetValue_D);
			return cb_setValue_D;
		}

		static void n_SetValue_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionAbsolute __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionAbsolute> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Value = value;
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisDisplayPositionAbsolute", typeof (AxisDisplayPositionAbsolute));

		/// <summary>
		/// Both accessors dispatch virtually on the Java side, so a Java override of getValue or
		/// setValue is honored too.
		/// </summary>
		public virtual unsafe double Value {
			[Register ("getValue", "()D", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()D";
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				} finally {
				}
			}

			[Register ("setValue", "(D)V", "GetSetValue_DHandler")]
			set {
				const string __id = "setValue.(D)V";
				try {
					// One argument slot, matching the single D in the (D)V signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
