/*
 * Binds the Java AxisHintOptions class, exposing two boolean Java getter/setter pairs as
 * LabelVisible and LineVisible. Reading calls the is-prefixed Java getter and writing the matching
 * setter, both through the static _members table and dispatched virtually, so a Java-side override
 * applies. The n_ callbacks run the other way, letting Java calls reach overrides in a managed
 * subclass; their delegates are created on first request and cached in static fields. No value is
 * stored on the managed side: each property reads and writes the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// <para>An object for the setting of visual properties of the <c>Axis</c> object. Permits to set the visibility of an axis hint line and hint label.</para>
	/// </summary>
	/// <remarks><para>This class contains settings for visual elements representing hint lines.</para></remarks>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisHintOptions", DoNotGenerateAcw=true)]
	public class AxisHintOptions : global::DevExpress.Xamarin.Android.Charts.ChartElement {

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
		/// Wraps an existing Java object; transfer decides whether this peer owns javaReference.
		/// </summary>
		protected AxisHintOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AxisHintOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If this peer is already bound to a Java object, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// GetType() lets a managed subclass be created as its own Java type; SetHandle
				// with TransferLocalRef then owns the returned local reference.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Null until GetIsLabelVisibleHandler first runs, then reused for every later request.
		/// </summary>
		static Delegate cb_isLabelVisible;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the LabelVisible getter, which is how the runtime
		/// finds it.
		/// </summary>
		static Delegate GetIsLabelVisibleHandler ()
		{
			if (cb_isLabelVisible == null)
				cb_isLabelVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLabelVisible);
			return cb_isLabelVisible;
		}

		/// <summary>
		/// Called from Java: wraps native__this without taking ownership and returns the managed
		/// LabelVisible, so a managed override decides the result.
		/// </summary>
		static bool n_IsLabelVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisHintOptions __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisHintOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelVisible;
		}
#pragma warning restore 0169

		static Delegate cb_setLabelVisible_Z;
#pragma warning disable 0169
		static Delegate GetSetLabelVisible_ZHandler ()
		{
			if (cb_setLabelVisible_Z == null)
				cb_setLabelVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLabelVisible_Z);
			return cb_setLabelVisible_Z;
		}

		/// <summary>
		/// Assigns Java's boolean to the managed property, running any override.
		/// </summary>
		static void n_SetLabelVisible_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisHintOptions __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisHintOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelVisible = value;
		}
#pragma warning restore 0169

		static Delegate cb_isLineVisible;
#pragma warning disable 0169
		static Delegate GetIsLineVisibleHandler ()
		{
			if (cb_isLineVisible == null)
				cb_isLineVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLineVisible);
			return cb_isLineVisible;
		}

		/// <summary>
		/// Same pattern as n_IsLabelVisible, for LineVisible.
		/// </summary>
		static bool n_IsLineVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisHintOptions __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisHintOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineVisible;
		}
#pragma warning restore 0169

		static Delegate cb_setLineVisible_Z;
#pragma warning disable 0169
		static Delegate GetSetLineVisible_ZHandler ()
		{
			if (cb_setLineVisible_Z == null)
				cb_setLineVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLineVisible_Z);
			return cb_setLineVisible_Z;
		}

		/// <summary>
		/// Same pattern as n_SetLabelVisible_Z, for LineVisible.
		/// </summary>
		static void n_SetLineVisible_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::DevExpress.Xamarin.Android.Charts.AxisHintOptions __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.AxisHintOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineVisible = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Every Java call in this class resolves its method through this table by name and JNI
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/AxisHintOptions", typeof (AxisHintOptions));

		/// <summary>
		/// Virtual, so a managed subclass may override it; the getter maps to isLabelVisible,
		/// following the Java is-prefix for booleans.
		/// </summary>
		public virtual unsafe bool LabelVisible {
			[Register ("isLabelVisible", "()Z", "GetIsLabelVisibleHandler")]
			get {
				const string __id = "isLabelVisible.()Z";
				try {
					// A boolean returns by value, so nothing needs releasing.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}

			[Register ("setLabelVisible", "(Z)V", "GetSetLabelVisible_ZHandler")]
			set {
				const string __id = "setLabelVisible.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The single slot matches the one Z parameter in (Z)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Mirrors LabelVisible, mapped to isLineVisible and setLineVisible.
		/// </summary>
		public virtual unsafe bool LineVisible {
			[Register ("isLineVisible", "()Z", "GetIsLineVisibleHandler")]
			get {
				const string __id = "isLineVisible.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}

			[Register ("setLineVisible", "(Z)V", "GetSetLineVisible_ZHandler")]
			set {
				const string __id = "setLineVisible.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with LabelVisible, the boolean goes by value and no reference is
					// released.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
