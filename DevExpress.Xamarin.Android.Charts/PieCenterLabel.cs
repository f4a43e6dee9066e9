/*
 * Exposes the Java chart class com/devexpress/dxcharts/PieCenterLabel to managed code in both
 * directions. Calls from C# go out through the static _members table, which finds Java methods by
 * name plus JNI signature. Calls from Java into a managed subclass come back through the static n_
 * callbacks, whose delegates each Register attribute names by handler method.
 * PieCenterLabelInvoker is a concrete type that can wrap a Java instance of this abstract class,
 * and it forwards Draw to Java.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts
{
	[Register ("com/devexpress/dxcharts/PieCenterLabel", DoNotGenerateAcw=true)]
	public abstract class PieCenterLabel : global::DevExpress.Xamarin.Android.Charts.StyledElement {
		internal static IntPtr class_ref {
			get {
				// Raw JNI class handle held by the static _members table, for callers that need
				// the Java class itself rather than an instance.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime uses ThresholdClass and ThresholdType to tell whether an instance's actual
		/// type is this binding or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected PieCenterLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PieCenterLabel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java constructs a managed subclass, the handle is already set before this body
			// runs, so creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance receives GetType() so a managed subclass gets a Java object of
			// its own Java type. SetHandle then takes over the new local reference
			// (TransferLocalRef) before FinishCreateInstance completes the ()V constructor step.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached Java-to-managed draw delegate, built on first request and reused afterwards.
		/// </summary>
		static Delegate cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_;
		/// <summary>
		/// Named in Draw's Register attribute; the runtime asks for it when binding Java's draw to
		/// a managed override, and the null check keeps it to one delegate.
		/// </summary>
		static Delegate GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_ == null)
				cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_);
			return cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_;
		}

		/// <summary>
		/// Runs when Java calls draw on an object backed by a managed subclass. It resolves the
		/// receiver and each argument to managed wrappers without taking ownership of the JNI
		/// references (DoNotTransfer), then dispatches to the Draw override.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_bounds, IntPtr native_innerBounds, IntPtr native_series)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect bounds = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_bounds, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect innerBounds = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_innerBounds, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.PieSeries series = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieSeries> (native_series, JniHandleOwnership.DoNotTransfer);
			__this.Draw (canvas, bounds, innerBounds, series);
		}

		static Delegate cb_invalidate;
		static Delegate GetInvalidateHandler ()
		{
			if (cb_invalidate == null)
				cb_invalidate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Invalidate);
			return cb_invalidate;
		}

		/// <summary>
		/// Java-to-managed path for invalidate, resolved the same way as n_Draw, so a managed
		/// Invalidate override runs.
		/// </summary>
		static void n_Invalidate (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Invalidate ();
		}

		/// <summary>
		/// Subclasses must supply the drawing; each call receives a Canvas, two Rect values and a
		/// PieSeries from Java.
		/// </summary>
		[Register ("draw", "(Landroid/graphics/Canvas;Landroid/graphics/Rect;Landroid/graphics/Rect;Lcom/devexpress/dxcharts/PieSeries;)V", "GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_Handler")]
		protected abstract void Draw (global::Android.Graphics.Canvas canvas, global::Android.Graphics.Rect bounds, global::Android.Graphics.Rect innerBounds, global::DevExpress.Xamarin.Android.Charts.PieSeries series);

		[Register ("invalidate", "()V", "GetInvalidateHandler")]
		protected virtual unsafe void Invalidate ()
		{
			// For an instance of exactly this type the Java method is called virtually. For a
			// managed subclass it is called nonvirtually, so base.Invalidate() from an override
			// reaches Java instead of looping back through n_Invalidate.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("invalidate.()V", this, null);
		}

		/// <summary>
		/// Per-class table tying the Java class name to this managed type; every member above
		/// resolves its JNI class and method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/PieCenterLabel", typeof (PieCenterLabel));
	}

	[Register ("com/devexpress/dxcharts/PieCenterLabel", DoNotGenerateAcw=true)]
	internal class PieCenterLabelInvoker : PieCenterLabel {
		public PieCenterLabelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Uses its own _members table keyed to the invoker type, so ThresholdType reports
		/// PieCenterLabelInvoker.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("draw", "(Landroid/graphics/Canvas;Landroid/graphics/Rect;Landroid/graphics/Rect;Lcom/devexpress/dxcharts/PieSeries;)V", "GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_Handler")]
		protected override unsafe void Draw (global::Android.Graphics.Canvas canvas, global::Android.Graphics.Rect bounds, global::Android.Graphics.Rect innerBounds, global::DevExpress.Xamarin.Android.Charts.PieSeries series)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;Landroid/graphics/Rect;Landroid/graphics/Rect;Lcom/devexpress/dxcharts/PieSeries;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null argument is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : canvas.Handle);
			__args [1] = new JniArgumentValue ((bounds == null) ? IntPtr.Zero : bounds.Handle);
			__args [2] = new JniArgumentValue ((innerBounds == null) ? IntPtr.Zero : innerBounds.Handle);
			__args [3] = new JniArgumentValue ((series == null) ? IntPtr.Zero : series.Handle);
			// Java owns the real draw implementation, so the abstract call always dispatches
			// virtually on the Java object.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// KeepAlive holds each wrapper until the call has returned, so a finalizer cannot
			// release a handle Java is still using.
			global::System.GC.KeepAlive (canvas);
			global::System.GC.KeepAlive (bounds);
			global::System.GC.KeepAlive (innerBounds);
			global::System.GC.KeepAlive (series);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/PieCenterLabel", typeof (PieCenterLabelInvoker));
	}
}
