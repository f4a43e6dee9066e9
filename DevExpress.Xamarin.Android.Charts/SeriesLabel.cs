/*
 * Abstract binding of com/devexpress/dxcharts/SeriesLabel under StyledElement and the base of
 * BarSeriesLabelBase. It carries only the peer members that tie it to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// Base of the series labels.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/SeriesLabel", DoNotGenerateAcw=true)]
	public abstract class SeriesLabel : global::DevExpress.Xamarin.Android.Charts.StyledElement {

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
		/// Subclasses call this to wrap an existing Java label; transfer states what happens to the
		/// given JNI reference.
		/// </summary>
		protected SeriesLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/SeriesLabel", typeof (SeriesLabel));
	}
}
