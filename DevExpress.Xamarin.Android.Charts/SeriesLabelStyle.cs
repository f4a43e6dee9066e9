/*
 * Binding of com/devexpress/dxcharts/SeriesLabelStyle, a concrete class under
 * TextElementStyleBase. Besides the members that point the runtime at its own Java class, it has
 * only a constructor that wraps an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts {
	/// <summary>
	/// Style of a series label's text.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/SeriesLabelStyle", DoNotGenerateAcw=true)]
	public class SeriesLabelStyle : global::DevExpress.Xamarin.Android.Charts.TextElementStyleBase {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SeriesLabelStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table for this class, keyed by the Java name also given in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/SeriesLabelStyle", typeof (SeriesLabelStyle));
	}
}
