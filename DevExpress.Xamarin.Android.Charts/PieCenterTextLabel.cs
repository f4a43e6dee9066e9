/*
 * Binds the Java class com/devexpress/dxcharts/PieCenterTextLabel, a concrete PieCenterLabel with
 * four Java bean properties: AutoSizeText, ContentRatio, Style and TextPattern. Each getter or
 * setter calls the matching Java get/set method by name and JNI signature through this class's
 * _members table. Each accessor also has an n_ callback and a cached delegate that Java uses to
 * reach a managed override. Draw is overridden as a call to Java's draw, so the class works
 * without subclassing. Strings cross the boundary as Java local references created and deleted
 * around each call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.Xamarin.Android.Charts
{
	[Register ("com/devexpress/dxcharts/PieCenterTextLabel", DoNotGenerateAcw=true)]
	public class PieCenterTextLabel : global::DevExpress.Xamarin.Android.Charts.PieCenterLabel {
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
		/// Wraps an existing Java object; transfer decides who owns the passed JNI reference.
		/// </summary>
		protected PieCenterTextLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PieCenterTextLabel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java already bound this wrapper while constructing a managed
			// subclass.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Creates the Java object with an initial text pattern, using the same handle check and
		/// create pair as the parameterless constructor.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PieCenterTextLabel (string textPattern) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference owned here; finally deletes it whether creation
			// succeeds or throws. If Java stored the pattern, deleting this local reference does
			// not free it.
			IntPtr native_textPattern = JNIEnv.NewString (textPattern);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textPattern);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_textPattern);
			}
		}

		/// <summary>
		/// Delegate caches for the Java-to-managed callbacks, one per accessor plus draw; each is
		/// filled on first request by its Get...Handler method.
		/// </summary>
		static Delegate cb_getAutoSizeText;
		static Delegate cb_setAutoSizeText_Z;
		static Delegate cb_getContentRatio;
		static Delegate cb_setContentRatio_F;
		static Delegate cb_getStyle;
		static Delegate cb_setStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_;
		static Delegate cb_getTextPattern;
		static Delegate cb_setTextPattern_Ljava_lang_String_;
		/// <summary>
		/// Kept separately from PieCenterLabel's draw cache, so this class's handler binds to its
		/// own n_Draw.
		/// </summary>
		static Delegate cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_;
		static Delegate GetGetAutoSizeTextHandler ()
		{
			if (cb_getAutoSizeText == null)
				cb_getAutoSizeText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAutoSizeText);
			return cb_getAutoSizeText;
		}

		/// <summary>
		/// Called by Java when getAutoSizeText is invoked on a managed subclass; it reads the
		/// managed property, so an override of AutoSizeText takes effect.
		/// </summary>
		static bool n_GetAutoSizeText (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoSizeText;
		}

		static Delegate GetSetAutoSizeText_ZHandler ()
		{
			if (cb_setAutoSizeText_Z == null)
				cb_setAutoSizeText_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoSizeText_Z);
			return cb_setAutoSizeText_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to bool and is assigned through the managed
		/// setter.
		/// </summary>
		static void n_SetAutoSizeText_Z (IntPtr jnienv, IntPtr native__this, bool autoSizeText)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoSizeText = autoSizeText;
		}

		/// <summary>
		/// Getter and setter forward to Java's getAutoSizeText and setAutoSizeText, with the value
		/// crossing JNI as Z.
		/// </summary>
		public virtual unsafe bool AutoSizeText {
			[Register ("getAutoSizeText", "()Z", "GetGetAutoSizeTextHandler")]
			get {
				const string __id = "getAutoSizeText.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}

			[Register ("setAutoSizeText", "(Z)V", "GetSetAutoSizeText_ZHandler")]
			set {
				const string __id = "setAutoSizeText.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetContentRatioHandler ()
		{
			if (cb_getContentRatio == null)
				cb_getContentRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetContentRatio);
			return cb_getContentRatio;
		}

		/// <summary>
		/// Java's getContentRatio reaches the managed property here when a subclass overrides
		/// ContentRatio.
		/// </summary>
		static float n_GetContentRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentRatio;
		}

		static Delegate GetSetContentRatio_FHandler ()
		{
			if (cb_setContentRatio_F == null)
				cb_setContentRatio_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetContentRatio_F);
			return cb_setContentRatio_F;
		}

		static void n_SetContentRatio_F (IntPtr jnienv, IntPtr native__this, float contentRatio)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ContentRatio = contentRatio;
		}

		/// <summary>
		/// The float crosses JNI as F. No range check is done here, so the value reaches Java
		/// unchanged.
		/// </summary>
		public virtual unsafe float ContentRatio {
			[Register ("getContentRatio", "()F", "GetGetContentRatioHandler")]
			get {
				const string __id = "getContentRatio.()F";
				try {
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				} finally {
				}
			}

			[Register ("setContentRatio", "(F)V", "GetSetContentRatio_FHandler")]
			set {
				const string __id = "setContentRatio.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyle);
			return cb_getStyle;
		}

		/// <summary>
		/// Java-to-managed getStyle path for subclasses that override Style.
		/// </summary>
		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference that Java receives as the result; a
			// null Style becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}

		static Delegate GetSetStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_Handler ()
		{
			if (cb_setStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_ == null)
				cb_setStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_);
			return cb_setStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_;
		}

		static void n_SetStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle from Java yields a null style, which is assigned as is.
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabelStyle style = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabelStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			__this.Style = style;
		}

		/// <summary>
		/// Reads and writes the label's PieCenterTextLabelStyle on the Java object.
		/// </summary>
		public virtual unsafe global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabelStyle Style {
			[Register ("getStyle", "()Lcom/devexpress/dxcharts/PieCenterTextLabelStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lcom/devexpress/dxcharts/PieCenterTextLabelStyle;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper; a null
					// Java result gives null.
					return global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabelStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setStyle", "(Lcom/devexpress/dxcharts/PieCenterTextLabelStyle;)V", "GetSetStyle_Lcom_devexpress_dxcharts_PieCenterTextLabelStyle_Handler")]
			set {
				const string __id = "setStyle.(Lcom/devexpress/dxcharts/PieCenterTextLabelStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null clears the style on the Java side by passing a zero handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// In finally, so the wrapper stays reachable until the Java call ends even if
					// it throws.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetTextPatternHandler ()
		{
			if (cb_getTextPattern == null)
				cb_getTextPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextPattern);
			return cb_getTextPattern;
		}

		static IntPtr n_GetTextPattern (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a local Java string returned to the caller; a null TextPattern
			// becomes a zero handle, which Java sees as null.
			return JNIEnv.NewString (__this.TextPattern);
		}

		static Delegate GetSetTextPattern_Ljava_lang_String_Handler ()
		{
			if (cb_setTextPattern_Ljava_lang_String_ == null)
				cb_setTextPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextPattern_Ljava_lang_String_);
			return cb_setTextPattern_Ljava_lang_String_;
		}

		static void n_SetTextPattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textPattern)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the argument reference with the JNI caller; only a managed copy
			// of the text is kept.
			string textPattern = JNIEnv.GetString (native_textPattern, JniHandleOwnership.DoNotTransfer);
			__this.TextPattern = textPattern;
		}

		public virtual unsafe string TextPattern {
			[Register ("getTextPattern", "()Ljava/lang/String;", "GetGetTextPatternHandler")]
			get {
				const string __id = "getTextPattern.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the result and, under TransferLocalRef, releases the
					// local reference; a null Java string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setTextPattern", "(Ljava/lang/String;)V", "GetSetTextPattern_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTextPattern.(Ljava/lang/String;)V";
				// A local Java string is made for each set and deleted in finally, so repeated
				// sets or a throwing call leave no references behind.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_ == null)
				cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_);
			return cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_;
		}

		/// <summary>
		/// Same as the base class's n_Draw, but resolves the receiver as PieCenterTextLabel.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_bounds, IntPtr native_innerBounds, IntPtr native_series)
		{
			global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel __this = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieCenterTextLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect bounds = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_bounds, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect innerBounds = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_innerBounds, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.Xamarin.Android.Charts.PieSeries series = global::Java.Lang.Object.GetObject<global::DevExpress.Xamarin.Android.Charts.PieSeries> (native_series, JniHandleOwnership.DoNotTransfer);
			__this.Draw (canvas, bounds, innerBounds, series);
		}

		/// <summary>
		/// Unlike PieCenterLabel's abstract Draw, this can be called directly, because Java's
		/// PieCenterTextLabel supplies the drawing.
		/// </summary>
		[Register ("draw", "(Landroid/graphics/Canvas;Landroid/graphics/Rect;Landroid/graphics/Rect;Lcom/devexpress/dxcharts/PieSeries;)V", "GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_devexpress_dxcharts_PieSeries_Handler")]
		protected override unsafe void Draw (global::Android.Graphics.Canvas canvas, global::Android.Graphics.Rect bounds, global::Android.Graphics.Rect innerBounds, global::DevExpress.Xamarin.Android.Charts.PieSeries series)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;Landroid/graphics/Rect;Landroid/graphics/Rect;Lcom/devexpress/dxcharts/PieSeries;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : canvas.Handle);
			__args [1] = new JniArgumentValue ((bounds == null) ? IntPtr.Zero : bounds.Handle);
			__args [2] = new JniArgumentValue ((innerBounds == null) ? IntPtr.Zero : innerBounds.Handle);
			__args [3] = new JniArgumentValue ((series == null) ? IntPtr.Zero : series.Handle);
			// An instance of exactly this type is called virtually; a managed subclass is called
			// nonvirtually, so base.Draw from an override reaches Java's draw rather than looping
			// back through n_Draw.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps each argument wrapper alive until Java has finished with its handle.
			GC.KeepAlive (canvas);
			GC.KeepAlive (bounds);
			GC.KeepAlive (innerBounds);
			GC.KeepAlive (series);
		}

		/// <summary>
		/// Per-class lookup table tying the Java class name to PieCenterTextLabel; every accessor
		/// and Draw use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/dxcharts/PieCenterTextLabel", typeof (PieCenterTextLabel));
	}
}
