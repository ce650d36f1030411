/*
 * Wraps the Java class com/github/druk/dnssd/TXTRecord so managed code can create, read and edit
 * it, and so a managed subclass can override its methods. Every call runs through the static
 * _members table, which finds each Java method or field from a "name.signature" string.
 * Managed-to-Java calls turn arguments into JNI local references, invoke the method virtually,
 * convert the result and free the references in a finally block. Java-to-managed calls come in
 * through the static n_ callbacks, whose delegates are built once and cached in the cb_ fields;
 * each finds the managed peer, converts arguments and calls the matching virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Druk.Dnssd
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']"
    [global::Android.Runtime.Register("com/github/druk/dnssd/TXTRecord", DoNotGenerateAcw=true)]
    public class TXTRecord : global::Java.Lang.Object {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/field[@name='kAttrSep']"
        [Register ("kAttrSep")]
        protected const sbyte KAttrSep = 61;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/field[@name='fBytes']"
        [Register ("fBytes")]
        protected global::System.Collections.Generic.IList<byte> FBytes {
            // Reads the Java object's fBytes field on every access; nothing is cached on the
            // managed side.
            get {
                // Field key: the field name, a dot, then its JNI type, here a byte array.
                const string __id = "fBytes.[B";
            		var __v = _members.InstanceFields.GetObjectValue (__id, this);
            		// The list wraps the array handle read from the field, and TransferLocalRef
            		// hands that local reference over to the wrapper.
            		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            	}
            set {
                const string __id = "fBytes.[B";
            		// The setter makes a local Java array from the list, stores it in the field,
            		// then deletes the local reference; the field holds its own reference to the
            		// array.
            		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
            		try {
            			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            		} finally {
            			// Runs in finally so the local reference is freed even when SetValue
            			// throws.
            			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            		}
            }
        }

        /// <summary>
        /// Handle of the Java class object for TXTRecord, taken from _members; it hides the base
        /// class_ref.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this type's member table, so lookups it makes for this
        /// object resolve against the TXTRecord class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so the Java class and the
        /// managed type reported to the base class always match.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// reference or leaves it with the caller.
        /// </summary>
        protected TXTRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/constructor[@name='TXTRecord' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe TXTRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this wrapper, so no second
            // Java instance is created.
            if (Handle != IntPtr.Zero)
                return;
            const string __id = "()V";
            // Creation is split in two with SetHandle between: the Java object is bound to this
            // wrapper, taking over its local reference, before FinishCreateInstance completes
            // construction.
            JniObjectReference native__this = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (native__this.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/constructor[@name='TXTRecord' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe TXTRecord (byte[]? initBytes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same nonzero-handle check as the parameterless constructor.
            if (Handle != IntPtr.Zero)
                return;
            // initBytes becomes a Java byte array local reference for the single constructor
            // argument.
            IntPtr native_initBytes = global::Android.Runtime.JNIEnv.NewArray (initBytes);
            try {
                // One argument slot on the stack carries the array reference for the ([B)V
                // constructor.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_initBytes);
                const string __id = "([B)V";
                JniObjectReference native__this = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (native__this.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Changes the Java constructor made to its array are copied back into initBytes,
                // and the local reference is freed; a null initBytes skips both steps.
                if (initBytes != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_initBytes, initBytes);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_initBytes);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of contains; built on the first request by the
        /// handler method below, then reused.
        /// </summary>
        static Delegate? cb_contains_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of Contains; the runtime asks it for the callback when a
        /// managed subclass overrides Contains.
        /// </summary>
        static Delegate GetContains_Ljava_lang_String_Handler ()
        {
            if (cb_contains_Ljava_lang_String_ == null)
                cb_contains_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Contains_Ljava_lang_String_);
            return cb_contains_Ljava_lang_String_;
        }

        static bool n_Contains_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            // Finds the existing managed peer with DoNotTransfer, so the Java caller keeps
            // ownership of its reference.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            // Calls the virtual method, so a managed override runs rather than the Java call in
            // Contains below.
            bool __ret = __this.Contains (key);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("contains", "(Ljava/lang/String;)Z", "GetContains_Ljava_lang_String_Handler")]
        public virtual unsafe bool Contains (string? key)
        {
            // The key becomes a Java string local reference that the finally block frees even if
            // the Java call throws.
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_key);
                // Invoked virtually, so an override runs; the lookup key pairs the Java method
                // name with its JNI signature.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("contains.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
            }
        }

        /// <summary>
        /// Cache for the getKey callback, filled the same way as the other cb_ fields.
        /// </summary>
        static Delegate? cb_getKey_I;
#pragma warning disable 0169
        static Delegate GetGetKey_IHandler ()
        {
            if (cb_getKey_I == null)
                cb_getKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetKey_I);
            return cb_getKey_I;
        }

        static IntPtr n_GetKey_I (IntPtr jnienv, IntPtr native__this, int index)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed string result becomes a new Java string, returned to the Java caller.
            return JNIEnv.NewString (__this.GetKey (index));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='getKey' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("getKey", "(I)Ljava/lang/String;", "GetGetKey_IHandler")]
        public virtual unsafe string? GetKey (int index)
        {
            // index goes across as a JNI int with no range check on the managed side.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (index);
            // With TransferLocalRef, GetString takes over the returned local reference as it
            // converts it to a managed string.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getKey.(I)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cache for the getRawBytes callback, which takes no arguments beyond the object itself.
        /// </summary>
        static Delegate? cb_getRawBytes;
#pragma warning disable 0169
        static Delegate GetGetRawBytesHandler ()
        {
            if (cb_getRawBytes == null)
                cb_getRawBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRawBytes);
            return cb_getRawBytes;
        }

        static IntPtr n_GetRawBytes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed byte array from the override is turned into a new Java array that
            // becomes the return value.
            return JNIEnv.NewArray (__this.GetRawBytes ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='getRawBytes' and count(parameter)=0]"
        [Register ("getRawBytes", "()[B", "GetGetRawBytesHandler")]
        public virtual unsafe byte[]? GetRawBytes ()
        {
            // No arguments are passed; GetArray turns the returned Java byte array into a managed
            // byte[] and takes over its local reference.
            return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRawBytes.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// getValue has two overloads, each with its own cache and callback, told apart by the JNI
        /// signature suffix in their names.
        /// </summary>
        static Delegate? cb_getValue_I;
#pragma warning disable 0169
        static Delegate GetGetValue_IHandler ()
        {
            if (cb_getValue_I == null)
                cb_getValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetValue_I);
            return cb_getValue_I;
        }

        static IntPtr n_GetValue_I (IntPtr jnienv, IntPtr native__this, int index)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the override's bytes to Java as a new array reference.
            return JNIEnv.NewArray (__this.GetValue (index));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("getValue", "(I)[B", "GetGetValue_IHandler")]
        public virtual unsafe byte[]? GetValue (int index)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (index);
            // Converted as in GetRawBytes, for the entry at index.
            return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.(I)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Cache for the string-keyed getValue overload.
        /// </summary>
        static Delegate? cb_getValue_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetValue_Ljava_lang_String_Handler ()
        {
            if (cb_getValue_Ljava_lang_String_ == null)
                cb_getValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetValue_Ljava_lang_String_);
            return cb_getValue_Ljava_lang_String_;
        }

        static IntPtr n_GetValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_forKey)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? forKey = JNIEnv.GetString (native_forKey, JniHandleOwnership.DoNotTransfer);
            // The managed result becomes a new Java array handed back to the caller.
            var __ret = JNIEnv.NewArray (__this.GetValue (forKey));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getValue", "(Ljava/lang/String;)[B", "GetGetValue_Ljava_lang_String_Handler")]
        public virtual unsafe byte[]? GetValue (string? forKey)
        {
            // Same key marshalling and cleanup pattern as Contains.
            IntPtr native_forKey = JNIEnv.NewString (forKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_forKey);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.(Ljava/lang/String;)[B", this, __args);
                // The result is converted inside try; its reference belongs to GetArray, while
                // finally frees only the key.
                return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                JNIEnv.DeleteLocalRef (native_forKey);
            }
        }

        /// <summary>
        /// getValueAsString also has two overloads, the int one cached here.
        /// </summary>
        static Delegate? cb_getValueAsString_I;
#pragma warning disable 0169
        static Delegate GetGetValueAsString_IHandler ()
        {
            if (cb_getValueAsString_I == null)
                cb_getValueAsString_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetValueAsString_I);
            return cb_getValueAsString_I;
        }

        static IntPtr n_GetValueAsString_I (IntPtr jnienv, IntPtr native__this, int index)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The override's string goes back to Java as a new string reference.
            return JNIEnv.NewString (__this.GetValueAsString (index));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='getValueAsString' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("getValueAsString", "(I)Ljava/lang/String;", "GetGetValueAsString_IHandler")]
        public virtual unsafe string? GetValueAsString (int index)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (index);
            // Same conversion as GetKey; a string form of the value at index.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValueAsString.(I)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cache for the string-keyed getValueAsString overload.
        /// </summary>
        static Delegate? cb_getValueAsString_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetValueAsString_Ljava_lang_String_Handler ()
        {
            if (cb_getValueAsString_Ljava_lang_String_ == null)
                cb_getValueAsString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetValueAsString_Ljava_lang_String_);
            return cb_getValueAsString_Ljava_lang_String_;
        }

        static IntPtr n_GetValueAsString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_forKey)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? forKey = JNIEnv.GetString (native_forKey, JniHandleOwnership.DoNotTransfer);
            // The managed result becomes a new Java string for the caller.
            var __ret = JNIEnv.NewString (__this.GetValueAsString (forKey));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='getValueAsString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getValueAsString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetValueAsString_Ljava_lang_String_Handler")]
        public virtual unsafe string? GetValueAsString (string? forKey)
        {
            // The key's local reference is freed in finally after the result is converted.
            IntPtr native_forKey = JNIEnv.NewString (forKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_forKey);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getValueAsString.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_forKey);
            }
        }

        /// <summary>
        /// Cache for the callback of the protected insert method.
        /// </summary>
        static Delegate? cb_insert_arrayBarrayBI;
#pragma warning disable 0169
        static Delegate GetInsert_arrayBarrayBIHandler ()
        {
            if (cb_insert_arrayBarrayBI == null)
                cb_insert_arrayBarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_Insert_arrayBarrayBI);
            return cb_insert_arrayBarrayBI;
        }

        /// <summary>
        /// Handles Java calls to insert on an object whose managed type overrides it; both arrays
        /// and the index are converted before Insert runs.
        /// </summary>
        static void n_Insert_arrayBarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_keyBytes, IntPtr native_value, int index)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[] keyBytes = (byte[]) JNIEnv.GetArray (native_keyBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] value = (byte[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Insert (keyBytes, value, index);
            // Changes the override made to either array are copied back so the Java caller sees
            // them; null arrays have nothing to update.
            if (keyBytes != null)
                JNIEnv.CopyArray (keyBytes, native_keyBytes);
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='insert' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
        [Register ("insert", "([B[BI)V", "GetInsert_arrayBarrayBIHandler")]
        protected virtual unsafe void Insert (byte[]? keyBytes, byte[]? value, int index)
        {
            // Both arrays are marshalled before the try, so each local reference exists when
            // finally runs.
            IntPtr native_keyBytes = JNIEnv.NewArray (keyBytes);
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                // Three argument slots in Java order: key bytes, value bytes, index.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_keyBytes);
                __args [1] = new JniArgumentValue (native_value);
                __args [2] = new JniArgumentValue (index);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("insert.([B[BI)V", this, __args);
            } finally {
                // Each array is copied back and freed only if it was non-null, so the managed
                // arrays reflect any edits the Java method made.
                if (keyBytes != null) {
                    JNIEnv.CopyArray (native_keyBytes, keyBytes);
                    JNIEnv.DeleteLocalRef (native_keyBytes);
                }
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cache for the remove callback, which returns an int.
        /// </summary>
        static Delegate? cb_remove_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetRemove_Ljava_lang_String_Handler ()
        {
            if (cb_remove_Ljava_lang_String_ == null)
                cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Remove_Ljava_lang_String_);
            return cb_remove_Ljava_lang_String_;
        }

        static int n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            // The override's int result goes back to Java unchanged.
            int __ret = __this.Remove (key);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("remove", "(Ljava/lang/String;)I", "GetRemove_Ljava_lang_String_Handler")]
        public virtual unsafe int Remove (string? key)
        {
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_key);
                // The int returned by the Java remove passes straight through to the caller.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("remove.(Ljava/lang/String;)I", this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
            }
        }

        /// <summary>
        /// Cache for the set overload taking a byte array value.
        /// </summary>
        static Delegate? cb_set_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        static Delegate GetSet_Ljava_lang_String_arrayBHandler ()
        {
            if (cb_set_Ljava_lang_String_arrayB == null)
                cb_set_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Set_Ljava_lang_String_arrayB);
            return cb_set_Ljava_lang_String_arrayB;
        }

        static void n_Set_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            // The value is converted to a managed array so the override can read it, and copied
            // back afterwards if non-null.
            byte[] value = (byte[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Set (key, value);
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
        [Register ("set", "(Ljava/lang/String;[B)V", "GetSet_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe void Set (string? key, byte[]? value)
        {
            IntPtr native_key = JNIEnv.NewString (key);
            // Key and value are marshalled separately; this overload and the string-valued one
            // share the Java name set and differ only in signature.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_key);
                __args [1] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Ljava/lang/String;[B)V", this, __args);
            } finally {
                // The key reference is freed on every path; the value array is copied back and
                // freed only when value was non-null.
                JNIEnv.DeleteLocalRef (native_key);
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cache for the set overload taking a string value.
        /// </summary>
        static Delegate? cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Set_Ljava_lang_String_Ljava_lang_String_);
            return cb_set_Ljava_lang_String_Ljava_lang_String_;
        }

        static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            // Both strings are converted from Java; no copy-back follows because Java strings are
            // immutable.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
            __this.Set (key, value);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void Set (string? key, string? value)
        {
            IntPtr native_key = JNIEnv.NewString (key);
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_key);
                __args [1] = new JniArgumentValue (native_value);
                // Same Java name as the byte-array overload; the signature string picks this one.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Both string references are freed in finally, whether or not the call succeeded.
                JNIEnv.DeleteLocalRef (native_key);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Cache for the size callback.
        /// </summary>
        static Delegate? cb_size;
#pragma warning disable 0169
        static Delegate GetSizeHandler ()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
            return cb_size;
        }

        static int n_Size (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.TXTRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The override's count goes back to Java as an int.
            int __ret = __this.Size ();
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='TXTRecord']/method[@name='size' and count(parameter)=0]"
        [Register ("size", "()I", "GetSizeHandler")]
        public virtual unsafe int Size ()
        {
            // No arguments; the int from the Java size method is returned as is.
            int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
            return __rm;
        }

        /// <summary>
        /// One member table for the class, built from the Java class name and the managed type by
        /// the static initializer; every method, field and constructor lookup above goes through
        /// it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/TXTRecord", typeof (TXTRecord));
    }
}
