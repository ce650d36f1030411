/*
 * Binds the Java BrowseListener interface, which adds two callbacks to the inherited
 * OperationFailed. The Register attributes send calls coming from Java through the handler methods
 * on the invoker type named in each attribute.
 */
using System;
using Android.Runtime;

namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='BrowseListener']"
	[Register ("com/github/druk/dnssd/BrowseListener", "", "Com.Github.Druk.Dnssd.IBrowseListenerInvoker")]
	public interface IBrowseListener : global::Com.Github.Druk.Dnssd.IBaseListener
	{

		/// <summary>
		/// Signature (DNSSDService;IILString;String;String)V maps to the service, two ints and
		/// three nullable strings, in that order.
		/// </summary>
		[Register ("serviceFound", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetServiceFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Github.Druk.Dnssd.IBrowseListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void ServiceFound (global::Com.Github.Druk.Dnssd.IDNSSDService? p0, int p1, int p2, string? p3, string? p4, string? p5);

		/// <summary>
		/// Same parameter order and JNI signature as ServiceFound; only the Java method name
		/// differs.
		/// </summary>
		[Register ("serviceLost", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetServiceLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Github.Druk.Dnssd.IBrowseListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void ServiceLost (global::Com.Github.Druk.Dnssd.IDNSSDService? p0, int p1, int p2, string? p3, string? p4, string? p5);
	}
}
