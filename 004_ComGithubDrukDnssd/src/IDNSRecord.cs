/*
 * Binds the Java DNSRecord interface, so Remove and Update become Java calls through the JNI
 * signatures in their Register attributes.
 */
using System;
using Android.Runtime;

namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DNSRecord']"
	[Register ("com/github/druk/dnssd/DNSRecord", "", "Com.Github.Druk.Dnssd.IDNSRecordInvoker")]
	public interface IDNSRecord : IJavaObject, IDisposable
	{

		[Register ("remove", "()V", "GetRemoveHandler:Com.Github.Druk.Dnssd.IDNSRecordInvoker, Torrito.Binding.DNSSD.Droid")]
		void Remove ();

		/// <summary>
		/// Signature (I[BI)V: an int, a byte array, then an int.
		/// </summary>
		[Register ("update", "(I[BI)V", "GetUpdate_IarrayBIHandler:Com.Github.Druk.Dnssd.IDNSRecordInvoker, Torrito.Binding.DNSSD.Droid")]
		void Update (int p0, byte[]? p1, int p2);
	}
}
