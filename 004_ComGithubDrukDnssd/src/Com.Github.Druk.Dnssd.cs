/*
 * Binds the Java DNS-SD types in com.github.druk.dnssd to managed code over JNI, in both
 * directions. The invoker classes wrap a Java object known only through an interface: each checks
 * the handle's class when built, keeps a global reference to that object's runtime class, looks up
 * method IDs on first use and calls through JNIEnv. Going the other way, Java reaches managed code
 * through the static n_ methods, whose delegates the Get…Handler methods create once and cache.
 * InternalDNSSDService creates its Java instance in its constructor, and its nested Implementor
 * turns listener callbacks into EventHandler calls.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Druk.Dnssd {
	/// <summary>
	/// Lets managed code call stop on any Java object that implements DNSSDService.
	/// DoNotGenerateAcw means no Java wrapper class is emitted for it, because the Java type
	/// already exists and this class only forwards calls to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/druk/dnssd/DNSSDService", DoNotGenerateAcw=true)]
	internal class IDNSSDServiceInvoker : global::Java.Lang.Object, global::Com.Github.Druk.Dnssd.IDNSSDService {
		/// <summary>
		/// Handle of the DNSSDService interface class, resolved through _members. Validate uses it
		/// only for the instanceof check. It is not the same as class_ref, which holds the concrete
		/// runtime class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class captured in the constructor rather than the interface class,
		/// so lookups made by the base class run against the object's real type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance. The constructor creates it and Dispose releases
		/// it, and the method IDs below are looked up against it. Zero means it has not been set or
		/// has already been released.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Github.Druk.Dnssd.IDNSSDService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so it executes before any wrapper state
		/// exists. A handle whose object is not a DNSSDService throws InvalidCastException naming
		/// the object's actual Java class, and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.github.druk.dnssd.DNSSDService"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before base disposal. Setting it to zero afterwards
		/// makes a second Dispose skip the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class comes back as a local reference, which is only valid in the current JNI frame.
		/// It is promoted to a global reference so the method lookups in later calls can still use
		/// it, and the local copy is freed straight away.
		/// </summary>
		public IDNSSDServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate, shared by all instances. It is held in a static field so it
		/// stays reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same one after that. The cast to
		/// the marshal delegate type must match n_Stop's parameter list exactly.
		/// </summary>
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Entry point Java calls on the native side. It maps the JNI this-pointer back to its
		/// managed peer and calls Stop. DoNotTransfer leaves ownership of the incoming reference
		/// with the caller.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Druk.Dnssd.IDNSSDService __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stop, looked up once per instance; a value of zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_stop;
		public void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			// Calls the Java stop()V method on the wrapped object. Any Java exception it raises is
			// surfaced by the JNIEnv call.
			JNIEnv.CallVoidMethod  (Handle, id_stop);
		}

		/// <summary>
		/// Peer-member table keyed by the JNI type name. It supplies java_class_ref and
		/// ManagedPeerType to the members above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/DNSSDService", typeof (IDNSSDServiceInvoker));
	}
}
namespace Com.Github.Druk.Dnssd {
	/// <summary>
	/// Wraps a Java DomainListener so managed code can call its domainFound, domainLost and
	/// operationFailed methods. The class checks, the class-reference lifetime and the method-ID
	/// caching follow the same pattern as the DNSSDService invoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/druk/dnssd/DomainListener", DoNotGenerateAcw=true)]
	internal class IDomainListenerInvoker : global::Java.Lang.Object, global::Com.Github.Druk.Dnssd.IDomainListener {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Com.Github.Druk.Dnssd.IDomainListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDomainListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.github.druk.dnssd.DomainListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDomainListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDomainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Handler ()
		{
			if (cb_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ == null)
				cb_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_DomainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_);
			return cb_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_;
		}

		/// <summary>
		/// Java calls this for domainFound. The service handle is mapped to its managed
		/// IDNSSDService peer, the two ints pass through unchanged, and the Java string is copied
		/// into a managed string. None of the incoming references are taken over.
		/// </summary>
		static void n_DomainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Github.Druk.Dnssd.IDomainListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDomainListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Druk.Dnssd.IDNSSDService p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.DomainFound (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_;
		/// <summary>
		/// The JNI signature declares four parameters: a service, two ints and a String. The
		/// argument slots below must keep exactly that order and count, because JNI matches
		/// arguments by position only.
		/// </summary>
		public unsafe void DomainFound (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3)
		{
			if (id_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ == IntPtr.Zero)
				id_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "domainFound", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;)V");
			// Makes a local Java string reference from p3. It must stay alive until the call
			// returns and is deleted right after it.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The argument block lives on the stack only for the length of this call, so no heap
			// memory is used for it.
			JValue* __args = stackalloc JValue [4];
			// A null service is sent as a null Java reference, IntPtr.Zero, rather than causing a
			// managed error.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_domainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_, __args);
			// Releases the local string reference made before the call, now that the Java method
			// has returned.
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate cb_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDomainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Handler ()
		{
			if (cb_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ == null)
				cb_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_DomainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_);
			return cb_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_;
		}

		/// <summary>
		/// Same mapping as the domainFound callback, but it forwards to DomainLost.
		/// </summary>
		static void n_DomainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Github.Druk.Dnssd.IDomainListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDomainListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Druk.Dnssd.IDNSSDService p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.DomainLost (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_;
		/// <summary>
		/// Mirrors DomainFound with the domainLost method name: four slots in signature order, and
		/// a temporary Java string that is freed after the call.
		/// </summary>
		public unsafe void DomainLost (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3)
		{
			if (id_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ == IntPtr.Zero)
				id_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "domainLost", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;)V");
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_domainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached delegate for the two-argument operationFailed callback, created on first request
		/// like the others.
		/// </summary>
		static Delegate cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
#pragma warning disable 0169
		static Delegate GetOperationFailed_Lcom_github_druk_dnssd_DNSSDService_IHandler ()
		{
			if (cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I == null)
				cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OperationFailed_Lcom_github_druk_dnssd_DNSSDService_I);
			return cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
		}

		/// <summary>
		/// Maps the service handle to its managed peer and passes the int through unchanged. With
		/// no string argument there is nothing to convert or free.
		/// </summary>
		static void n_OperationFailed_Lcom_github_druk_dnssd_DNSSDService_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Github.Druk.Dnssd.IDomainListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDomainListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Druk.Dnssd.IDNSSDService p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OperationFailed (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
		/// <summary>
		/// Two argument slots, a service reference and an int, in signature order. No local
		/// references are created here, so nothing needs deleting afterwards.
		/// </summary>
		public unsafe void OperationFailed (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1)
		{
			if (id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I == IntPtr.Zero)
				id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I = JNIEnv.GetMethodID (class_ref, "operationFailed", "(Lcom/github/druk/dnssd/DNSSDService;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/DomainListener", typeof (IDomainListenerInvoker));
	}
}
namespace Com.Github.Druk.Dnssd {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='InternalDNSSDService']"
	[global::Android.Runtime.Register ("com/github/druk/dnssd/InternalDNSSDService", DoNotGenerateAcw=true)]
	public class InternalDNSSDService : global::Java.Lang.Object, global::Com.Github.Druk.Dnssd.IDNSSDService {
		/// <summary>
		/// Hides the base member of the same name and returns the shared class handle of
		/// InternalDNSSDService itself. Unlike the invokers, this class keeps no per-instance
		/// global reference, so it has no Dispose override.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the declared Java class, so base-class lookups run against InternalDNSSDService
		/// rather than a runtime subclass class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object that already exists is wrapped. It attaches the given reference
		/// and does not create a new Java instance.
		/// </summary>
		protected InternalDNSSDService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='InternalDNSSDService']/constructor[@name='InternalDNSSDService' and count(parameter)=2 and parameter[1][@type='com.github.druk.dnssd.InternalDNSSDService.DnssdServiceListener'] and parameter[2][@type='com.github.druk.dnssd.DNSSDService']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/github/druk/dnssd/InternalDNSSDService$DnssdServiceListener;Lcom/github/druk/dnssd/DNSSDService;)V", "")]
		public unsafe InternalDNSSDService (global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener listener, global::Com.Github.Druk.Dnssd.IDNSSDService DNSSDService) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero at this point. If
			// a Java instance is already attached, creating another would make a second object, so
			// the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Two argument slots, matching the listener-then-service signature. A null argument of
			// either kind becomes a null Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			__args [1] = new JniArgumentValue (DNSSDService == null ? IntPtr.Zero : ((global::Java.Lang.Object) DNSSDService).Handle);
			// Passing this.GetType() lets creation use the actual runtime type, so subclasses of
			// this wrapper are created as well. The call returns a local reference to the new
			// instance.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/github/druk/dnssd/InternalDNSSDService$DnssdServiceListener;Lcom/github/druk/dnssd/DNSSDService;)V", this.GetType (), __args);
			// TransferLocalRef hands ownership of that local reference to this wrapper. The handle
			// is attached here, between the start and finish steps, so this object is already
			// bound to the Java instance when the constructor signature is run.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation with the same constructor signature and arguments, now that the
			// handle is set.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/github/druk/dnssd/InternalDNSSDService$DnssdServiceListener;Lcom/github/druk/dnssd/DNSSDService;)V", this, __args);
		}

		/// <summary>
		/// Delegate Java uses when it calls stop on an instance whose managed type overrides Stop.
		/// The Register attribute on Stop names GetStopHandler to make that link.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Resolves the managed peer and calls the virtual Stop, so a managed override runs when
		/// Java calls stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Druk.Dnssd.InternalDNSSDService __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.InternalDNSSDService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table used for both the class handle and the instance calls made by the
		/// constructor and Stop.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/InternalDNSSDService", typeof (InternalDNSSDService));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='InternalDNSSDService']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// Looks up the Java stop method by its name-and-signature key and calls it on this
			// instance. A null argument list matches its empty parameter list.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}
		/// <summary>
		/// Wraps a Java DnssdServiceListener so managed code can call it. The IDnssdServiceListener
		/// interface's Register attribute names this class and its handler getters, which connects
		/// the two.
		/// </summary>
		[global::Android.Runtime.Register ("com/github/druk/dnssd/InternalDNSSDService$DnssdServiceListener", DoNotGenerateAcw=true)]
		internal class IDnssdServiceListenerInvoker : global::Java.Lang.Object, global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener {
			/// <summary>
			/// Interface class handle, used only by Validate. class_ref holds the wrapped object's
			/// concrete runtime class.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose objects do not implement DnssdServiceListener before the base
			/// constructor runs, naming the object's actual class in the exception.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					                                               JNIEnv.GetClassNameFromInstance (handle), "com.github.druk.dnssd.InternalDNSSDService.DnssdServiceListener"));
				return handle;
			}

			/// <summary>
			/// Releases this instance's global class reference and sets it to zero so a repeated
			/// Dispose does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference for later method lookups, then
			/// frees the temporary local reference.
			/// </summary>
			public IDnssdServiceListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onServiceStarting;
#pragma warning disable 0169
			static Delegate GetOnServiceStartingHandler ()
			{
				if (cb_onServiceStarting == null)
					cb_onServiceStarting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnServiceStarting);
				return cb_onServiceStarting;
			}

			/// <summary>
			/// Java-side entry for onServiceStarting. It finds the managed listener behind the JNI
			/// this-pointer and calls it.
			/// </summary>
			static void n_OnServiceStarting (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnServiceStarting ();
			}
#pragma warning restore 0169

			IntPtr id_onServiceStarting;
			/// <summary>
			/// Looks up the method ID on first use, then calls the Java onServiceStarting()V method
			/// on the wrapped listener.
			/// </summary>
			public void OnServiceStarting ()
			{
				if (id_onServiceStarting == IntPtr.Zero)
					id_onServiceStarting = JNIEnv.GetMethodID (class_ref, "onServiceStarting", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onServiceStarting);
			}

			static Delegate cb_onServiceStopped;
#pragma warning disable 0169
			static Delegate GetOnServiceStoppedHandler ()
			{
				if (cb_onServiceStopped == null)
					cb_onServiceStopped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnServiceStopped);
				return cb_onServiceStopped;
			}

			/// <summary>
			/// Java-side entry for onServiceStopped, forwarding to the managed listener in the same
			/// way.
			/// </summary>
			static void n_OnServiceStopped (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.InternalDNSSDService.IDnssdServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnServiceStopped ();
			}
#pragma warning restore 0169

			IntPtr id_onServiceStopped;
			/// <summary>
			/// Looks up and caches the onServiceStopped()V method ID, then calls it on the wrapped
			/// listener.
			/// </summary>
			public void OnServiceStopped ()
			{
				if (id_onServiceStopped == IntPtr.Zero)
					id_onServiceStopped = JNIEnv.GetMethodID (class_ref, "onServiceStopped", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onServiceStopped);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/InternalDNSSDService$DnssdServiceListener", typeof (IDnssdServiceListenerInvoker));
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='InternalDNSSDService']/interface[@name='InternalDNSSDService.DnssdServiceListener']"
		[global::Android.Runtime.Register ("com/github/druk/dnssd/InternalDNSSDService$DnssdServiceListener", "", "Com.Github.Druk.Dnssd.InternalDNSSDService/IDnssdServiceListenerInvoker")]
		public interface IDnssdServiceListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='InternalDNSSDService']/interface[@name='InternalDNSSDService.DnssdServiceListener']/method[@name='onServiceStarting' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onServiceStarting", "()V", "GetOnServiceStartingHandler:Com.Github.Druk.Dnssd.InternalDNSSDService/IDnssdServiceListenerInvoker, Torrito.Binding.DNSSD.Droid")]
			void OnServiceStarting ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='InternalDNSSDService']/interface[@name='InternalDNSSDService.DnssdServiceListener']/method[@name='onServiceStopped' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onServiceStopped", "()V", "GetOnServiceStoppedHandler:Com.Github.Druk.Dnssd.InternalDNSSDService/IDnssdServiceListenerInvoker, Torrito.Binding.DNSSD.Droid")]
			void OnServiceStopped ();
		}

		/// <summary>
		/// Managed half of a Java class registered under the mono/... name. Java calls on that
		/// object arrive at OnServiceStarting and OnServiceStopped here, and each one raises the
		/// matching EventHandler field with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/github/druk/dnssd/InternalDNSSDService_DnssdServiceListenerImplementor")]
		internal sealed class IDnssdServiceListenerImplementor : global::Java.Lang.Object, IDnssdServiceListener {

			/// <summary>
			/// Object passed as the first argument to every handler this listener raises.
			/// </summary>
			object sender;

			/// <summary>
			/// Public delegate fields that can hold combined handlers. Null means nobody is
			/// subscribed, and then the matching callback does nothing.
			/// </summary>
			public EventHandler OnServiceStartingHandler;

			public EventHandler OnServiceStoppedHandler;

			/// <summary>
			/// The base call starts a Java instance of the registered class with its no-argument
			/// constructor and takes ownership of the returned local reference.
			/// </summary>
			public IDnssdServiceListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/github/druk/dnssd/InternalDNSSDService_DnssdServiceListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java no-argument constructor once the handle is attached to this
				// object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnServiceStarting ()
			{
				// Copies the field into a local first, so a handler removed between the null check
				// and the call cannot make the call fail on a null delegate.
				var __h = OnServiceStartingHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Same pattern as OnServiceStarting. A new EventArgs is passed on each call, because
			/// the event carries no data.
			/// </summary>
			public void OnServiceStopped ()
			{
				var __h = OnServiceStoppedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			/// <summary>
			/// True only when both handler fields are null. For example, after the only starting
			/// handler is removed and no stopped handler was ever added, it returns true.
			/// </summary>
			internal static bool __IsEmpty (IDnssdServiceListenerImplementor value)
			{
				return value.OnServiceStartingHandler == null && value.OnServiceStoppedHandler == null;
			}
		}

	}
}
namespace Com.Github.Druk.Dnssd {
	/// <summary>
	/// Wraps a Java QueryListener so managed code can call queryAnswered and operationFailed. It
	/// uses the same class checks, global class reference and lazily looked-up method IDs as the
	/// other invokers.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/druk/dnssd/QueryListener", DoNotGenerateAcw=true)]
	internal class IQueryListenerInvoker : global::Java.Lang.Object, global::Com.Github.Druk.Dnssd.IQueryListener {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Com.Github.Druk.Dnssd.IQueryListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IQueryListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.github.druk.dnssd.QueryListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IQueryListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I;
#pragma warning disable 0169
		static Delegate GetQueryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_IHandler ()
		{
			if (cb_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I == null)
				cb_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIILIILI_V) n_QueryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I);
			return cb_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I;
		}

		/// <summary>
		/// Java calls this for queryAnswered. The service and the InetAddress are mapped to their
		/// managed peers, the string is copied, and the five ints pass through unchanged. None of
		/// the incoming references are taken over.
		/// </summary>
		static void n_QueryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3, int p4, int p5, IntPtr native_p6, int p7)
		{
			global::Com.Github.Druk.Dnssd.IQueryListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IQueryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Druk.Dnssd.IDNSSDService p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.InetAddress p6 = global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.QueryAnswered (p0, p1, p2, p3, p4, p5, p6, p7);
		}
#pragma warning restore 0169

		IntPtr id_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I;
		/// <summary>
		/// The signature declares eight parameters: service, int, int, String, int, int,
		/// InetAddress, int. The eight slots below follow that order exactly, because JNI matches
		/// arguments by position only.
		/// </summary>
		public unsafe void QueryAnswered (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3, int p4, int p5, global::Java.Net.InetAddress p6, int p7)
		{
			if (id_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I == IntPtr.Zero)
				id_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I = JNIEnv.GetMethodID (class_ref, "queryAnswered", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;IILjava/net/InetAddress;I)V");
			// Local Java string for p3. It stays alive until the call returns and is deleted right
			// after it.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [8];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			// A null address is sent as a null Java reference; otherwise the peer's existing
			// handle is passed without making a new reference.
			__args [6] = new JValue (p6 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
			__args [7] = new JValue (p7);
			JNIEnv.CallVoidMethod  (Handle, id_queryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_I, __args);
			// Frees the only local reference this method created, once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
#pragma warning disable 0169
		static Delegate GetOperationFailed_Lcom_github_druk_dnssd_DNSSDService_IHandler ()
		{
			if (cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I == null)
				cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OperationFailed_Lcom_github_druk_dnssd_DNSSDService_I);
			return cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
		}

		/// <summary>
		/// Maps the service handle to its managed peer and forwards the int error value unchanged
		/// to OperationFailed.
		/// </summary>
		static void n_OperationFailed_Lcom_github_druk_dnssd_DNSSDService_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Github.Druk.Dnssd.IQueryListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IQueryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Druk.Dnssd.IDNSSDService p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.IDNSSDService> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OperationFailed (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
		/// <summary>
		/// Two slots in signature order, service then int. No temporary references are created, so
		/// there is nothing to free afterwards.
		/// </summary>
		public unsafe void OperationFailed (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1)
		{
			if (id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I == IntPtr.Zero)
				id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I = JNIEnv.GetMethodID (class_ref, "operationFailed", "(Lcom/github/druk/dnssd/DNSSDService;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I, __args);
		}

		/// <summary>
		/// Peer-member table for QueryListener, which supplies the interface class handle and
		/// ManagedPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/QueryListener", typeof (IQueryListenerInvoker));
	}
}
