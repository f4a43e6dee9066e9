/*
 * Wraps a Java range-area series style object so C# can read and set its Alpha, Fill, Line1Style
 * and Line2Style, each mapped to a Java getter and setter. Calls into Java go through the static
 * _members table, which looks up each method by a "name.signature" key. The n_ methods carry calls
 * the other way: Java uses them when a managed subclass overrides a property, and they find the
 * managed peer and forward to the C# property. Each Get...Handler method builds its callback
 * delegate once and keeps it in the matching cb_ field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {

	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeAreaSeriesStyle", DoNotGenerateAcw=true)]
	public class RangeAreaSeriesStyle : global::DevExpress.Xamarin.Android.Charts.StyleBase {
		/// <summary>
		/// Hides the StyleBase class_ref with a handle to this type's own Java class, taken from
		/// _members, so code asking this type for its class gets the range-area style class and not
		/// the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class JNI helpers read this to resolve methods against this Java class, so all
		/// instances share one table and its cached method IDs.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds. The runtime compares them with an instance's actual type to tell a managed
		/// subclass from this class itself. On a subclass, a base call from an override then
		/// reaches the Java method and not the override again.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RangeAreaSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One table per class, keyed by the JNI class name; the constructor and every property
		/// here resolve their Java methods through it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/devexpress/dxcharts/RangeAreaSeriesStyle", typeof (DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RangeAreaSeriesStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this object was bound to a Java instance before this body
			// ran, for example when Java created it, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;
			
			// Passing GetType() rather than this class lets a managed subclass allocate its own
			// Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before the Java constructor runs so any callback during
			// construction can find this managed peer; TransferLocalRef lets the wrapper take over
			// the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above, which is why it
			// must come after SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the getAlpha callback once built, so the delegate is made at most once per
		/// process.
		/// </summary>
		static Delegate cb_getAlpha;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Alpha getter, which is how the runtime finds it
		/// when binding a Java override to managed code. JNINativeWrapper.CreateDelegate wraps
		/// n_GetAlpha so a managed exception is handed back to Java rather than crossing the native
		/// boundary.
		/// </summary>
		static Delegate GetGetAlphaHandler ()
		{
			if (cb_getAlpha == null)
				cb_getAlpha = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlpha);
			return cb_getAlpha;
		}

		/// <summary>
		/// Resolves the managed peer without taking over the caller's reference, reads Alpha, and
		/// returns a new local reference for Java, or zero when Alpha is null.
		/// </summary>
		static IntPtr n_GetAlpha (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Alpha);
		}

		static Delegate cb_setAlpha_Ljava_lang_Float_;
		static Delegate GetSetAlpha_Ljava_lang_Float_Handler ()
		{
			if (cb_setAlpha_Ljava_lang_Float_ == null)
				cb_setAlpha_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAlpha_Ljava_lang_Float_);
			return cb_setAlpha_Ljava_lang_Float_;
		}

		/// <summary>
		/// The peer and the incoming Float are both wrapped with DoNotTransfer because the JNI
		/// references belong to the calling Java frame; a zero value handle arrives as null.
		/// </summary>
		static void n_SetAlpha_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Alpha = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boxed Float, so the Java side can hold null; null passes through unchanged in both
		/// directions.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float Alpha {
			[global::Android.Runtime.Register ("getAlpha", "()Ljava/lang/Float;", "GetGetAlphaHandler")]
			get {
				const string __id = "getAlpha.()Ljava/lang/Float;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes the returned wrapper own the local reference from
					// getAlpha; a null Java result gives a null Float.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAlpha", "(Ljava/lang/Float;)V", "GetSetAlpha_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setAlpha.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle went to Java, so this keeps the managed Float alive
					// until setAlpha has returned; otherwise the wrapper could be collected while
					// its handle is still in use.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getFill;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy cache as for Alpha, here for the Fill getter's callback.
		/// </summary>
		static Delegate GetGetFillHandler ()
		{
			if (cb_getFill == null)
				cb_getFill = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFill);
			return cb_getFill;
		}

		static IntPtr n_GetFill (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Fill);
		}

		static Delegate cb_setFill_Ljava_lang_Integer_;
		static Delegate GetSetFill_Ljava_lang_Integer_Handler ()
		{
			if (cb_setFill_Ljava_lang_Integer_ == null)
				cb_setFill_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFill_Ljava_lang_Integer_);
			return cb_setFill_Ljava_lang_Integer_;
		}

		static void n_SetFill_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Fill = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boxed Integer, read and written through getFill and setFill with the same ownership
		/// rules as Alpha, including null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer Fill {
			[global::Android.Runtime.Register ("getFill", "()Ljava/lang/Integer;", "GetGetFillHandler")]
			get {
				const string __id = "getFill.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setFill", "(Ljava/lang/Integer;)V", "GetSetFill_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setFill.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Integer wrapper until setFill returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getLine1Style;
#pragma warning disable 0169
		static Delegate GetGetLine1StyleHandler ()
		{
			if (cb_getLine1Style == null)
				cb_getLine1Style = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLine1Style);
			return cb_getLine1Style;
		}

		static IntPtr n_GetLine1Style (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Line1Style);
		}

		static Delegate cb_setLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_;
		static Delegate GetSetLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_Handler ()
		{
			if (cb_setLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_ == null)
				cb_setLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_);
			return cb_setLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_;
		}

		static void n_SetLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineStyle)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle lineStyle = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle> (native_lineStyle, JniHandleOwnership.DoNotTransfer);
			__this.Line1Style = lineStyle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Line1Style and Line2Style are two separate LineSeriesStyle slots, each with its own Java
		/// getter, setter and pair of callbacks.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle Line1Style {
			[global::Android.Runtime.Register ("getLine1Style", "()Lcom/devexpress/dxcharts/LineSeriesStyle;", "GetGetLine1StyleHandler")]
			get {
				const string __id = "getLine1Style.()Lcom/devexpress/dxcharts/LineSeriesStyle;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLine1Style", "(Lcom/devexpress/dxcharts/LineSeriesStyle;)V", "GetSetLine1Style_Lcom_devexpress_dxcharts_LineSeriesStyle_Handler")]
			set {
				const string __id = "setLine1Style.(Lcom/devexpress/dxcharts/LineSeriesStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the LineSeriesStyle wrapper alive until setLine1Style returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getLine2Style;
#pragma warning disable 0169
		static Delegate GetGetLine2StyleHandler ()
		{
			if (cb_getLine2Style == null)
				cb_getLine2Style = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLine2Style);
			return cb_getLine2Style;
		}

		static IntPtr n_GetLine2Style (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Line2Style);
		}

		static Delegate cb_setLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_;
		static Delegate GetSetLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_Handler ()
		{
			if (cb_setLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_ == null)
				cb_setLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_);
			return cb_setLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_;
		}

		/// <summary>
		/// The style arrives as a reference owned by Java, so it is wrapped with DoNotTransfer
		/// before being assigned to the managed property.
		/// </summary>
		static void n_SetLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineStyle)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle lineStyle = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle> (native_lineStyle, JniHandleOwnership.DoNotTransfer);
			__this.Line2Style = lineStyle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps getLine2Style and setLine2Style; a null style is sent as a zero handle and a null
		/// Java result comes back as null.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle Line2Style {
			[global::Android.Runtime.Register ("getLine2Style", "()Lcom/devexpress/dxcharts/LineSeriesStyle;", "GetGetLine2StyleHandler")]
			get {
				const string __id = "getLine2Style.()Lcom/devexpress/dxcharts/LineSeriesStyle;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.LineSeriesStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLine2Style", "(Lcom/devexpress/dxcharts/LineSeriesStyle;)V", "GetSetLine2Style_Lcom_devexpress_dxcharts_LineSeriesStyle_Handler")]
			set {
				const string __id = "setLine2Style.(Lcom/devexpress/dxcharts/LineSeriesStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
