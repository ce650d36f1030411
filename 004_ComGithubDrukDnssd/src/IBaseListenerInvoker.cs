/*
 * Wraps a Java object implementing com.github.druk.dnssd.BaseListener so managed code can call it
 * through IBaseListener. The constructor checks the Java type, then holds a global reference to
 * the object's actual class. That reference backs method-ID lookup in OperationFailed and
 * ThresholdClass until Dispose releases it. The n_ handler runs the other way, turning a Java
 * operationFailed call into a call on the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Druk.Dnssd
{
	[global::Android.Runtime.Register ("com/github/druk/dnssd/BaseListener", DoNotGenerateAcw=true)]
	internal class IBaseListenerInvoker : global::Java.Lang.Object, IBaseListener {

		IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/druk/dnssd/BaseListener", typeof (IBaseListenerInvoker));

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

		/// <summary>
		/// Returns the managed object for handle, reusing an existing peer when one exists;
		/// transfer controls ownership of the reference.
		/// </summary>
		public static IBaseListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBaseListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type fails with
		/// InvalidCastException, naming both class names, before any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.github.druk.dnssd.BaseListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference and zeroes it, so a second Dispose does not delete
			// it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBaseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one because local references end
			// when the current JNI frame returns; the local one is then freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
#pragma warning disable 0169
		static Delegate GetOperationFailed_Lcom_github_druk_dnssd_DNSSDService_IHandler ()
		{
			if (cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I == null)
				cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OperationFailed_Lcom_github_druk_dnssd_DNSSDService_I);
			return cb_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
		}

		static void n_OperationFailed_Lcom_github_druk_dnssd_DNSSDService_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Github.Druk.Dnssd.IBaseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is looked up without taking ownership of its reference; the ! only silences the
			// nullability check.
			var p0 = global::Java.Lang.Object.GetObject<Com.Github.Druk.Dnssd.IDNSSDService> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OperationFailed (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I;
		public unsafe void OperationFailed (IDNSSDService? p0, int p1)
		{
			// The method ID is looked up once per instance, against this object's own class, and
			// reused on later calls.
			if (id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I == IntPtr.Zero)
				id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I = JNIEnv.GetMethodID (class_ref, "operationFailed", "(Lcom/github/druk/dnssd/DNSSDService;I)V");
			JValue* __args = stackalloc JValue [2];
			// The service goes over as its JNI reference and the int as a Java int, matching
			// "(Lcom/github/druk/dnssd/DNSSDService;I)V".
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_operationFailed_Lcom_github_druk_dnssd_DNSSDService_I, __args);
		}

	}
}
