/*
 * Wraps Java objects typed as the abstract com/github/druk/dnssd/DNSSD when the runtime needs a
 * concrete managed class for them. Its own _members table uses the same Java class name, and both
 * lifecycle callbacks are forwarded to the Java object with virtual dispatch.
 */
using ArgumentNullException = System.ArgumentNullException;

namespace Com.Github.Druk.Dnssd {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSD']"
	[global::Android.Runtime.Register ("com/github/druk/dnssd/DNSSD", DoNotGenerateAcw=true)]
	internal class DNSSDInvoker : global::Com.Github.Druk.Dnssd.DNSSD {

		/// <summary>
		/// Takes an existing JNI reference; transfer decides whether this wrapper owns it.
		/// </summary>
		public DNSSDInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/druk/dnssd/DNSSD", typeof (DNSSDInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker type so calls on it are not mistaken for calls from a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSD']/method[@name='onServiceStarting' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onServiceStarting", "()V", "GetOnServiceStartingHandler")]
		public override unsafe void OnServiceStarting ()
		{
			const string __id = "onServiceStarting.()V";
			try {
				// InvokeAbstractVoidMethod always uses the Java object's own override, which an
				// abstract Java method requires.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSD']/method[@name='onServiceStopped' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onServiceStopped", "()V", "GetOnServiceStoppedHandler")]
		public override unsafe void OnServiceStopped ()
		{
			const string __id = "onServiceStopped.()V";
			try {
				// Forwarded the same way as OnServiceStarting.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
