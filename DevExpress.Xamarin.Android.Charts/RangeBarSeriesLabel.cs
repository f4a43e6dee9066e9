/*
 * Wraps the Java range bar series label so C# can choose its Kind and Position, both Java enum
 * objects, through JNI getter and setter calls. Each property calls into Java through the static
 * _members table. The n_ methods, built once into the cb_ delegates, let Java reach the managed
 * property when a managed subclass overrides it. The public constructor creates a new Java label;
 * the protected one wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {

	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeBarSeriesLabel", DoNotGenerateAcw=true)]
	public class RangeBarSeriesLabel : global::DevExpress.Xamarin.Android.Charts.BarSeriesLabelBase {
		/// <summary>
		/// Hides the BarSeriesLabelBase class_ref with this Java class's own handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Method lookups for this type are resolved and cached in the one static table shared by
		/// all instances.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Marks this class as the binding boundary, so a subclass instance's base calls through
		/// _members go straight to the Java code rather than back into a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java label that already exists; transfer decides whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected RangeBarSeriesLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/devexpress/dxcharts/RangeBarSeriesLabel", typeof (DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RangeBarSeriesLabel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, since the Java object then already
			// exists.
			if (Handle != IntPtr.Zero)
				return;
			
			// GetType() rather than this class, so a managed subclass allocates its own Java
			// class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before the Java constructor runs, so any callback it makes
			// can reach this peer; FinishCreateInstance then runs the no-argument constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_getKind;
#pragma warning disable 0169
		/// <summary>
		/// The handler name appears in the Register attribute on the Kind getter; the delegate is
		/// made once and cached.
		/// </summary>
		static Delegate GetGetKindHandler ()
		{
			if (cb_getKind == null)
				cb_getKind = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKind);
			return cb_getKind;
		}

		/// <summary>
		/// Returns a new local reference to the managed Kind for Java to own, or zero for null.
		/// </summary>
		static IntPtr n_GetKind (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Kind);
		}

		static Delegate cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_;
		static Delegate GetSetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_Handler ()
		{
			if (cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_ == null)
				cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_);
			return cb_setKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_;
		}

		/// <summary>
		/// Both references belong to the calling Java frame, hence DoNotTransfer; a zero kind
		/// handle is assigned as null.
		/// </summary>
		static void n_SetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kind)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind kind = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind> (native_kind, JniHandleOwnership.DoNotTransfer);
			__this.Kind = kind;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kind takes a RangeSeriesLabelKind enum object; the wrapper returned by the getter takes
		/// over getKind's local reference.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind Kind {
			[global::Android.Runtime.Register ("getKind", "()Lcom/devexpress/dxcharts/RangeSeriesLabelKind;", "GetGetKindHandler")]
			get {
				const string __id = "getKind.()Lcom/devexpress/dxcharts/RangeSeriesLabelKind;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeSeriesLabelKind> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setKind", "(Lcom/devexpress/dxcharts/RangeSeriesLabelKind;)V", "GetSetKind_Lcom_devexpress_dxcharts_RangeSeriesLabelKind_Handler")]
			set {
				const string __id = "setKind.(Lcom/devexpress/dxcharts/RangeSeriesLabelKind;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Kind wrapper, and so its handle, alive until setKind returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getPosition;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy cache, here for the Position getter callback.
		/// </summary>
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPosition);
			return cb_getPosition;
		}

		static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Position);
		}

		static Delegate cb_setPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_;
		static Delegate GetSetPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_Handler ()
		{
			if (cb_setPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_ == null)
				cb_setPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_);
			return cb_setPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_;
		}

		/// <summary>
		/// Wraps the incoming position without taking over Java's reference and hands it to the
		/// managed Position setter.
		/// </summary>
		static void n_SetPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_position)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition position = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition> (native_position, JniHandleOwnership.DoNotTransfer);
			__this.Position = position;
		}
#pragma warning restore 0169

		/// <summary>
		/// Position holds a RangeBarSeriesLabelPosition value such as Inside or Outside, or null;
		/// reads and writes go through getPosition and setPosition.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition Position {
			[global::Android.Runtime.Register ("getPosition", "()Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;", "GetGetPositionHandler")]
			get {
				const string __id = "getPosition.()Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabelPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPosition", "(Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;)V", "GetSetPosition_Lcom_devexpress_dxcharts_RangeBarSeriesLabelPosition_Handler")]
			set {
				const string __id = "setPosition.(Lcom/devexpress/dxcharts/RangeBarSeriesLabelPosition;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Position wrapper until the Java call has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
