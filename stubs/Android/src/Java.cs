// Stand-in for the Xamarin.Android host (Mono.Android): the Java base types. No Java VM, no rendering;
// a Java.Lang.Object is a plain managed object with a registry handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        IntPtr handle;

        public Object()
        {
            handle = JNIEnv.NewHandle(this);
        }

        /// <summary>
        /// The transfer argument is ignored, and a zero handle gets a fresh registry handle; in
        /// Xamarin.Android the transfer decides whether the incoming JNI reference is released,
        /// copied or kept.
        /// </summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle == IntPtr.Zero ? JNIEnv.NewHandle(this) : handle;
        }

        internal object Wrapped { get; set; }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value == IntPtr.Zero ? JNIEnv.NewHandle(this) : value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => JNIEnv.Lookup(handle) as T;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => JNIEnv.Lookup(handle) as T;

        /// <summary>The handle no longer finds this object; the object itself stays usable.</summary>
        public void UnregisterFromRuntime() => JNIEnv.Remove(handle);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This is empty in this stub, so disposing keeps the handle and its registration;
        /// Xamarin.Android's Java.Lang.Object releases the JNI reference on dispose, and its Handle
        /// becomes zero.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// This gives the wrapped value's text or the .NET type name, unlike Xamarin.Android, which
        /// calls the Java object's toString().
        /// </summary>
        public override string ToString() => Wrapped != null ? Wrapped.ToString() : base.ToString();

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        /// <summary>
        /// These wrap the value in a plain Object, unlike Xamarin.Android, whose conversions give a
        /// Java.Lang.Integer, Long, Boolean or Double.
        /// </summary>
        public static implicit operator Object(int value) => new Object { Wrapped = value };
        public static implicit operator Object(long value) => new Object { Wrapped = value };
        public static implicit operator Object(bool value) => new Object { Wrapped = value };
        public static implicit operator Object(double value) => new Object { Wrapped = value };
        public static implicit operator Object(Object[] value) => value == null ? null : new Object { Wrapped = value };
        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int(Object value) => (int)value.Wrapped;
        public static explicit operator bool(Object value) => (bool)value.Wrapped;
    }

    public interface ICharSequence : IJavaObject, System.Collections.Generic.IEnumerable<char>
    {
        int Length();
        char CharAt(int index);
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value) { this.value = value ?? string.Empty; Wrapped = this.value; }

        public int Length() => value.Length;

        public char CharAt(int index) => value[index];

        public override string ToString() => value;

        public System.Collections.Generic.IEnumerator<char> GetEnumerator() => value.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => value.GetEnumerator();
    }

    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        IntPtr handle;

        public Throwable() { handle = JNIEnv.NewHandle(this); }
        public Throwable(string message) : base(message) { handle = JNIEnv.NewHandle(this); }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) { this.handle = handle == IntPtr.Zero ? JNIEnv.NewHandle(this) : handle; }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { handle = value == IntPtr.Zero ? JNIEnv.NewHandle(this) : value; }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class ClassCastException : RuntimeException
    {
        public ClassCastException() { }
        public ClassCastException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject
    {
    }
}

namespace Java.Net
{
    public class InetAddress : Java.Lang.Object
    {
        public InetAddress(string hostAddress) { HostAddress = hostAddress; }
        public InetAddress(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual string HostAddress { get; }
    }
}

namespace Android.Runtime
{
    public static class JavaObjectExtensions
    {
        public static T[] ToArray<T>(this Java.Lang.Object value) where T : class
        {
            if (value?.Wrapped is System.Array a)
            {
                var result = new T[a.Length];
                for (int i = 0; i < a.Length; i++) result[i] = a.GetValue(i) as T;
                return result;
            }
            return null;
        }
    }
}
