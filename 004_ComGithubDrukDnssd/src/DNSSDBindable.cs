/*
 * Managed proxy for the Java class com/github/druk/dnssd/DNSSDBindable, a sealed subclass of
 * DNSSD. Every call on it is forwarded over JNI. All members look up their Java class and method
 * IDs through the single static _members table, so the Java type name given there must match the
 * Register attribute. Construction from a Context creates the Java object and attaches its handle
 * to this wrapper. GetNameForIfIndex, OnServiceStarting and OnServiceStopped then invoke the Java
 * methods directly. The empty connector strings in the Register attributes mean Java has no path
 * back into a managed override of these methods.
 */
using System;
using Android.Runtime;
using Java.Interop;



namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDBindable']"
	[Register ("com/github/druk/dnssd/DNSSDBindable", DoNotGenerateAcw=true)]
	public sealed class DNSSDBindable : global::Com.Github.Druk.Dnssd.DNSSD {
		/// <summary>
		/// Raw jclass handle taken from _members, for code in this assembly that needs the Java
		/// class itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/DNSSDBindable", typeof (DNSSDBindable));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding stops, so the runtime can tell
		/// a direct instance from a managed subclass when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given JNI reference.
		/// </summary>
		internal DNSSDBindable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDBindable']/constructor[@name='DNSSDBindable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DNSSDBindable (global::Android.Content.Context? context) : base (((global::System.IntPtr)0), JniHandleOwnership.DoNotTransfer)
		{

			// A nonzero handle means the Java object already exists, as when Java created it and
			// the runtime is building this peer, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is passed to Java as a null reference rather than throwing.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// TransferLocalRef hands the returned local reference to this wrapper.
			// FinishCreateInstance then runs the Java constructor, so both steps must agree on the
			// "(Landroid/content/Context;)V" signature and the same argument array.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);

			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDBindable']/method[@name='getNameForIfIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getNameForIfIndex", "(I)Ljava/lang/String;", "")]
		public unsafe string? GetNameForIfIndex (int ifIndex)
		{
			const string __id = "getNameForIfIndex.(I)Ljava/lang/String;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (ifIndex);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// TransferLocalRef lets GetString release the local reference after copying the Java
			// string; a null Java result comes back as a null string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDBindable']/method[@name='onServiceStarting' and count(parameter)=0]"
		[Register ("onServiceStarting", "()V", "")]
		public override unsafe void OnServiceStarting ()
		{
			const string __id = "onServiceStarting.()V";
			try {
				// Dispatches through the Java object's own method table, so an override in a Java
				// subclass is the one that runs; OnServiceStopped below works the same way.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDBindable']/method[@name='onServiceStopped' and count(parameter)=0]"
		[Register ("onServiceStopped", "()V", "")]
		public override unsafe void OnServiceStopped ()
		{
			const string __id = "onServiceStopped.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
