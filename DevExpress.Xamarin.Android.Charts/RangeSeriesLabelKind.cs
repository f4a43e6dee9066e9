using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// Java enum of the ways a range series labels its values; its constants come from the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeSeriesLabelKind", DoNotGenerateAcw=true)]
	public sealed class RangeSeriesLabelKind : global::Java.Lang.Enum {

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
		/// Internal because instances come only from the Java enum constants.
		/// </summary>
		internal RangeSeriesLabelKind (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/RangeSeriesLabelKind", typeof (RangeSeriesLabelKind));
	}
}
