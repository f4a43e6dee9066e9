/*
 * Binds the Java style class com/devexpress/dxcharts/PieCenterTextLabelStyle, the type
 * PieCenterTextLabel.Style returns and accepts. Beyond binding plumbing it declares only
 * constructors. The public constructor creates a new Java instance unless a handle is already set,
 * and the protected one wraps an existing Java object under the given ownership.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts
{
	[Register ("com/devexpress/dxcharts/PieCenterTextLabelStyle", DoNotGenerateAcw=true)]
	public class PieCenterTextLabelStyle : global::DevExpress.Xamarin.Android.Charts.TextElementStyleBase {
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

		protected PieCenterTextLabelStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PieCenterTextLabelStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java already bound this wrapper for a managed subclass.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Per-class JNI lookup table; class_ref and both threshold members read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/PieCenterTextLabelStyle", typeof (PieCenterTextLabelStyle));
	}
}
