/*
 * Lets C# code read and write the properties of a Java chart series object through JNI. Each
 * property getter or setter looks up a Java method by name and signature in the static member
 * table _members and invokes it on the Java object behind Handle. Calls also run the other way:
 * when a managed subclass overrides a property, Java reaches the matching n_ static method through
 * the handler named in that property's Register attribute. That method finds the managed peer and
 * reads or writes the virtual property. Object-valued properties cross the boundary as JNI
 * handles: they are wrapped with GetObject on the way in and unwrapped to their Handle on the way
 * out.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
namespace DevExpress.Xamarin.Android.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeAreaSeries", DoNotGenerateAcw=true)]
	public class RangeAreaSeries : global::DevExpress.Xamarin.Android.Charts.Series {
		/// <summary>
		/// JNI class reference for the Java type, read from _members. It is declared new because
		/// the base series class exposes its own class_ref for its own Java type, and callers of
		/// this class must get this one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so every InstanceMethods lookup by __id resolves
		/// against this Java class and not against the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime's base object code which Java class
		/// and managed type this wrapper stands for. Both come from _members, so they always agree
		/// with class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// transfer argument says whether the new wrapper takes over the JNI reference in
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected RangeAreaSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/constructor[@name='RangeAreaSeries' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RangeAreaSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: no parameters and a void return.
			const string __id = "()V";

			// A non-zero Handle means a Java object already exists and this constructor is running
			// on top of it, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed instead of a fixed type, so that a managed subclass is created
			// as an instance of its own Java type and not of this class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Binds the new local reference to this peer and takes ownership of it before
			// FinishCreateInstance runs. Anything that the completion step calls back into can
			// therefore already find the managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isColorEach callback. It is built on first
		/// request and then reused.
		/// </summary>
		static Delegate cb_isColorEach;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the ColorEach getter names this method, and the runtime calls
		/// it to get the native entry point when Java must reach a managed override.
		/// JNINativeWrapper.CreateDelegate wraps n_IsColorEach so it can be called from native
		/// code.
		/// </summary>
		static Delegate GetIsColorEachHandler ()
		{
			if (cb_isColorEach == null)
				cb_isColorEach = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsColorEach);
			return cb_isColorEach;
		}

		static bool n_IsColorEach (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this is the reference Java passed in and it
			// stays owned by the JNI caller. Only the managed peer for it is looked up.
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so the value Java receives is the one a managed
			// override returns.
			return __this.ColorEach;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setColorEach callback. It follows the same build-once pattern as
		/// cb_isColorEach.
		/// </summary>
		static Delegate cb_setColorEach_Z;
#pragma warning disable 0169
		static Delegate GetSetColorEach_ZHandler ()
		{
			if (cb_setColorEach_Z == null)
				cb_setColorEach_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetColorEach_Z);
			return cb_setColorEach_Z;
		}

		static void n_SetColorEach_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so a managed override sees the value Java passed
			// in.
			__this.ColorEach = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// The flag is held only on the Java object. Each get and each set is a JNI call, and no
		/// managed copy is kept.
		/// </summary>
		public virtual unsafe bool ColorEach {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='isColorEach' and count(parameter)=0]"
			[Register ("isColorEach", "()Z", "GetIsColorEachHandler")]
			get {
				// The lookup key is the Java method name, a dot, and the JNI signature. Here ()Z
				// means no arguments and a boolean result.
				const string __id = "isColorEach.()Z";

				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='setColorEach' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setColorEach", "(Z)V", "GetSetColorEach_ZHandler")]
			set {
				// (Z)V means one boolean argument and a void result. The argument count must match
				// the one slot filled below.
				const string __id = "setColorEach.(Z)V";
				// One-slot argument buffer on the stack. It only has to live for the duration of
				// the call that follows.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getLabel callback.
		/// </summary>
		static Delegate cb_getLabel;
#pragma warning disable 0169
		static Delegate GetGetLabelHandler ()
		{
			if (cb_getLabel == null)
				cb_getLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
			return cb_getLabel;
		}

		static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java object behind the
			// managed label. The JNI caller then owns that reference.
			return JNIEnv.ToLocalJniHandle (__this.Label);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setLabel callback. The field name carries the Java parameter
		/// type because the Register attribute on the setter refers to its handler by that name.
		/// </summary>
		static Delegate cb_setLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_;
#pragma warning disable 0169
		static Delegate GetSetLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_Handler ()
		{
			if (cb_setLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_ == null)
				cb_setLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_);
			return cb_setLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_;
		}

		static void n_SetLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_seriesLabel)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming label reference is wrapped without taking ownership. GetObject returns
			// the existing managed peer for it or a new wrapper.
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel seriesLabel = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (native_seriesLabel, JniHandleOwnership.DoNotTransfer);
			__this.Label = seriesLabel;
		}
#pragma warning restore 0169

		/// <summary>
		/// The label object lives on the Java side. The getter returns a managed wrapper around
		/// whatever Java currently holds, and the setter passes the wrapper's handle to Java.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel Label {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='getLabel' and count(parameter)=0]"
			[Register ("getLabel", "()Lcom/devexpress/dxcharts/RangeAreaSeriesLabel;", "GetGetLabelHandler")]
			get {
				const string __id = "getLabel.()Lcom/devexpress/dxcharts/RangeAreaSeriesLabel;";

				// The result is a JniObjectReference holding a local reference to the Java label
				// returned by getLabel.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetObject responsible for releasing that local reference,
				// including when an already existing wrapper is returned.
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.RangeAreaSeriesLabel']]"
			[Register ("setLabel", "(Lcom/devexpress/dxcharts/RangeAreaSeriesLabel;)V", "GetSetLabel_Lcom_devexpress_dxcharts_RangeAreaSeriesLabel_Handler")]
			set {
				const string __id = "setLabel.(Lcom/devexpress/dxcharts/RangeAreaSeriesLabel;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null label is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				// The call goes through the member table, which caches the method ID for __id
				// after the first lookup.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the managed label reachable until the JNI call returns, so it cannot be
				// finalized and release the handle stored in __args while Java is still using it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the isLine1MarkersVisible callback. The Line1 and Line2 marker flags
		/// below use the same plumbing as ColorEach, each with its own Java methods.
		/// </summary>
		static Delegate cb_isLine1MarkersVisible;
#pragma warning disable 0169
		static Delegate GetIsLine1MarkersVisibleHandler ()
		{
			if (cb_isLine1MarkersVisible == null)
				cb_isLine1MarkersVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLine1MarkersVisible);
			return cb_isLine1MarkersVisible;
		}

		static bool n_IsLine1MarkersVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Line1MarkersVisible;
		}
#pragma warning restore 0169

		static Delegate cb_setLine1MarkersVisible_Z;
#pragma warning disable 0169
		static Delegate GetSetLine1MarkersVisible_ZHandler ()
		{
			if (cb_setLine1MarkersVisible_Z == null)
				cb_setLine1MarkersVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLine1MarkersVisible_Z);
			return cb_setLine1MarkersVisible_Z;
		}

		/// <summary>
		/// showMarkers is the boolean Java passed to setLine1MarkersVisible. It is forwarded
		/// unchanged to the virtual property.
		/// </summary>
		static void n_SetLine1MarkersVisible_Z (IntPtr jnienv, IntPtr native__this, bool showMarkers)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Line1MarkersVisible = showMarkers;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to the Java methods isLine1MarkersVisible and setLine1MarkersVisible. Nothing is
		/// stored on the managed side.
		/// </summary>
		public virtual unsafe bool Line1MarkersVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='isLine1MarkersVisible' and count(parameter)=0]"
			[Register ("isLine1MarkersVisible", "()Z", "GetIsLine1MarkersVisibleHandler")]
			get {
				const string __id = "isLine1MarkersVisible.()Z";

				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='setLine1MarkersVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLine1MarkersVisible", "(Z)V", "GetSetLine1MarkersVisible_ZHandler")]
			set {
				const string __id = "setLine1MarkersVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the isLine2MarkersVisible callback. It is kept separate from the
		/// Line1 delegates because each Java method needs its own entry point.
		/// </summary>
		static Delegate cb_isLine2MarkersVisible;
#pragma warning disable 0169
		static Delegate GetIsLine2MarkersVisibleHandler ()
		{
			if (cb_isLine2MarkersVisible == null)
				cb_isLine2MarkersVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLine2MarkersVisible);
			return cb_isLine2MarkersVisible;
		}

		static bool n_IsLine2MarkersVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Line2MarkersVisible;
		}
#pragma warning restore 0169

		static Delegate cb_setLine2MarkersVisible_Z;
#pragma warning disable 0169
		static Delegate GetSetLine2MarkersVisible_ZHandler ()
		{
			if (cb_setLine2MarkersVisible_Z == null)
				cb_setLine2MarkersVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLine2MarkersVisible_Z);
			return cb_setLine2MarkersVisible_Z;
		}

		/// <summary>
		/// Same routing as n_SetLine1MarkersVisible_Z, but it writes Line2MarkersVisible.
		/// </summary>
		static void n_SetLine2MarkersVisible_Z (IntPtr jnienv, IntPtr native__this, bool showMarkers)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Line2MarkersVisible = showMarkers;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to the Java methods isLine2MarkersVisible and setLine2MarkersVisible. Every read
		/// asks Java again.
		/// </summary>
		public virtual unsafe bool Line2MarkersVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='isLine2MarkersVisible' and count(parameter)=0]"
			[Register ("isLine2MarkersVisible", "()Z", "GetIsLine2MarkersVisibleHandler")]
			get {
				const string __id = "isLine2MarkersVisible.()Z";

				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='setLine2MarkersVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLine2MarkersVisible", "(Z)V", "GetSetLine2MarkersVisible_ZHandler")]
			set {
				const string __id = "setLine2MarkersVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getStyle callback of the series. It returns a
		/// RangeAreaSeriesStyle handle to Java.
		/// </summary>
		static Delegate cb_getStyle;
#pragma warning disable 0169
		static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyle);
			return cb_getStyle;
		}

		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}
#pragma warning restore 0169

		static Delegate cb_setStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_;
#pragma warning disable 0169
		static Delegate GetSetStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_Handler ()
		{
			if (cb_setStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_ == null)
				cb_setStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_);
			return cb_setStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_;
		}

		static void n_SetStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The style reference from Java is wrapped without taking ownership, the same way the
			// label is handled in the setLabel callback.
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle style = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			__this.Style = style;
		}
#pragma warning restore 0169

		/// <summary>
		/// The style object lives on the Java side. The getter wraps whatever Java returns, and the
		/// setter sends the wrapper's handle, or a null reference when value is null.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle Style {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='getStyle' and count(parameter)=0]"
			[Register ("getStyle", "()Lcom/devexpress/dxcharts/RangeAreaSeriesStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lcom/devexpress/dxcharts/RangeAreaSeriesStyle;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference from getStyle to GetObject, so it is
				// released after wrapping.
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeries']/method[@name='setStyle' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.RangeAreaSeriesStyle']]"
			[Register ("setStyle", "(Lcom/devexpress/dxcharts/RangeAreaSeriesStyle;)V", "GetSetStyle_Lcom_devexpress_dxcharts_RangeAreaSeriesStyle_Handler")]
			set {
				const string __id = "setStyle.(Lcom/devexpress/dxcharts/RangeAreaSeriesStyle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null style is sent as IntPtr.Zero, which Java receives as a null reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the style wrapper alive until setStyle has returned, for the same reason
				// as in the Label setter.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Static member table shared by all instances. It holds the Java class reference and
		/// caches method IDs by __id. Its JNI class name must match the Register attribute on the
		/// class, and its managed type is what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/RangeAreaSeries", typeof (RangeAreaSeries));
	}
}
