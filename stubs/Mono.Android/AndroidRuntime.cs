// Stand-in for the Android runtime / Java interop (plain, no rendering), for building and running the chart library's Android parts without a device: Android.Runtime's registration, handles and strings.
using System;
using Java.Interop;

namespace Android.Runtime {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute {
        public RegisterAttribute(string name) {
            Name = name;
        }

        /// <summary>
        /// This stub ignores signature and connector, unlike the real attribute, which keeps them
        /// in Signature and Connector properties.
        /// </summary>
        public RegisterAttribute(string name, string signature, string connector) : this(name) {
        }

        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>
    /// This stub has only these two members; the real enum also has TransferGlobalRef.
    /// </summary>
    public enum JniHandleOwnership {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public interface IJavaObject {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) {
        }
    }

    // Java calls reach managed code directly here, so a native callback is the delegate itself.
    public static class JNINativeWrapper {
        public static Delegate CreateDelegate(Delegate dlg) {
            return dlg;
        }
    }

    public static class JNIEnv {
        public static IntPtr NewString(string text) {
            return text == null ? IntPtr.Zero : JavaRecords.NewRef(new JavaRecord("java/lang/String", text));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer) {
            var text = (string)JavaRecords.Get(value)?.Value;
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(value);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle) {
            JavaRecords.DeleteRef(handle);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) {
            return value == null ? IntPtr.Zero : JavaRecords.NewRef(JavaRecords.Get(value.Handle));
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) {
            var array = JavaRecords.Get(array_ptr);
            if (array == null)
                return null;
            var elements = (JavaRecord[])array.Value;
            var result = Array.CreateInstance(element_type, elements.Length);
            var getObject = typeof(Java.Lang.Object).GetMethod(nameof(Java.Lang.Object.GetObject), new[] { typeof(IntPtr), typeof(JniHandleOwnership) }).MakeGenericMethod(element_type);
            for (int i = 0; i < elements.Length; i++)
                result.SetValue(getObject.Invoke(null, new object[] { JavaRecords.NewRef(elements[i]), JniHandleOwnership.TransferLocalRef }), i);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(array_ptr);
            return result;
        }
    }
}
