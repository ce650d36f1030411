/*
 * Managed proxy for the abstract Java exception com/github/druk/dnssd/DNSSDException, which
 * reports a failure through an integer ErrorCode. The class also mirrors the Java error constants.
 * NoError is 0. The other 29 are distinct consecutive negative values, from Unknown at -65537 down
 * to Natportmappingdisabled at -65565, so a code can be compared against them directly. The
 * managed class is abstract, so the runtime wraps a Java instance of no more specific managed type
 * in DNSSDExceptionInvoker, whose ErrorCode reads getErrorCode over JNI. Managed subclasses
 * instead implement ErrorCode, and Java reaches it through GetGetErrorCodeHandler and
 * n_GetErrorCode.
 */
using System;
using Android.Runtime;
using Java.Interop;



namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']"
	[Register ("com/github/druk/dnssd/DNSSDException", DoNotGenerateAcw=true)]
	public abstract class DNSSDException : global::Java.Lang.Exception {

		/// <summary>
		/// Raw jclass handle for DNSSDException, read from _members for code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Peer-member table for this type: it resolves the Java class by name and provides the
		/// constructor and method lookups used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/DNSSDException", typeof (DNSSDException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell a direct instance from a managed subclass when it decides between
		/// virtual and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception object; transfer decides whether this wrapper owns the
		/// reference.
		/// </summary>
		protected DNSSDException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/constructor[@name='DNSSDException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DNSSDException () : base (((global::System.IntPtr)0), JniHandleOwnership.DoNotTransfer)
		{

			// A handle set before this point means the Java object already exists, so creating
			// another would leave two Java objects for one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() makes a managed subclass create an instance of its own Java class;
			// TransferLocalRef gives the returned local reference to this wrapper.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);

			// Must follow SetHandle: it runs the Java no-argument constructor on the object just
			// attached.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cache for the delegate that carries Java calls to getErrorCode into managed code.
		/// </summary>
		static Delegate? cb_getErrorCode;
		static Delegate GetGetErrorCodeHandler ()
		{
			// Built on first request only, then returned from the cache.
			if (cb_getErrorCode is null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetErrorCode);
			return cb_getErrorCode;
		}

		/// <summary>
		/// Entry point for a Java call to getErrorCode on a managed subclass. It maps the Java this
		/// to its peer without taking the reference and returns the managed ErrorCode.
		/// </summary>
		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Druk.Dnssd.DNSSDException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The value is returned to Java as is; nothing here checks it against the constants
			// below.
			return __this.ErrorCode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/method[@name='getErrorCode' and count(parameter)=0]"
		public abstract int ErrorCode {
			// The third Register argument names GetGetErrorCodeHandler, which links Java's
			// getErrorCode to a managed override of this property.
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='ALREADY_REGISTERED']"
		[Register ("ALREADY_REGISTERED")]
		public const int AlreadyRegistered = (int) -65547;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BADKEY']"
		[Register ("BADKEY")]
		public const int Badkey = (int) -65561;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BADSIG']"
		[Register ("BADSIG")]
		public const int Badsig = (int) -65560;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BADTIME']"
		[Register ("BADTIME")]
		public const int Badtime = (int) -65559;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BAD_FLAGS']"
		[Register ("BAD_FLAGS")]
		public const int BadFlags = (int) -65543;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BAD_INTERFACE_INDEX']"
		[Register ("BAD_INTERFACE_INDEX")]
		public const int BadInterfaceIndex = (int) -65552;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BAD_PARAM']"
		[Register ("BAD_PARAM")]
		public const int BadParam = (int) -65540;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BAD_REFERENCE']"
		[Register ("BAD_REFERENCE")]
		public const int BadReference = (int) -65541;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='BAD_STATE']"
		[Register ("BAD_STATE")]
		public const int BadState = (int) -65542;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='DOUBLENAT']"
		[Register ("DOUBLENAT")]
		public const int Doublenat = (int) -65558;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='FIREWALL']"
		[Register ("FIREWALL")]
		public const int Firewall = (int) -65550;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='INCOMPATIBLE']"
		[Register ("INCOMPATIBLE")]
		public const int Incompatible = (int) -65551;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='INVALID']"
		[Register ("INVALID")]
		public const int Invalid = (int) -65549;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NAME_CONFLICT']"
		[Register ("NAME_CONFLICT")]
		public const int NameConflict = (int) -65548;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NATPORTMAPPINGDISABLED']"
		[Register ("NATPORTMAPPINGDISABLED")]
		public const int Natportmappingdisabled = (int) -65565;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NATPORTMAPPINGUNSUPPORTED']"
		[Register ("NATPORTMAPPINGUNSUPPORTED")]
		public const int Natportmappingunsupported = (int) -65564;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NATTRAVERSAL']"
		[Register ("NATTRAVERSAL")]
		public const int Nattraversal = (int) -65557;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NOAUTH']"
		[Register ("NOAUTH")]
		public const int Noauth = (int) -65555;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NOSUCHKEY']"
		[Register ("NOSUCHKEY")]
		public const int Nosuchkey = (int) -65556;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NOSUCHRECORD']"
		[Register ("NOSUCHRECORD")]
		public const int Nosuchrecord = (int) -65554;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NOT_INITIALIZED']"
		[Register ("NOT_INITIALIZED")]
		public const int NotInitialized = (int) -65545;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NO_CACHE']"
		[Register ("NO_CACHE")]
		public const int NoCache = (int) -65546;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NO_ERROR']"
		[Register ("NO_ERROR")]
		public const int NoError = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NO_MEMORY']"
		[Register ("NO_MEMORY")]
		public const int NoMemory = (int) -65539;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='NO_SUCH_NAME']"
		[Register ("NO_SUCH_NAME")]
		public const int NoSuchName = (int) -65538;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='REFUSED']"
		[Register ("REFUSED")]
		public const int Refused = (int) -65553;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='SERVICENOTRUNNING']"
		[Register ("SERVICENOTRUNNING")]
		public const int Servicenotrunning = (int) -65563;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='TRANSIENT']"
		[Register ("TRANSIENT")]
		public const int Transient = (int) -65562;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public const int Unknown = (int) -65537;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/field[@name='UNSUPPORTED']"
		[Register ("UNSUPPORTED")]
		public const int Unsupported = (int) -65544;
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']"
	[global::Android.Runtime.Register ("com/github/druk/dnssd/DNSSDException", DoNotGenerateAcw=true)]
	internal class DNSSDExceptionInvoker : global::Com.Github.Druk.Dnssd.DNSSDException {

		/// <summary>
		/// Used by the runtime around an existing Java DNSSDException when no more specific managed
		/// type applies, since the abstract base cannot be instantiated.
		/// </summary>
		public DNSSDExceptionInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Its own peer-member table, keyed to the invoker type but to the same Java class name, so
		/// method lookups still target DNSSDException.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/druk/dnssd/DNSSDException", typeof (DNSSDExceptionInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker type as the threshold, so calls on it are treated as coming from the
		/// bound type itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/class[@name='DNSSDException']/method[@name='getErrorCode' and count(parameter)=0]"
		public override unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				const string __id = "getErrorCode.()I";
				try {
					// InvokeAbstractInt32Method calls getErrorCode through the Java object's own
					// dispatch, so the Java subclass supplies the code; for example, an exception
					// whose getErrorCode yields NO_ERROR returns 0 here.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

	}
}
