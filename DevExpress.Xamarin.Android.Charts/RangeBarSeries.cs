/*
 * Wraps the Java range bar series class so C# can create one and read or replace its label through
 * JNI. The constructor and the Label property call into Java through the static _members table.
 * The n_ methods, built once into cached cb_ delegates, carry calls the other way when Java
 * invokes an override on a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {

	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeBarSeries", DoNotGenerateAcw=true)]
	public class RangeBarSeries : global::DevExpress.Xamarin.Android.Charts.BarSeriesBase {
		/// <summary>
		/// Hides the BarSeriesBase class_ref with the handle of this type's own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell this class from managed subclasses, so a base call from a subclass
		/// override reaches the Java implementation instead of looping back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RangeBarSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/devexpress/dxcharts/RangeBarSeries", typeof (DevExpress.Xamarin.Android.Charts.RangeBarSeries));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RangeBarSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero when the Java object already exists, such as when Java created it; then
			// nothing more is built.
			if (Handle != IntPtr.Zero)
				return;
			
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Bound before the Java constructor runs so callbacks made during construction can
			// find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_getLabel;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getLabel callback on first request and reuses it afterwards.
		/// </summary>
		static Delegate GetGetLabelHandler ()
		{
			if (cb_getLabel == null)
				cb_getLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
			return cb_getLabel;
		}

		/// <summary>
		/// Called from Java: returns a new local reference to the managed Label, or zero when it is
		/// null.
		/// </summary>
		static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Label);
		}

		static Delegate cb_setLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_;
		static Delegate GetSetLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_Handler ()
		{
			if (cb_setLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_ == null)
				cb_setLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_);
			return cb_setLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_;
		}

		static void n_SetLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_seriesLabel)
		{
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeries __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel seriesLabel = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel> (native_seriesLabel, JniHandleOwnership.DoNotTransfer);
			__this.Label = seriesLabel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposes the series label as a RangeBarSeriesLabel wrapper; the getter takes over the
		/// local reference getLabel returns, and the setter sends null as a zero handle.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel Label {
			[global::Android.Runtime.Register ("getLabel", "()Lcom/devexpress/dxcharts/RangeBarSeriesLabel;", "GetGetLabelHandler")]
			get {
				const string __id = "getLabel.()Lcom/devexpress/dxcharts/RangeBarSeriesLabel;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.RangeBarSeriesLabel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLabel", "(Lcom/devexpress/dxcharts/RangeBarSeriesLabel;)V", "GetSetLabel_Lcom_devexpress_dxcharts_RangeBarSeriesLabel_Handler")]
			set {
				const string __id = "setLabel.(Lcom/devexpress/dxcharts/RangeBarSeriesLabel;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the label wrapper until setLabel returns, so its handle stays valid
					// for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
