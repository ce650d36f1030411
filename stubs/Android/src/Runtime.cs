// Stand-in for the Xamarin.Android host (Mono.Android): the JNI bridge. There is no Java VM here and
// nothing renders; handles are managed ids of Java.Lang.Object peers, and calls "into Java" do nothing.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    /// <summary>Peer registry: a handle is the id of a managed peer (or of a boxed value).</summary>
    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object>();
        static long next = 1;

        internal static IntPtr NewHandle(object value)
        {
            lock (values)
            {
                var h = new IntPtr(next++);
                values[h] = value;
                return h;
            }
        }

        internal static void Remove(IntPtr handle)
        {
            lock (values) { values.Remove(handle); }
        }

        internal static object Lookup(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (values) { return values.TryGetValue(handle, out var v) ? v : null; }
        }

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] args) => IntPtr.Zero;
        public static unsafe IntPtr StartCreateInstance(string jniClassName, string signature, JValue* args) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] args) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, string signature, JValue* args) { }
        public static void DeleteLocalRef(IntPtr handle) { }
        public static void DeleteGlobalRef(IntPtr handle) { }
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
        public static IntPtr GetObjectClass(IntPtr handle) => IntPtr.Zero;
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => IntPtr.Zero;
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method) { }
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) { }
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => true;
        public static string GetClassNameFromInstance(IntPtr handle) => Lookup(handle)?.GetType().FullName;
        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewHandle(text);
        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => Lookup(handle) as string;
        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : NewHandle(array.Clone());
        public static IntPtr NewArray(byte[] array) => array == null ? IntPtr.Zero : NewHandle(array.Clone());
        public static object GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType) => (Lookup(handle) as Array)?.Clone();

        public static void CopyArray(byte[] source, IntPtr destination)
        {
            if (Lookup(destination) is byte[] d && source != null) Array.Copy(source, d, Math.Min(source.Length, d.Length));
        }

        public static void CopyArray(IntPtr source, byte[] destination)
        {
            if (Lookup(source) is byte[] s && destination != null) Array.Copy(s, destination, Math.Min(s.Length, destination.Length));
        }
    }

    public struct JValue
    {
        readonly long value;
        public JValue(int value) { this.value = value; }
        public JValue(long value) { this.value = value; }
        public JValue(bool value) { this.value = value ? 1 : 0; }
        public JValue(IntPtr value) { this.value = value.ToInt64(); }
        public JValue(IJavaObject value) { this.value = value == null ? 0 : value.Handle.ToInt64(); }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public sealed class JavaArray<T> : Java.Lang.Object
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup(handle) as T[];
        public static IntPtr ToLocalJniHandle(IList<T> value) => value == null ? IntPtr.Zero : JNIEnv.NewHandle(new List<T>(value).ToArray());
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        readonly long value;
        public JniArgumentValue(int value) { this.value = value; }
        public JniArgumentValue(long value) { this.value = value; }
        public JniArgumentValue(bool value) { this.value = value ? 1 : 0; }
        public JniArgumentValue(IntPtr value) { this.value = value.ToInt64(); }
    }

    public sealed class JniType
    {
        public JniObjectReference PeerReference { get; } = new JniObjectReference(IntPtr.Zero);
    }

    /// <summary>Calls from managed code into the (absent) Java side: they do nothing and return null references.</summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; } = new JniType();
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
        public JniStaticMethods StaticMethods { get; } = new JniStaticMethods();
        public JniInstanceFields InstanceFields { get; } = new JniInstanceFields();

        public unsafe sealed class JniInstanceMethods
        {
            public JniObjectReference StartCreateInstance(string signature, Type declaringType, JniArgumentValue* args) => default;
            public void FinishCreateInstance(string signature, IJavaPeerable self, JniArgumentValue* args) { }
            public void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) { }
            public void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) { }
            public void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) { }
            public JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => default;
            public JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => default;
            public int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => 0;
            public int InvokeAbstractInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => 0;
            public bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => false;
        }

        public unsafe sealed class JniStaticMethods
        {
            public int InvokeInt32Method(string id, JniArgumentValue* args) => 0;
            public void InvokeVoidMethod(string id, JniArgumentValue* args) { }
            public JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) => default;
        }

        public sealed class JniInstanceFields
        {
            public JniObjectReference GetObjectValue(string id, IJavaPeerable self) => default;
            public void SetValue(string id, IJavaPeerable self, JniObjectReference value) { }
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
