/*
 * Managed proxy for the Java class com/github/druk/dnssd/DNSSDEmbedded, an open subclass of DNSSD
 * that managed code can derive from. Exit, Init, OnServiceStarting and OnServiceStopped call into
 * Java through _members. Each Register attribute also names a Get…Handler that builds a cached
 * delegate, and the matching n_ method is how a call made from Java reaches a managed override.
 * Instances are made with no arguments or with a stop-timer delay. DefaultStopTimerDelay mirrors
 * the Java constant DEFAULT_STOP_TIMER_DELAY as 5000.
 */
using System;
using Android.Runtime;
using Java.Interop;



namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']"
	[Register ("com/github/druk/dnssd/DNSSDEmbedded", DoNotGenerateAcw=true)]
	public class DNSSDEmbedded : global::Com.Github.Druk.Dnssd.DNSSD {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/DNSSDEmbedded", typeof (DNSSDEmbedded));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; it is protected so
		/// subclasses can forward to it.
		/// </summary>
		protected DNSSDEmbedded (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/constructor[@name='DNSSDEmbedded' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DNSSDEmbedded () : base (((global::System.IntPtr)0), JniHandleOwnership.DoNotTransfer)
		{

			// Skips creation when a handle is already set, such as when Java constructed the
			// object and the runtime is attaching this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java class
			// rather than a plain DNSSDEmbedded.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);

			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/constructor[@name='DNSSDEmbedded' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe DNSSDEmbedded (long stopTimerDelay) : base (((global::System.IntPtr)0), JniHandleOwnership.DoNotTransfer)
		{

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The delay goes to Java as a 64-bit long, matching the J in "(J)V"; the start and
			// finish calls must both use that signature.
			__args [0] = new JniArgumentValue (stopTimerDelay);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);

			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Holds the delegate built by GetExitHandler, so it is created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_exit;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/method[@name='exit' and count(parameter)=0]"
		[Register ("exit", "()V", "GetExitHandler")]
		public virtual unsafe void Exit ()
		{
			const string __id = "exit.()V";
			try {
				// InvokeVirtualVoidMethod dispatches virtually on a plain DNSSDEmbedded. From a
				// managed subclass it calls the Java implementation non-virtually, so an override
				// that calls base.Exit() does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetExitHandler ()
		{
			// Built only when the cache is empty; later registrations get the same delegate.
			if (cb_exit is null)
				cb_exit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Exit);
			return cb_exit;
		}

		static void n_Exit (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java this object; DoNotTransfer leaves the JNI
			// reference with the caller. The virtual call then reaches any managed override of
			// Exit.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.DNSSDEmbedded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Exit ();
		}

		static Delegate? cb_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "GetInitHandler")]
		public virtual unsafe void Init ()
		{
			const string __id = "init.()V";
			try {
				// Same virtual-or-base dispatch rule as Exit.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetInitHandler ()
		{
			if (cb_init is null)
				cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Init);
			return cb_init;
		}

		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed entry for init, resolved the same way as n_Exit.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.DNSSDEmbedded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Init ();
		}

		static Delegate? cb_onServiceStarting;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/method[@name='onServiceStarting' and count(parameter)=0]"
		[Register ("onServiceStarting", "()V", "GetOnServiceStartingHandler")]
		public override unsafe void OnServiceStarting ()
		{
			const string __id = "onServiceStarting.()V";
			try {
				// Same dispatch rule as Exit, so a managed override can call base safely.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetOnServiceStartingHandler ()
		{
			if (cb_onServiceStarting is null)
				cb_onServiceStarting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnServiceStarting);
			return cb_onServiceStarting;
		}

		static void n_OnServiceStarting (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed entry for onServiceStarting, resolved the same way as n_Exit.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.DNSSDEmbedded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnServiceStarting ();
		}

		static Delegate? cb_onServiceStopped;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/method[@name='onServiceStopped' and count(parameter)=0]"
		[Register ("onServiceStopped", "()V", "GetOnServiceStoppedHandler")]
		public override unsafe void OnServiceStopped ()
		{
			const string __id = "onServiceStopped.()V";
			try {
				// Same dispatch rule as Exit.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetOnServiceStoppedHandler ()
		{
			if (cb_onServiceStopped is null)
				cb_onServiceStopped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnServiceStopped);
			return cb_onServiceStopped;
		}

		static void n_OnServiceStopped (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed entry for onServiceStopped, resolved the same way as n_Exit.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.DNSSDEmbedded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnServiceStopped ();
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDEmbedded']/field[@name='DEFAULT_STOP_TIMER_DELAY']"
		[Register ("DEFAULT_STOP_TIMER_DELAY")]
		public const int DefaultStopTimerDelay = (int) 5000;

	}
}
