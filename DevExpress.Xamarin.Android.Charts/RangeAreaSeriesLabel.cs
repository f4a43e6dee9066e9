/*
 * Lets C# code read and write the properties of a Java label object for the range-area series. The
 * label has two angles held as Java floats, a Kind object and a Style object. Calls from C# use
 * _members to look up each Java method by name and signature and invoke it on Handle. Calls from
 * Java reach managed overrides through the n_ static methods, whose delegates are built once and
 * cached in the cb_ fields. Object-valued properties are wrapped with GetObject on the way in and
 * passed as handles on the way out. The setters keep their argument alive until the JNI call has
 * returned.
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
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeAreaSeriesLabel", DoNotGenerateAcw=true)]
	public class RangeAreaSeriesLabel : global::DevExpress.Xamarin.Android.Charts.SeriesLabel {
		/// <summary>
		/// JNI class reference for the label's Java type. It hides the base label class's class_ref
		/// so callers get this class's handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so InstanceMethods lookups resolve against the
		/// label's own Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and managed type from
		/// _members to the runtime's base object code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java label. The transfer argument decides whether the wrapper takes
		/// over the JNI reference in javaReference.
		/// </summary>
		protected RangeAreaSeriesLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/constructor[@name='RangeAreaSeriesLabel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RangeAreaSeriesLabel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// The Java object already exists when Handle is non-zero, so creating a second Java
			// instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass of the label be created as its own Java
			// type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The peer is bound to the new local reference before FinishCreateInstance completes
			// construction, so callbacks made during that step can find it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getHighValueAngle callback. It is built on first
		/// request by the handler named in the Register attribute.
		/// </summary>
		static Delegate cb_getHighValueAngle;
#pragma warning disable 0169
		static Delegate GetGetHighValueAngleHandler ()
		{
			if (cb_getHighValueAngle == null)
				cb_getHighValueAngle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetHighValueAngle);
			return cb_getHighValueAngle;
		}

		/// <summary>
		/// Returns a float to Java, matching the ()F signature registered for getHighValueAngle.
		/// </summary>
		static float n_GetHighValueAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HighValueAngle;
		}
#pragma warning restore 0169

		static Delegate cb_setHighValueAngle_F;
#pragma warning disable 0169
		static Delegate GetSetHighValueAngle_FHandler ()
		{
			if (cb_setHighValueAngle_F == null)
				cb_setHighValueAngle_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetHighValueAngle_F);
			return cb_setHighValueAngle_F;
		}

		/// <summary>
		/// angle is the float Java passed to setHighValueAngle. It goes through the virtual setter,
		/// so a managed override receives it.
		/// </summary>
		static void n_SetHighValueAngle_F (IntPtr jnienv, IntPtr native__this, float angle)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HighValueAngle = angle;
		}
#pragma warning restore 0169

		/// <summary>
		/// The high-value angle is stored only on the Java label. The getter uses
		/// InvokeVirtualSingleMethod because a Java float maps to System.Single.
		/// </summary>
		public virtual unsafe float HighValueAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='getHighValueAngle' and count(parameter)=0]"
			[Register ("getHighValueAngle", "()F", "GetGetHighValueAngleHandler")]
			get {
				const string __id = "getHighValueAngle.()F";

				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='setHighValueAngle' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setHighValueAngle", "(F)V", "GetSetHighValueAngle_FHandler")]
			set {
				// (F)V means one float argument and a void result, which matches the single
				// JniArgumentValue built from value.
				const string __id = "setHighValueAngle.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getKind callback. The kind crosses JNI as an object handle, not
		/// as a number.
		/// </summary>
		static Delegate cb_getKind;
#pragma warning disable 0169
		static Delegate GetGetKindHandler ()
		{
			if (cb_getKind == null)
				cb_getKind = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKind);
			return cb_getKind;
		}

		static IntPtr n_GetKind (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the Java object behind the managed Kind value.
			return JNIEnv.ToLocalJniHandle (__this.Kind);
		}
#pragma warning restore 0169

		static Delegate cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_;
#pragma warning disable 0169
		static Delegate GetSetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_Handler ()
		{
			if (cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_ == null)
				cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_);
			return cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_;
		}

		static void n_SetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kind)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The RangeSeriesLabelKind reference from Java is wrapped without taking ownership
			// before it is assigned.
			global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind kind = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind> (native_kind, JniHandleOwnership.DoNotTransfer);
			__this.Kind = kind;
		}
#pragma warning restore 0169

		/// <summary>
		/// The kind is a Java object reference. The getter wraps whatever getKind returns, and the
		/// setter sends the handle of value.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind Kind {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='getKind' and count(parameter)=0]"
			[Register ("getKind", "()Lcom/devexpress/dxcharts/RangeSeriesLabelKind;", "GetGetKindHandler")]
			get {
				const string __id = "getKind.()Lcom/devexpress/dxcharts/RangeSeriesLabelKind;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject release the local reference returned by getKind.
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='setKind' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.RangeSeriesLabelKind']]"
			[Register ("setKind", "(Lcom/devexpress/dxcharts/RangeSeriesLabelKind;)V", "GetSetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_Handler")]
			set {
				const string __id = "setKind.(Lcom/devexpress/dxcharts/RangeSeriesLabelKind;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null kind is sent as IntPtr.Zero, so Java receives a null reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the Kind wrapper reachable until setKind has returned.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the getLowValueAngle callback. It mirrors the high-value angle
		/// plumbing with its own Java methods.
		/// </summary>
		static Delegate cb_getLowValueAngle;
#pragma warning disable 0169
		static Delegate GetGetLowValueAngleHandler ()
		{
			if (cb_getLowValueAngle == null)
				cb_getLowValueAngle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLowValueAngle);
			return cb_getLowValueAngle;
		}

		static float n_GetLowValueAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LowValueAngle;
		}
#pragma warning restore 0169

		static Delegate cb_setLowValueAngle_F;
#pragma warning disable 0169
		static Delegate GetSetLowValueAngle_FHandler ()
		{
			if (cb_setLowValueAngle_F == null)
				cb_setLowValueAngle_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLowValueAngle_F);
			return cb_setLowValueAngle_F;
		}

		/// <summary>
		/// Forwards the float from Java to the virtual LowValueAngle setter.
		/// </summary>
		static void n_SetLowValueAngle_F (IntPtr jnienv, IntPtr native__this, float angle)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LowValueAngle = angle;
		}
#pragma warning restore 0169

		/// <summary>
		/// The low-value angle is read and written with its own Java methods, separately from
		/// HighValueAngle, through float JNI calls.
		/// </summary>
		public virtual unsafe float LowValueAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='getLowValueAngle' and count(parameter)=0]"
			[Register ("getLowValueAngle", "()F", "GetGetLowValueAngleHandler")]
			get {
				const string __id = "getLowValueAngle.()F";

				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='setLowValueAngle' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setLowValueAngle", "(F)V", "GetSetLowValueAngle_FHandler")]
			set {
				const string __id = "setLowValueAngle.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the label's getStyle callback. It is a separate field from the
		/// series' cb_getStyle because it belongs to a different class.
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
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}
#pragma warning restore 0169

		static Delegate cb_setStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_;
#pragma warning disable 0169
		static Delegate GetSetStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_Handler ()
		{
			if (cb_setStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_ == null)
				cb_setStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_);
			return cb_setStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_;
		}

		/// <summary>
		/// Wraps the incoming style reference as a SeriesLabelStyle, the label style type used by
		/// the getter and setter below.
		/// </summary>
		static void n_SetStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeAreaSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.SeriesLabelStyle style = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.SeriesLabelStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			__this.Style = style;
		}
#pragma warning restore 0169

		/// <summary>
		/// The style is typed as SeriesLabelStyle, not as a type specific to range-area labels.
		/// Both the getStyle and setStyle signatures use com/devexpress/dxcharts/SeriesLabelStyle.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.SeriesLabelStyle Style {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='getStyle' and count(parameter)=0]"
			[Register ("getStyle", "()Lcom/devexpress/dxcharts/SeriesLabelStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lcom/devexpress/dxcharts/SeriesLabelStyle;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference from getStyle to GetObject, which
				// releases it after wrapping.
				return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.SeriesLabelStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/class[@name='RangeAreaSeriesLabel']/method[@name='setStyle' and count(parameter)=1 and parameter[1][@type='com.devexpress.dxcharts.SeriesLabelStyle']]"
			[Register ("setStyle", "(Lcom/devexpress/dxcharts/SeriesLabelStyle;)V", "GetSetStyle_Lcom_devexpress_dxcharts_SeriesLabelStyle_Handler")]
			set {
				const string __id = "setStyle.(Lcom/devexpress/dxcharts/SeriesLabelStyle;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null style is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the style wrapper alive until the JNI call that uses its handle has
				// finished.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Static member table for the label class. It caches the Java class reference and method
		/// IDs, and its JNI name must match the Register attribute on RangeAreaSeriesLabel.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/RangeAreaSeriesLabel", typeof (RangeAreaSeriesLabel));
	}
}
