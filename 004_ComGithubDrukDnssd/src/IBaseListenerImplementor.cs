/*
 * Bridges the Java BaseListener callback to a .NET event. The Java-callable object forwards
 * operationFailed to Handler, wraps its two arguments in BaseEventArgs and passes the stored
 * sender as the event source.
 */
using System;
using Android.Runtime;
using Java.Interop;



namespace Com.Github.Druk.Dnssd {
	[global::Android.Runtime.Register ("mono/com/github/druk/dnssd/BaseListenerImplementor")]
	sealed class IBaseListenerImplementor : global::Java.Lang.Object, global::Com.Github.Druk.Dnssd.IBaseListener {


		object sender;
		public IBaseListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/github/druk/dnssd/BaseListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public System.EventHandler<Com.Github.Druk.Dnssd.BaseEventArgs>? Handler;
		public void OperationFailed (IDNSSDService? p0, int p1)
		{
			// Copying Handler first means a subscriber removed on another thread after the null
			// check cannot lead to a call through null.
			var __h = Handler;
			if (__h != null)
				__h (this.sender, new Com.Github.Druk.Dnssd.BaseEventArgs (p0, p1));
		}

		internal static bool __IsEmpty (Com.Github.Druk.Dnssd.IBaseListenerImplementor value)
		{
			// True when no handler is attached.
			return value.Handler == null;
		}
	}
}
