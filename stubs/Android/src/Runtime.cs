// Stand-in for the Xamarin.Android host (Mono.Android): the JNI bridge. There is no Java VM here and
// nothing renders; handles are managed ids of Java.Lang.Object peers, and calls "into Java" do nothing
// unless a Java library's stand-in provides the class (see JavaVM).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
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

        /// <summary>
        /// No Java object is made: every overload returns a null handle, where Xamarin.Android
        /// allocates a Java instance and returns its reference.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] args) => IntPtr.Zero;
        public static unsafe IntPtr StartCreateInstance(string jniClassName, string signature, JValue* args) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] args) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, string signature, JValue* args) { }
        public static void DeleteLocalRef(IntPtr handle) { }
        public static void DeleteGlobalRef(IntPtr handle) { }
        /// <summary>
        /// Hands back the same handle rather than a new global reference, and DeleteLocalRef and
        /// DeleteGlobalRef above free nothing.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
        public static IntPtr GetObjectClass(IntPtr handle) => IntPtr.Zero;
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => IntPtr.Zero;
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method) { }
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) { }
        /// <summary>
        /// Answers true for any handle and class, where JNI checks the object's Java class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => true;
        /// <summary>
        /// Gives the .NET type name of the registered value, not the Java class name that
        /// Xamarin.Android reports.
        /// </summary>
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
        /// <summary>
        /// Returns the delegate unwrapped, so exceptions are not caught and passed to Java as
        /// Xamarin.Android's wrapper does.
        /// </summary>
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
        /// <summary>
        /// A plain managed cast: an instance whose .NET type does not implement TResult gives null,
        /// where Xamarin.Android makes a peer of TResult over the Java object and throws
        /// InvalidCastException when the Java object is not of that type.
        /// </summary>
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
        internal long Value => value;
    }

    public sealed class JniType
    {
        /// <summary>
        /// Always a null reference here, where Xamarin.Android refers to the Java class object.
        /// </summary>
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
            public void FinishCreateInstance(string signature, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Create(signature, self, args);
            public void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Call(id, self, args);
            public void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Call(id, self, args);
            public void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Call(id, self, args);
            public JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Reference(JavaVM.Call(id, self, args));
            public JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Reference(JavaVM.Call(id, self, args));
            public int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Call(id, self, args) as int? ?? 0;
            public int InvokeAbstractInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Call(id, self, args) as int? ?? 0;
            public bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Call(id, self, args) as bool? ?? false;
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

    /// <summary>
    /// The Java side of the bridge. A Java library's stand-in is an assembly named after the library's
    /// Java package plus ".jar", its classes marked with their Java names in [Register]. A peer's Java object is
    /// made from the first such class up the peer's managed types (its own Java class, then its Java
    /// base classes) when the peer is created or first called; a call runs the Java object's method
    /// of that name and parameter count, its arguments read by the JNI signature. Where no stand-in
    /// holds the class, a call does nothing, as before.
    /// </summary>
    public static class JavaVM
    {
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();
        static readonly ConditionalWeakTable<IJavaPeerable, object> objects = new ConditionalWeakTable<IJavaPeerable, object>();

        internal static unsafe void Create(string signature, IJavaPeerable self, JniArgumentValue* args)
        {
            var type = JavaClass(self);
            if (type == null) return;
            var arguments = Arguments(signature, args);
            objects.Remove(self);
            objects.Add(self, Activator.CreateInstance(type, arguments));
        }

        internal static unsafe object Call(string id, IJavaPeerable self, JniArgumentValue* args)
        {
            var type = JavaClass(self);
            if (type == null) return null;
            var javaObject = objects.GetValue(self, peer => Activator.CreateInstance(type));
            var name = id.Substring(0, id.IndexOf('.'));
            var arguments = Arguments(id.Substring(id.IndexOf('(')), args);
            var method = type.GetMethods().First(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == arguments.Length);
            try { return method.Invoke(javaObject, arguments); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Java calling a method of a managed peer (a listener): the member bound to that Java method name runs.</summary>
        public static object CallPeer(object peer, string javaName, params object[] args)
        {
            var method = new[] { peer.GetType() }.Concat(peer.GetType().GetInterfaces()).SelectMany(t => t.GetMethods())
                .First(m => m.GetCustomAttribute<Android.Runtime.RegisterAttribute>()?.Name == javaName && m.GetParameters().Length == args.Length);
            var parameters = method.GetParameters();
            // A Java object that has no managed peer of the parameter's type goes over as null.
            var values = args.Select((a, i) => a == null || parameters[i].ParameterType.IsInstanceOfType(a) ? a : null).ToArray();
            return method.Invoke(peer, values);
        }

        internal static JniObjectReference Reference(object value) => new JniObjectReference(
            value == null ? IntPtr.Zero : value is Android.Runtime.IJavaObject peer ? peer.Handle : Android.Runtime.JNIEnv.NewHandle(value));

        static Type JavaClass(IJavaPeerable self)
        {
            for (var type = self.GetType(); type != null; type = type.BaseType)
            {
                var name = type.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false)?.Name;
                if (name == null) continue;
                lock (classes)
                {
                    if (!classes.TryGetValue(name, out var found))
                    {
                        found = Library(name)?.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false)?.Name == name);
                        classes[name] = found;
                    }
                    if (found != null) return found;
                }
            }
            return null;
        }

        static Assembly Library(string className)
        {
            var package = className.Contains("/") ? className.Substring(0, className.LastIndexOf('/')).Replace('/', '.') : className;
            try { return Assembly.Load(new AssemblyName(package + ".jar")); }
            catch (System.IO.IOException) { return null; }
        }

        static unsafe object[] Arguments(string signature, JniArgumentValue* args)
        {
            var values = new List<object>();
            for (var i = 1; signature[i] != ')'; i++)
            {
                var start = i;
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                var value = args[values.Count].Value;
                switch (signature[start])
                {
                    case 'Z': values.Add(value != 0); break;
                    case 'J': values.Add(value); break;
                    case 'L':
                    case '[': values.Add(Android.Runtime.JNIEnv.Lookup(new IntPtr(value))); break;
                    default: values.Add((int)value); break;
                }
            }
            return values.ToArray();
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
