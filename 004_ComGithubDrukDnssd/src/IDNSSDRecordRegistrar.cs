/*
 * Binds the Java DNSSDRecordRegistrar interface, a service type that adds RegisterRecord, which
 * returns a DNSRecord through the invoker named in its attribute.
 */
using System;
using Android.Runtime;

namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DNSSDRecordRegistrar']"
	[Register ("com/github/druk/dnssd/DNSSDRecordRegistrar", "", "Com.Github.Druk.Dnssd.IDNSSDRecordRegistrarInvoker")]
	public interface IDNSSDRecordRegistrar : global::Com.Github.Druk.Dnssd.IDNSSDService
	{

		/// <summary>
		/// Arguments follow the JNI signature (IILString;II[BI): two ints, a string, two more ints,
		/// a byte array, then an int.
		/// </summary>
		[Register ("registerRecord", "(IILjava/lang/String;II[BI)Lcom/github/druk/dnssd/DNSRecord;", "GetRegisterRecord_IILjava_lang_String_IIarrayBIHandler:Com.Github.Druk.Dnssd.IDNSSDRecordRegistrarInvoker, Torrito.Binding.DNSSD.Droid")]
		global::Com.Github.Druk.Dnssd.IDNSRecord? RegisterRecord (int p0, int p1, string? p2, int p3, int p4, byte[]? p5, int p6);
	}
}
