// Stand-in for the Android runtime / Java interop (plain, no rendering), for building and running the chart library's Android parts without a device: the Java side as plain records and a handle table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Java.Interop {
    // A Java object: its class, the values its setters stored, and for strings, boxed numbers and
    // enum constants the value it stands for (an array holds its elements).
    sealed class JavaRecord {
        public readonly string ClassName;
        public readonly object Value;
        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();

        public JavaRecord(string className, object value = null) {
            ClassName = className;
            Value = value;
        }

        public override string ToString() {
            return Value != null ? Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture) : ClassName.Replace('/', '.');
        }
    }

    // The handle table (every handle, local or global, names one record), the managed peer of each
    // record, and the constants of enum-like classes.
    static class JavaRecords {
        static readonly Dictionary<IntPtr, JavaRecord> handles = new Dictionary<IntPtr, JavaRecord>();
        static readonly Dictionary<JavaRecord, Java.Lang.Object> peers = new Dictionary<JavaRecord, Java.Lang.Object>();
        static readonly Dictionary<string, JavaRecord> classes = new Dictionary<string, JavaRecord>();
        static readonly Dictionary<string, JavaRecord[]> constants = new Dictionary<string, JavaRecord[]>();
        static long lastHandle;

        public static IntPtr NewRef(JavaRecord record) {
            if (record == null)
                return IntPtr.Zero;
            var handle = new IntPtr(++lastHandle);
            handles.Add(handle, record);
            return handle;
        }

        public static JavaRecord Get(IntPtr handle) {
            if (handle == IntPtr.Zero)
                return null;
            if (!handles.TryGetValue(handle, out var record))
                throw new InvalidOperationException("Invalid JNI handle " + handle + ".");
            return record;
        }

        public static void DeleteRef(IntPtr handle) {
            handles.Remove(handle);
        }

        public static IntPtr ClassRef(string className) {
            if (!classes.TryGetValue(className, out var record))
                classes.Add(className, record = new JavaRecord("java/lang/Class", className.Replace('/', '.')));
            return NewRef(record);
        }

        public static void SetPeer(JavaRecord record, Java.Lang.Object peer) {
            peers[record] = peer;
        }

        public static Java.Lang.Object GetPeer(JavaRecord record) {
            return peers.TryGetValue(record, out var peer) ? peer : null;
        }

        // One record per constant: the public static properties of the binding that are registered
        // under a Java field name and have the binding's own type, in their declared order.
        public static JavaRecord[] Constants(string className, Type bindingType) {
            if (!constants.TryGetValue(className, out var list)) {
                list = bindingType.GetProperties(BindingFlags.Public | BindingFlags.Static)
                    .Where(p => p.PropertyType == bindingType)
                    .Select(p => p.GetCustomAttribute<Android.Runtime.RegisterAttribute>())
                    .Where(a => a != null)
                    .Select(a => new JavaRecord(className, a.Name))
                    .ToArray();
                constants.Add(className, list);
            }
            return list;
        }
    }
}
