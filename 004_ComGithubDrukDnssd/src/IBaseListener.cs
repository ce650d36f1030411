/*
 * Binds the Java interface com/github/druk/dnssd/BaseListener for managed code, with each member
 * tied by its Register attribute to a Java name, JNI signature and invoker handler.
 */
using System;
using Android.Runtime;

namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='BaseListener']"
	[Register ("com/github/druk/dnssd/BaseListener", "", "Com.Github.Druk.Dnssd.IBaseListenerInvoker")]
	public interface IBaseListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// JNI signature (DNSSDService;I)V: a service object and an int, returning nothing.
		/// </summary>
		[Register ("operationFailed", "(Lcom/github/druk/dnssd/DNSSDService;I)V", "GetOperationFailed_Lcom_github_druk_dnssd_DNSSDService_IHandler:Com.Github.Druk.Dnssd.IBaseListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void OperationFailed (global::Com.Github.Druk.Dnssd.IDNSSDService? p0, int p1);
	}
}
