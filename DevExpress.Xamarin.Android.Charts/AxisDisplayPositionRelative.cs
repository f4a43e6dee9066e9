/*
 * Binds the Java AxisDisplayPositionRelative class and exposes its four getter/setter pairs as
 * properties of Date, double, string and AxisBase type. Calls to Java go through the static
 * _members table by method name and JNI signature; the n_ callbacks run the other way, so a
 * managed override answers when Java calls one of those methods. Each callback delegate is built
 * on first request and cached in a static field. Returned objects arrive as local references the
 * wrapper takes over, the string setter creates and frees its own Java string, and object setters
 * keep their argument alive during the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// <para>Contains the relative position of an axis label.</para>
	/// </summary>
	/// <remarks><para>The <c>AxisDisplayPositionRelative</c> class is used in the Chart API. This class contains the methods that are used internally and should not be called directly.</para></remarks>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisDisplayPositionRelative", DoNotGenerateAcw=true)]
	public class AxisDisplayPositionRelative : global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionBase {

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

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether to take ownership of
		/// javaReference.
		/// </summary>
		protected AxisDisplayPositionRelative (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AxisDisplayPositionRelative () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer already bound to a Java object keeps it, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// GetType() picks the Java type to build, so a managed subclass gets its own, and
				// SetHandle with TransferLocalRef takes over the returned local reference, which
				// is therefore not deleted here.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each cb_ field caches the delegate its Get...Handler builds on the first request; the
		/// handler names come from the Register attributes on the property accessors below.
		/// </summary>
		static Delegate cb_getDateTimePosition;
#pragma warning disable 0169
		/// <summary>
		/// The cast fixes the native signature: JNI environment, Java this, and a returned object
		/// handle.
		/// </summary>
		static Delegate GetGetDateTimePositionHandler ()
		{
			if (cb_getDateTimePosition == null)
				cb_getDateTimePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDateTimePosition);
			return cb_getDateTimePosition;
		}

		/// <summary>
		/// Called from Java: finds the managed peer without taking Java's reference, and converts
		/// its DateTimePosition into a new local reference that the Java caller then owns.
		/// </summary>
		static IntPtr n_GetDateTimePosition (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DateTimePosition);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callbacks follow one pattern: wrap the peer and argument without ownership, then
		/// assign the managed property so any override runs.
		/// </summary>
		static Delegate cb_setDateTimePosition_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetDateTimePosition_Ljava_util_Date_Handler ()
		{
			if (cb_setDateTimePosition_Ljava_util_Date_ == null)
				cb_setDateTimePosition_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDateTimePosition_Ljava_util_Date_);
			return cb_setDateTimePosition_Ljava_util_Date_;
		}

		static void n_SetDateTimePosition_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dateTimePosition)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Date reference belongs to the Java caller, so it is wrapped with DoNotTransfer
			// and never deleted here.
			global::Java.Util.Date dateTimePosition = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_dateTimePosition, JniHandleOwnership.DoNotTransfer);
			__this.DateTimePosition = dateTimePosition;
		}
#pragma warning restore 0169

		static Delegate cb_getNumericPosition;
#pragma warning disable 0169
		static Delegate GetGetNumericPositionHandler ()
		{
			if (cb_getNumericPosition == null)
				cb_getNumericPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetNumericPosition);
			return cb_getNumericPosition;
		}

		/// <summary>
		/// Returns the managed NumericPosition, so a managed override supplies the value Java sees.
		/// </summary>
		static double n_GetNumericPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumericPosition;
		}
#pragma warning restore 0169

		static Delegate cb_setNumericPosition_D;
#pragma warning disable 0169
		static Delegate GetSetNumericPosition_DHandler ()
		{
			if (cb_setNumericPosition_D == null)
				cb_setNumericPosition_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetNumericPosition_D);
			return cb_setNumericPosition_D;
		}

		/// <summary>
		/// Writes Java's double into the managed property; no references are involved.
		/// </summary>
		static void n_SetNumericPosition_D (IntPtr jnienv, IntPtr native__this, double numericPosition)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NumericPosition = numericPosition;
		}
#pragma warning restore 0169

		static Delegate cb_getQualitativePosition;
#pragma warning disable 0169
		static Delegate GetGetQualitativePositionHandler ()
		{
			if (cb_getQualitativePosition == null)
				cb_getQualitativePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQualitativePosition);
			return cb_getQualitativePosition;
		}

		static IntPtr n_GetQualitativePosition (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a fresh Java string returned as a local
			// reference for the caller.
			return JNIEnv.NewString (__this.QualitativePosition);
		}
#pragma warning restore 0169

		static Delegate cb_setQualitativePosition_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetQualitativePosition_Ljava_lang_String_Handler ()
		{
			if (cb_setQualitativePosition_Ljava_lang_String_ == null)
				cb_setQualitativePosition_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQualitativePosition_Ljava_lang_String_);
			return cb_setQualitativePosition_Ljava_lang_String_;
		}

		static void n_SetQualitativePosition_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_qualitativePosition)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into managed memory; DoNotTransfer leaves the caller's
			// reference alone.
			string qualitativePosition = JNIEnv.GetString (native_qualitativePosition, JniHandleOwnership.DoNotTransfer);
			__this.QualitativePosition = qualitativePosition;
		}
#pragma warning restore 0169

		static Delegate cb_getRelativeAxis;
#pragma warning disable 0169
		static Delegate GetGetRelativeAxisHandler ()
		{
			if (cb_getRelativeAxis == null)
				cb_getRelativeAxis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRelativeAxis);
			return cb_getRelativeAxis;
		}

		static IntPtr n_GetRelativeAxis (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The peer's RelativeAxis goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.RelativeAxis);
		}
#pragma warning restore 0169

		static Delegate cb_setRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_;
#pragma warning disable 0169
		static Delegate GetSetRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_Handler ()
		{
			if (cb_setRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_ == null)
				cb_setRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_);
			return cb_setRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_;
		}

		static void n_SetRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_relativeAxis)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisDisplayPositionRelative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The axis argument is wrapped without ownership, as in the Date setter callback.
			global::DevExpress.Xamarin.Android.Charts.AxisBase relativeAxis = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisBase> (native_relativeAxis, JniHandleOwnership.DoNotTransfer);
			__this.RelativeAxis = relativeAxis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared lookup table for this class; the managed type given here is what the Java class
		/// name maps to.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisDisplayPositionRelative", typeof (AxisDisplayPositionRelative));

		/// <summary>
		/// Virtual, so a managed subclass can override it; Java calls reach that override through
		/// the connector handlers above.
		/// </summary>
		public virtual unsafe global::Java.Util.Date DateTimePosition {
			[Register ("getDateTimePosition", "()Ljava/util/Date;", "GetGetDateTimePositionHandler")]
			get {
				const string __id = "getDateTimePosition.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned local reference to GetObject, which
					// keeps or frees it, so the getter never deletes it.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setDateTimePosition", "(Ljava/util/Date;)V", "GetSetDateTimePosition_Ljava_util_Date_Handler")]
			set {
				const string __id = "setDateTimePosition.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a null Java reference; otherwise the handle of the Java
					// object behind value is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value wrapper reachable until the Java call has returned, so its
					// handle cannot be released by garbage collection during the call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Plain double both ways, read and written through virtual Java calls.
		/// </summary>
		public virtual unsafe double NumericPosition {
			[Register ("getNumericPosition", "()D", "GetGetNumericPositionHandler")]
			get {
				const string __id = "getNumericPosition.()D";
				try {
					// The double comes back by value, so there is no reference to release.
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				} finally {
				}
			}

			[Register ("setNumericPosition", "(D)V", "GetSetNumericPosition_DHandler")]
			set {
				const string __id = "setNumericPosition.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Strings cross JNI as Java string objects, so both accessors convert between managed and
		/// Java text.
		/// </summary>
		public virtual unsafe string QualitativePosition {
			[Register ("getQualitativePosition", "()Ljava/lang/String;", "GetGetQualitativePositionHandler")]
			get {
				const string __id = "getQualitativePosition.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the characters and, with TransferLocalRef, frees the local
					// reference the call returned.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setQualitativePosition", "(Ljava/lang/String;)V", "GetSetQualitativePosition_Ljava_lang_String_Handler")]
			set {
				const string __id = "setQualitativePosition.(Ljava/lang/String;)V";
				// Created before try so the finally can delete exactly this reference, even when
				// the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Without this delete, each set would leave a Java string reference behind in
					// the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.AxisBase RelativeAxis {
			[Register ("getRelativeAxis", "()Lcom/devexpress/dxcharts/AxisBase;", "GetGetRelativeAxisHandler")]
			get {
				const string __id = "getRelativeAxis.()Lcom/devexpress/dxcharts/AxisBase;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference, as DateTimePosition does.
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setRelativeAxis", "(Lcom/devexpress/dxcharts/AxisBase;)V", "GetSetRelativeAxis_Lcom_devexpress_dxcharts_AxisBase_Handler")]
			set {
				const string __id = "setRelativeAxis.(Lcom/devexpress/dxcharts/AxisBase;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed through as a null Java reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the axis wrapper alive through the call, as the Date setter does.
					GC.KeepAlive (value);
				}
			}
		}
	}
}
