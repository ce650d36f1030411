/*
 * Gives .NET code access to a Java DNS service discovery class through JNI, in both directions.
 * Managed calls go through the public virtual methods. Each one turns its .NET strings into Java
 * strings and packs the arguments into a stack-allocated array. It then invokes the Java method
 * through the shared _members table, keyed by name and signature, wraps the returned reference,
 * and frees its temporary string references in a finally block. Calls from Java into a managed
 * subclass arrive at the static n_ methods, reached through the lazily cached cb_ delegates that
 * each Register attribute names; these find the managed peer, convert the arguments and call the
 * same virtual method. The class is abstract, so a concrete subclass must supply OnServiceStarting
 * and OnServiceStopped.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSD']"
	[global::Android.Runtime.Register("com/github/druk/dnssd/DNSSD", DoNotGenerateAcw=true)]
	public abstract class DNSSD : global::Java.Lang.Object, InternalDNSSDService.IDnssdServiceListener
	{
		/// <summary>
		/// Each constant mirrors the Java static field named in its Register attribute. Because it
		/// is a C# const, its value is copied into every assembly that reads it rather than being
		/// looked up at run time.
		/// </summary>
		[Register ("ALL_INTERFACES")]
		public const int AllInterfaces = 0;

		/// <summary>
		/// The positive values 1, 4, 8, 16, 32, 64 and 128 in this block are each a single bit, so
		/// OR-ing them keeps them apart: Shared | Unique is 48, and 48 &amp; Unique is still 32.
		/// </summary>
		[Register ("BROWSE_DOMAINS")]
		public const int BrowseDomains = 64;

		/// <summary>
		/// Default is the bit value 4, which none of the other single-bit constants here share.
		/// </summary>
		[Register ("DEFAULT")]
		public const int Default = 4;

		/// <summary>
		/// Negative, and in two's complement all its bits are set, so unlike the single-bit
		/// constants around it, it overlaps every one of them under &amp; or |.
		/// </summary>
		[Register ("LOCALHOST_ONLY")]
		public const int LocalhostOnly = -1;

		/// <summary>
		/// A size value rather than a bit flag. Nothing in this class compares any argument with
		/// it; the wrappers pass strings through without checking their length.
		/// </summary>
		[Register ("MAX_DOMAIN_NAME")]
		public const int MaxDomainName = 1009;

		/// <summary>
		/// The lowest bit, 1; it overlaps none of the other positive constants.
		/// </summary>
		[Register ("MORE_COMING")]
		public const int MoreComing = 1;

		[Register ("NO_AUTO_RENAME")]
		public const int NoAutoRename = 8;

		[Register ("REGISTRATION_DOMAINS")]
		public const int RegistrationDomains = 128;

		[Register ("SHARED")]
		public const int Shared = 16;

		[Register ("UNIQUE")]
		public const int Unique = 32;

		/// <summary>
		/// _members holds the Java class and its method lookups. Every call site passes an __id of
		/// the form name.signature, so overloads that share a Java name, such as the two browse and
		/// two register methods, stay apart by their signature part.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/DNSSD", typeof (DNSSD));

		/// <summary>
		/// One cached delegate for each Java method a subclass may override. Each stays null until
		/// its Get...Handler connector first runs, then is reused for every later registration.
		/// </summary>
		static Delegate cb_browse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_;
		static Delegate cb_browse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_;
		static Delegate cb_constructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_createRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_;
		static Delegate cb_enumerateDomains_IILcom_github_druk_dnssd_DomainListener_;
		static Delegate cb_queryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_;
		static Delegate cb_reconfirmRecord_IILjava_lang_String_IIarrayB;
		static Delegate cb_register_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_;
		static Delegate cb_register_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_;
		static Delegate cb_resolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_;
		static Delegate cb_onServiceStarting;
		static Delegate cb_onServiceStopped;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSD']/method[@name='onServiceStarting' and count(parameter)=0]"
		[Register("onServiceStarting", "()V", "GetOnServiceStartingHandler")]
		public abstract void OnServiceStarting ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSD']/method[@name='onServiceStopped' and count(parameter)=0]"
		[Register("onServiceStopped", "()V", "GetOnServiceStoppedHandler")]
		public abstract void OnServiceStopped ();

		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved; internal, so other code in this
		/// assembly can reach the same class without a lookup of its own.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared _members lets the Java.Lang.Object base use this class's method
		/// table for its own calls.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and .NET type this wrapper stands
		/// for. The runtime compares them with an instance's real type when choosing between a
		/// virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether the new
		/// wrapper takes over javaReference and must release it. As the class is abstract, only a
		/// subclass constructor can reach it.
		/// </summary>
		protected DNSSD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Connector named in the Register attribute of the five-argument Browse. The runtime calls
		/// it when a managed subclass is registered, and the delegate it returns routes Java calls
		/// to the matching n_Browse.
		/// </summary>
		static Delegate GetBrowse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_Handler ()
		{
			// Lazy creation without a lock: if two threads race here, each may build a delegate
			// and the last assignment is kept, and both delegates target the same static method.
			if (cb_browse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_ == null)
				cb_browse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILLL_L (n_Browse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_));
			return cb_browse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_;
		}

		/// <summary>
		/// Runs when Java invokes browse on an object whose managed class overrides Browse. Each
		/// incoming handle is read with DoNotTransfer because the calling JNI frame still owns it;
		/// ToLocalJniHandle then produces a new local reference that Java owns as the return value.
		/// </summary>
		static IntPtr n_Browse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_ (IntPtr jnienv, IntPtr native__this, int flags, int ifIndex, IntPtr native_regType, IntPtr native_domain, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var regType = JNIEnv.GetString (native_regType, JniHandleOwnership.DoNotTransfer);
			var domain = JNIEnv.GetString (native_domain, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IBrowseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Browse (flags, ifIndex, regType, domain, listener));
			return __ret;
		}

		[Register ("browse", "(IILjava/lang/String;Ljava/lang/String;Lcom/github/druk/dnssd/BrowseListener;)Lcom/github/druk/dnssd/DNSSDService;", "GetBrowse_IILjava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_Handler")]
		public virtual unsafe IDNSSDService Browse (int flags, int ifIndex, string regType, string domain, IBrowseListener listener)
		{
			// Key into _members: the Java name, a dot, then the JNI signature. It must match the
			// Java method exactly, parameter and return types included, or the lookup fails.
			const string __id = "browse.(IILjava/lang/String;Ljava/lang/String;Lcom/github/druk/dnssd/BrowseListener;)Lcom/github/druk/dnssd/DNSSDService;";
			// The Java strings are local references created before the try, so the finally deletes
			// them whether the Java call returns or throws.
			IntPtr native_regType = JNIEnv.NewString (regType);
			IntPtr native_domain = JNIEnv.NewString (domain);
			try {
				// Five slots, one per Java parameter in signature order: flags, ifIndex, regType,
				// domain, listener. Reordering these assignments would hand Java the wrong value
				// in each position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (flags);
				__args [1] = new JniArgumentValue (ifIndex);
				__args [2] = new JniArgumentValue (native_regType);
				__args [3] = new JniArgumentValue (native_domain);
				// The listener is cast to Java.Lang.Object to reach its JNI handle. A listener
				// that is not one makes the cast throw InvalidCastException before Java is called,
				// and a null listener is sent as a zero handle.
				__args [4] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference
				// produced by the call, so __rm needs no DeleteLocalRef of its own.
				return global::Java.Lang.Object.GetObject<IDNSSDService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released here because a JNI thread holds only a limited number of local
				// references, and a thread that keeps calling Browse without this would keep
				// adding to them.
				JNIEnv.DeleteLocalRef (native_regType);
				JNIEnv.DeleteLocalRef (native_domain);
			}
		}

		/// <summary>
		/// The two-argument overload needs its own connector, delegate and __id because its JNI
		/// signature differs. Java picks the overload, and each delegate routes only to the managed
		/// Browse with the same shape.
		/// </summary>
		static Delegate GetBrowse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_Handler ()
		{
			if (cb_browse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_ == null)
				cb_browse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_Browse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_));
			return cb_browse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_;
		}

		/// <summary>
		/// Same conversion as the five-argument callback, but only regType and the listener cross
		/// the boundary.
		/// </summary>
		static IntPtr n_Browse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_regType, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var regType = JNIEnv.GetString (native_regType, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IBrowseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Browse (regType, listener));
			return __ret;
		}

		[Register ("browse", "(Ljava/lang/String;Lcom/github/druk/dnssd/BrowseListener;)Lcom/github/druk/dnssd/DNSSDService;", "GetBrowse_Ljava_lang_String_Lcom_github_druk_dnssd_BrowseListener_Handler")]
		public virtual unsafe IDNSSDService Browse (string regType, IBrowseListener listener)
		{
			const string __id = "browse.(Ljava/lang/String;Lcom/github/druk/dnssd/BrowseListener;)Lcom/github/druk/dnssd/DNSSDService;";
			IntPtr native_regType = JNIEnv.NewString (regType);
			try {
				// Two slots; no flags, ifIndex or domain are sent in this overload.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_regType);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IDNSSDService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_regType);
			}
		}

		/// <summary>
		/// Connector for ConstructFullName; its marshal delegate takes three references and returns
		/// one, matching the three string parameters and the string result.
		/// </summary>
		static Delegate GetConstructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_constructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_ConstructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_constructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Unlike the other callbacks, the result is a .NET string, so NewString makes a fresh Java
		/// string for the return instead of going through ToLocalJniHandle.
		/// </summary>
		static IntPtr n_ConstructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serviceName, IntPtr native_regType, IntPtr native_domain)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var serviceName = JNIEnv.GetString (native_serviceName, JniHandleOwnership.DoNotTransfer);
			var regType = JNIEnv.GetString (native_regType, JniHandleOwnership.DoNotTransfer);
			var domain = JNIEnv.GetString (native_domain, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.ConstructFullName (serviceName, regType, domain));
			return __ret;
		}

		[Register ("constructFullName", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetConstructFullName_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string ConstructFullName (string serviceName, string regType, string domain)
		{
			const string __id = "constructFullName.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_serviceName = JNIEnv.NewString (serviceName);
			IntPtr native_regType = JNIEnv.NewString (regType);
			IntPtr native_domain = JNIEnv.NewString (domain);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_serviceName);
				__args [1] = new JniArgumentValue (native_regType);
				__args [2] = new JniArgumentValue (native_domain);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is copied into a .NET string, and TransferLocalRef lets
				// GetString delete the local reference once it has copied it.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Three strings were created, so three are deleted, in the order they were made.
				JNIEnv.DeleteLocalRef (native_serviceName);
				JNIEnv.DeleteLocalRef (native_regType);
				JNIEnv.DeleteLocalRef (native_domain);
			}
		}

		static Delegate GetCreateRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_Handler ()
		{
			if (cb_createRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_ == null)
				cb_createRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_));
			return cb_createRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_;
		}

		/// <summary>
		/// The listener is the only argument, so apart from the peer lookup this callback converts
		/// just one handle.
		/// </summary>
		static IntPtr n_CreateRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IRegisterRecordListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateRecordRegistrar (listener));
			return __ret;
		}

		/// <summary>
		/// Java declares the return type as plain Object, so the result comes back as
		/// Java.Lang.Object, and a caller needs its own cast to reach a more specific type.
		/// </summary>
		[Register ("createRecordRegistrar", "(Lcom/github/druk/dnssd/RegisterRecordListener;)Ljava/lang/Object;", "GetCreateRecordRegistrar_Lcom_github_druk_dnssd_RegisterRecordListener_Handler")]
		public virtual unsafe global::Java.Lang.Object CreateRecordRegistrar (IRegisterRecordListener listener)
		{
			const string __id = "createRecordRegistrar.(Lcom/github/druk/dnssd/RegisterRecordListener;)Ljava/lang/Object;";
			// No strings are created here, so there is nothing to free and no try block; the
			// listener handle belongs to the listener object itself.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetEnumerateDomains_IILcom_github_druk_dnssd_DomainListener_Handler ()
		{
			if (cb_enumerateDomains_IILcom_github_druk_dnssd_DomainListener_ == null)
				cb_enumerateDomains_IILcom_github_druk_dnssd_DomainListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIIL_L (n_EnumerateDomains_IILcom_github_druk_dnssd_DomainListener_));
			return cb_enumerateDomains_IILcom_github_druk_dnssd_DomainListener_;
		}

		/// <summary>
		/// Flags and ifIndex arrive as plain ints and need no conversion; only the peer and the
		/// listener are looked up.
		/// </summary>
		static IntPtr n_EnumerateDomains_IILcom_github_druk_dnssd_DomainListener_ (IntPtr jnienv, IntPtr native__this, int flags, int ifIndex, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IDomainListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EnumerateDomains (flags, ifIndex, listener));
			return __ret;
		}

		[Register ("enumerateDomains", "(IILcom/github/druk/dnssd/DomainListener;)Lcom/github/druk/dnssd/DNSSDService;", "GetEnumerateDomains_IILcom_github_druk_dnssd_DomainListener_Handler")]
		public virtual unsafe IDNSSDService EnumerateDomains (int flags, int ifIndex, IDomainListener listener)
		{
			const string __id = "enumerateDomains.(IILcom/github/druk/dnssd/DomainListener;)Lcom/github/druk/dnssd/DNSSDService;";
			// Three slots: the two ints go by value and the listener by handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (flags);
			__args [1] = new JniArgumentValue (ifIndex);
			__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wrapped with TransferLocalRef like the other results, so the wrapper owns the
			// reference from the call.
			return global::Java.Lang.Object.GetObject<IDNSSDService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static, so it goes through StaticMethods and needs no instance. The empty connector in
		/// the Register attribute means there is no managed callback, since a static Java method
		/// cannot be overridden.
		/// </summary>
		[Register ("getIfIndexForName", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetIfIndexForName (string ifName)
		{
			const string __id = "getIfIndexForName.(Ljava/lang/String;)I";
			IntPtr native_ifName = JNIEnv.NewString (ifName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ifName);
				// The int result comes back by value, so only the argument string has a reference
				// to delete.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_ifName);
			}
		}

		static Delegate GetQueryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_Handler ()
		{
			if (cb_queryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_ == null)
				cb_queryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILIIL_L (n_QueryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_));
			return cb_queryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_;
		}

		/// <summary>
		/// Two ints, then a string, then two more ints, then the listener. Only serviceName and the
		/// listener need converting.
		/// </summary>
		static IntPtr n_QueryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_ (IntPtr jnienv, IntPtr native__this, int flags, int ifIndex, IntPtr native_serviceName, int rrtype, int rrclass, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var serviceName = JNIEnv.GetString (native_serviceName, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IQueryListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.QueryRecord (flags, ifIndex, serviceName, rrtype, rrclass, listener));
			return __ret;
		}

		[Register ("queryRecord", "(IILjava/lang/String;IILcom/github/druk/dnssd/QueryListener;)Lcom/github/druk/dnssd/DNSSDService;", "GetQueryRecord_IILjava_lang_String_IILcom_github_druk_dnssd_QueryListener_Handler")]
		public virtual unsafe IDNSSDService QueryRecord (int flags, int ifIndex, string serviceName, int rrtype, int rrclass, IQueryListener listener)
		{
			const string __id = "queryRecord.(IILjava/lang/String;IILcom/github/druk/dnssd/QueryListener;)Lcom/github/druk/dnssd/DNSSDService;";
			IntPtr native_serviceName = JNIEnv.NewString (serviceName);
			try {
				// Six slots in signature order. rrtype and rrclass sit between serviceName and the
				// listener, so moving one assignment would shift every later value Java receives.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (flags);
				__args [1] = new JniArgumentValue (ifIndex);
				__args [2] = new JniArgumentValue (native_serviceName);
				__args [3] = new JniArgumentValue (rrtype);
				__args [4] = new JniArgumentValue (rrclass);
				__args [5] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IDNSSDService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_serviceName);
			}
		}

		/// <summary>
		/// The marshal delegate type ends in _V because reconfirmRecord returns void. Its parameter
		/// shape matches queryRecord's, except that the last reference is a byte array rather than
		/// a listener.
		/// </summary>
		static Delegate GetReconfirmRecord_IILjava_lang_String_IIarrayBHandler ()
		{
			if (cb_reconfirmRecord_IILjava_lang_String_IIarrayB == null)
				cb_reconfirmRecord_IILjava_lang_String_IIarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILIIL_V (n_ReconfirmRecord_IILjava_lang_String_IIarrayB));
			return cb_reconfirmRecord_IILjava_lang_String_IIarrayB;
		}

		/// <summary>
		/// The byte array is copied out of Java into a new .NET array before the override runs, so
		/// the override works on that copy.
		/// </summary>
		static void n_ReconfirmRecord_IILjava_lang_String_IIarrayB (IntPtr jnienv, IntPtr native__this, int flags, int ifIndex, IntPtr native_fullName, int rrtype, int rrclass, IntPtr native_rdata)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var fullName = JNIEnv.GetString (native_fullName, JniHandleOwnership.DoNotTransfer);
			var rdata = (byte[]) JNIEnv.GetArray (native_rdata, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ReconfirmRecord (flags, ifIndex, fullName, rrtype, rrclass, rdata);
			// After the override returns, any changes it made to rdata are copied back into the
			// Java array, so Java sees in-place edits; a null array skips the copy.
			if (rdata != null)
				JNIEnv.CopyArray (rdata, native_rdata);
		}

		[Register ("reconfirmRecord", "(IILjava/lang/String;II[B)V", "GetReconfirmRecord_IILjava_lang_String_IIarrayBHandler")]
		public virtual unsafe void ReconfirmRecord (int flags, int ifIndex, string fullName, int rrtype, int rrclass, byte[] rdata)
		{
			const string __id = "reconfirmRecord.(IILjava/lang/String;II[B)V";
			IntPtr native_fullName = JNIEnv.NewString (fullName);
			// NewArray copies rdata into a new Java byte array, so Java works on that copy and not
			// on the managed array.
			IntPtr native_rdata = JNIEnv.NewArray (rdata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (flags);
				__args [1] = new JniArgumentValue (ifIndex);
				__args [2] = new JniArgumentValue (native_fullName);
				__args [3] = new JniArgumentValue (rrtype);
				__args [4] = new JniArgumentValue (rrclass);
				__args [5] = new JniArgumentValue (native_rdata);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fullName);
				// Copying back after the call makes any Java-side edits visible in rdata. Only
				// then is the array reference deleted, so nothing is copied or deleted when rdata
				// is null.
				if (rdata != null) {
					JNIEnv.CopyArray (native_rdata, rdata);
					JNIEnv.DeleteLocalRef (native_rdata);
				}
			}
		}

		/// <summary>
		/// Connector for the nine-argument Register, whose marshal type lists each int and
		/// reference of the Java signature in order.
		/// </summary>
		static Delegate GetRegister_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_Handler ()
		{
			if (cb_register_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_ == null)
				cb_register_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILLLLILL_L (n_Register_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_));
			return cb_register_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_;
		}

		/// <summary>
		/// The largest callback here: four strings, the TXTRecord and the listener are converted,
		/// while flags, ifIndex and port pass through as ints.
		/// </summary>
		static IntPtr n_Register_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_ (IntPtr jnienv, IntPtr native__this, int flags, int ifIndex, IntPtr native_serviceName, IntPtr native_regType, IntPtr native_domain, IntPtr native_host, int port, IntPtr native_txtRecord, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var serviceName = JNIEnv.GetString (native_serviceName, JniHandleOwnership.DoNotTransfer);
			var regType = JNIEnv.GetString (native_regType, JniHandleOwnership.DoNotTransfer);
			var domain = JNIEnv.GetString (native_domain, JniHandleOwnership.DoNotTransfer);
			var host = JNIEnv.GetString (native_host, JniHandleOwnership.DoNotTransfer);
			// TXTRecord is looked up as a bound class rather than through an interface like the
			// listener types.
			var txtRecord = global::Java.Lang.Object.GetObject<TXTRecord> (native_txtRecord, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IRegisterListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Register (flags, ifIndex, serviceName, regType, domain, host, port, txtRecord, listener));
			return __ret;
		}

		/// <summary>
		/// This overload returns a registration interface, while the four-argument overload returns
		/// the general service interface, as their two Java signatures declare.
		/// </summary>
		[Register ("register", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/github/druk/dnssd/TXTRecord;Lcom/github/druk/dnssd/RegisterListener;)Lcom/github/druk/dnssd/DNSSDRegistration;", "GetRegister_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_TXTRecord_Lcom_github_druk_dnssd_RegisterListener_Handler")]
		public virtual unsafe IDNSSDRegistration Register (int flags, int ifIndex, string serviceName, string regType, string domain, string host, int port, TXTRecord txtRecord, IRegisterListener listener)
		{
			const string __id = "register.(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/github/druk/dnssd/TXTRecord;Lcom/github/druk/dnssd/RegisterListener;)Lcom/github/druk/dnssd/DNSSDRegistration;";
			IntPtr native_serviceName = JNIEnv.NewString (serviceName);
			IntPtr native_regType = JNIEnv.NewString (regType);
			IntPtr native_domain = JNIEnv.NewString (domain);
			IntPtr native_host = JNIEnv.NewString (host);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (flags);
				__args [1] = new JniArgumentValue (ifIndex);
				__args [2] = new JniArgumentValue (native_serviceName);
				__args [3] = new JniArgumentValue (native_regType);
				__args [4] = new JniArgumentValue (native_domain);
				__args [5] = new JniArgumentValue (native_host);
				__args [6] = new JniArgumentValue (port);
				// TXTRecord exposes Handle directly, so no cast is needed as it is for the
				// listener; null becomes a zero handle.
				__args [7] = new JniArgumentValue ((txtRecord == null) ? IntPtr.Zero : txtRecord.Handle);
				__args [8] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IDNSSDRegistration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All four strings made before the try are freed here, including when the Java
				// call throws.
				JNIEnv.DeleteLocalRef (native_serviceName);
				JNIEnv.DeleteLocalRef (native_regType);
				JNIEnv.DeleteLocalRef (native_domain);
				JNIEnv.DeleteLocalRef (native_host);
			}
		}

		static Delegate GetRegister_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_Handler ()
		{
			if (cb_register_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_ == null)
				cb_register_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLIL_L (n_Register_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_));
			return cb_register_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_;
		}

		/// <summary>
		/// Only two strings, the port int and the listener cross the boundary; nothing else is
		/// converted.
		/// </summary>
		static IntPtr n_Register_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serviceName, IntPtr native_regType, int port, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var serviceName = JNIEnv.GetString (native_serviceName, JniHandleOwnership.DoNotTransfer);
			var regType = JNIEnv.GetString (native_regType, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IRegisterListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Register (serviceName, regType, port, listener));
			return __ret;
		}

		/// <summary>
		/// Returns IDNSSDService rather than IDNSSDRegistration, because the Java signature for
		/// this overload declares the general service type.
		/// </summary>
		[Register ("register", "(Ljava/lang/String;Ljava/lang/String;ILcom/github/druk/dnssd/RegisterListener;)Lcom/github/druk/dnssd/DNSSDService;", "GetRegister_Ljava_lang_String_Ljava_lang_String_ILcom_github_druk_dnssd_RegisterListener_Handler")]
		public virtual unsafe IDNSSDService Register (string serviceName, string regType, int port, IRegisterListener listener)
		{
			const string __id = "register.(Ljava/lang/String;Ljava/lang/String;ILcom/github/druk/dnssd/RegisterListener;)Lcom/github/druk/dnssd/DNSSDService;";
			IntPtr native_serviceName = JNIEnv.NewString (serviceName);
			IntPtr native_regType = JNIEnv.NewString (regType);
			try {
				// Four slots: serviceName, regType, port, listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_serviceName);
				__args [1] = new JniArgumentValue (native_regType);
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IDNSSDService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_serviceName);
				JNIEnv.DeleteLocalRef (native_regType);
			}
		}

		/// <summary>
		/// Connector for Resolve; the marshal type lists two ints and four references, the last of
		/// them the listener.
		/// </summary>
		static Delegate GetResolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_Handler ()
		{
			if (cb_resolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_ == null)
				cb_resolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIILLLL_L (n_Resolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_));
			return cb_resolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_;
		}

		/// <summary>
		/// Three strings and the listener are converted before the managed Resolve override runs.
		/// </summary>
		static IntPtr n_Resolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_ (IntPtr jnienv, IntPtr native__this, int flags, int ifIndex, IntPtr native_serviceName, IntPtr native_regType, IntPtr native_domain, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var serviceName = JNIEnv.GetString (native_serviceName, JniHandleOwnership.DoNotTransfer);
			var regType = JNIEnv.GetString (native_regType, JniHandleOwnership.DoNotTransfer);
			var domain = JNIEnv.GetString (native_domain, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IResolveListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Resolve (flags, ifIndex, serviceName, regType, domain, listener));
			return __ret;
		}

		[Register ("resolve", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/github/druk/dnssd/ResolveListener;)Lcom/github/druk/dnssd/DNSSDService;", "GetResolve_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_github_druk_dnssd_ResolveListener_Handler")]
		public virtual unsafe IDNSSDService Resolve (int flags, int ifIndex, string serviceName, string regType, string domain, IResolveListener listener)
		{
			const string __id = "resolve.(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/github/druk/dnssd/ResolveListener;)Lcom/github/druk/dnssd/DNSSDService;";
			IntPtr native_serviceName = JNIEnv.NewString (serviceName);
			IntPtr native_regType = JNIEnv.NewString (regType);
			IntPtr native_domain = JNIEnv.NewString (domain);
			try {
				// Six slots, three of them strings; each string reference is freed in the finally
				// whether or not the Java call throws.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (flags);
				__args [1] = new JniArgumentValue (ifIndex);
				__args [2] = new JniArgumentValue (native_serviceName);
				__args [3] = new JniArgumentValue (native_regType);
				__args [4] = new JniArgumentValue (native_domain);
				__args [5] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IDNSSDService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_serviceName);
				JNIEnv.DeleteLocalRef (native_regType);
				JNIEnv.DeleteLocalRef (native_domain);
			}
		}

		/// <summary>
		/// Connector for the abstract OnServiceStarting; since the class is abstract, every call
		/// registered through it lands on a subclass override.
		/// </summary>
		static Delegate GetOnServiceStartingHandler ()
		{
			if (cb_onServiceStarting == null)
				cb_onServiceStarting = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnServiceStarting));
			return cb_onServiceStarting;
		}

		/// <summary>
		/// Invoked when Java calls onServiceStarting. There are no arguments to convert, only the
		/// managed peer to find.
		/// </summary>
		static void n_OnServiceStarting (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnServiceStarting ();
		}

		/// <summary>
		/// Connector for the abstract OnServiceStopped, built and cached the same way as the
		/// starting handler.
		/// </summary>
		static Delegate GetOnServiceStoppedHandler ()
		{
			if (cb_onServiceStopped == null)
				cb_onServiceStopped = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnServiceStopped));
			return cb_onServiceStopped;
		}

		/// <summary>
		/// Invoked when Java calls onServiceStopped. As with the starting callback, only the peer
		/// is looked up before the override runs.
		/// </summary>
		static void n_OnServiceStopped (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DNSSD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnServiceStopped ();
		}

	}
}
