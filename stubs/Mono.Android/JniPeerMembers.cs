// Stand-in for the Android runtime / Java interop (plain, no rendering), for building and running the chart library's Android parts without a device: Java member calls read and write the plain records.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Java.Interop {
    public interface IJavaPeerable {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference {
        public JniObjectReference(IntPtr handle) {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    // One argument of a Java call; the called member's signature tells which field holds it.
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue {
        /// <summary>
        /// Only boolean, float, double and reference slots exist here, whereas the struct in
        /// Java.Interop also has fields and constructors for byte, char, short, int and long.
        /// </summary>
        [FieldOffset(0)] internal readonly bool z;
        [FieldOffset(0)] internal readonly float f;
        [FieldOffset(0)] internal readonly double d;
        [FieldOffset(0)] internal readonly IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed class JniType {
        internal JniType(IntPtr classHandle) {
            PeerReference = new JniObjectReference(classHandle);
        }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers {
        JniType peerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType) {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => peerType ?? (peerType = new JniType(JavaRecords.ClassRef(JniPeerTypeName)));
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        JavaRecord[] Constants => JavaRecords.Constants(JniPeerTypeName, ManagedPeerType);

        // "name.(params)return" into the name and the kinds of its parameters (L for any reference).
        static string Parse(string encodedMember, out List<char> parameters) {
            int dot = encodedMember.IndexOf('.');
            parameters = new List<char>();
            for (int i = dot + 2; encodedMember[i] != ')'; i++) {
                char kind = encodedMember[i];
                while (encodedMember[i] == '[')
                    i++;
                if (encodedMember[i] == 'L')
                    i = encodedMember.IndexOf(';', i);
                parameters.Add(kind == '[' ? 'L' : kind);
            }
            return encodedMember.Substring(0, dot);
        }

        static object Read(char kind, JniArgumentValue value) {
            switch (kind) {
                case 'Z': return value.z;
                case 'F': return value.f;
                case 'D': return value.d;
                case 'L': return JavaRecords.Get(value.l);
                default: throw new NotSupportedException("Java parameter type " + kind + ".");
            }
        }

        public sealed unsafe class JniInstanceMethods {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members) {
                this.members = members;
            }

            // Java constructors are not run: a new object starts as an empty record of the class.
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) {
                if (constructorSignature != "()V")
                    throw new NotSupportedException("The stand-in creates Java objects only through ()V, not " + members.JniPeerTypeName + constructorSignature + ".");
                return new JniObjectReference(JavaRecords.NewRef(new JavaRecord(members.JniPeerTypeName)));
            }

            /// <summary>
            /// The body is empty. Java.Interop invokes the named Java constructor on the allocated
            /// object at this step, but here the signature and arguments are ignored.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) {
            }

            /// <summary>
            /// Java.Interop calls the Java method through JNI. Here it must be a parameterless
            /// getter, and a missing or non-bool stored value gives false instead of an error.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {
                return Get(encodedMember, self) is bool value && value;
            }

            public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {
                return Get(encodedMember, self) is float value ? value : 0;
            }

            public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {
                return Get(encodedMember, self) is double value ? value : 0;
            }

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {
                return new JniObjectReference(JavaRecords.NewRef((JavaRecord)Get(encodedMember, self)));
            }

            // A setter keeps its value; any other void method (invalidate, draw) has nothing to do here.
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {
                var name = Parse(encodedMember, out var kinds);
                if (name.StartsWith("set") && kinds.Count == 1)
                    JavaRecords.Get(self.PeerReference.Handle).Fields[name.Substring(3)] = Read(kinds[0], parameters[0]);
            }

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) {
                InvokeVirtualVoidMethod(encodedMember, self, parameters);
            }

            // A getter (getX or isX) answers what setX stored, or Java's default when nothing was set.
            static object Get(string encodedMember, IJavaPeerable self) {
                var name = Parse(encodedMember, out var kinds);
                int prefix = name.StartsWith("get") ? 3 : name.StartsWith("is") ? 2 : 0;
                if (prefix == 0 || kinds.Count != 0)
                    throw new NotSupportedException("The stand-in has no Java method " + encodedMember + ".");
                JavaRecords.Get(self.PeerReference.Handle).Fields.TryGetValue(name.Substring(prefix), out var value);
                return value;
            }
        }

        public sealed unsafe class JniStaticMethods {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members) {
                this.members = members;
            }

            // An enum-like class's values() and valueOf(String), answered from its constants.
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) {
                // Any other static method throws here, while Java.Interop calls whatever static
                // method the signature names.
                switch (Parse(encodedMember, out _)) {
                    case "values":
                        return new JniObjectReference(JavaRecords.NewRef(new JavaRecord("[L" + members.JniPeerTypeName + ";", members.Constants)));
                    case "valueOf":
                        var name = JavaRecords.Get(parameters[0].l)?.Value;
                        var constant = members.Constants.FirstOrDefault(c => Equals(c.Value, name));
                        if (constant == null)
                            throw new ArgumentException("No enum constant " + members.JniPeerTypeName.Replace('/', '.') + "." + name);
                        return new JniObjectReference(JavaRecords.NewRef(constant));
                    default:
                        throw new NotSupportedException("The stand-in has no Java method " + encodedMember + ".");
                }
            }
        }

        public sealed class JniStaticFields {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members) {
                this.members = members;
            }

            /// <summary>
            /// Java.Interop reads the field through JNI. Here only names matching a constant's
            /// Value are found, and any other name throws MissingFieldException.
            /// </summary>
            public JniObjectReference GetObjectValue(string encodedField) {
                var name = encodedField.Substring(0, encodedField.IndexOf('.'));
                var constant = members.Constants.FirstOrDefault(c => Equals(c.Value, name));
                if (constant == null)
                    throw new MissingFieldException(members.JniPeerTypeName, name);
                return new JniObjectReference(JavaRecords.NewRef(constant));
            }
        }
    }
}
