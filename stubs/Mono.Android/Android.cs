// Stand-in for the Android runtime / Java interop (plain, no rendering), for building and running the chart library's Android parts without a device: the Android.* types they name.
using System;
using Android.Runtime;

namespace Android.Graphics {
    public class Rect : Java.Lang.Object {
        protected Rect(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }

    public class Canvas : Java.Lang.Object {
        protected Canvas(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }
}

namespace Android.Content {
    public abstract class Context : Java.Lang.Object {
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }
}

// Namespaces that the Android bindings' files import without using anything in them; a namespace
// exists in an assembly only through a type, so each holds an empty internal one.
namespace Android.App { static class Namespace { } }
namespace Android.OS { static class Namespace { } }
namespace Android.Views { static class Namespace { } }
namespace Android.Widget { static class Namespace { } }
