// Stand-in for the Android runtime / Java interop (plain, no rendering), for building and running the chart library's Android parts without a device: Java.Lang and Java.Util peers over the plain records.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
    public class Object : IJavaObject, IJavaPeerable {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object(IntPtr handle, JniHandleOwnership transfer) {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        // The peer keeps a handle of its own to the Java object and becomes that object's peer.
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) {
            var record = JavaRecords.Get(value);
            Handle = JavaRecords.NewRef(record);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JavaRecords.DeleteRef(value);
            if (record != null)
                JavaRecords.SetPeer(record, this);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject {
            return GetObject<T>(handle, transfer);
        }

        // The Java object's existing peer, or a new one of T (of its invoker when T is abstract).
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject {
            var record = JavaRecords.Get(handle);
            if (record == null)
                return null;
            if (JavaRecords.GetPeer(record) is T peer) {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    JavaRecords.DeleteRef(handle);
                return peer;
            }
            var type = typeof(T).IsAbstract ? typeof(T).Assembly.GetType(typeof(T).FullName + "Invoker", true) : typeof(T);
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        // Java's toString: the text of a string, number or enum constant, else the class name.
        public override string ToString() {
            return JavaRecords.Get(Handle)?.ToString() ?? base.ToString();
        }
    }

    public abstract class Enum : Object {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }

    public sealed class Integer : Object {
        public Integer(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            SetHandle(JavaRecords.NewRef(new JavaRecord("java/lang/Integer", value)), JniHandleOwnership.TransferLocalRef);
        }

        internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }

    public sealed class Float : Object {
        public Float(float value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            SetHandle(JavaRecords.NewRef(new JavaRecord("java/lang/Float", value)), JniHandleOwnership.TransferLocalRef);
        }

        internal Float(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }
}

namespace Java.Util {
    public class Date : Java.Lang.Object {
        protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
    }
}
