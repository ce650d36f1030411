/*
 * Binds the Java DNSSDRegistration interface, a service type with two members that return
 * DNSRecord handles: the TXTRecord property and AddRecord.
 */
using Android.Runtime;

namespace Com.Github.Druk.Dnssd
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DNSSDRegistration']"
	[Register ("com/github/druk/dnssd/DNSSDRegistration", "", "Com.Github.Druk.Dnssd.IDNSSDRegistrationInvoker")]
	public interface IDNSSDRegistration : global::Com.Github.Druk.Dnssd.IDNSSDService
	{

		global::Com.Github.Druk.Dnssd.IDNSRecord? TXTRecord {
			// Only a getter is declared, mapped to Java getTXTRecord, so this property has no
			// managed setter.
			[Register ("getTXTRecord", "()Lcom/github/druk/dnssd/DNSRecord;", "GetGetTXTRecordHandler:Com.Github.Druk.Dnssd.IDNSSDRegistrationInvoker, Torrito.Binding.DNSSD.Droid")] get;
		}

		/// <summary>
		/// Signature (II[BI): two ints, a byte array, then an int; the result is a DNSRecord or
		/// null.
		/// </summary>
		[Register ("addRecord", "(II[BI)Lcom/github/druk/dnssd/DNSRecord;", "GetAddRecord_IIarrayBIHandler:Com.Github.Druk.Dnssd.IDNSSDRegistrationInvoker, Torrito.Binding.DNSSD.Droid")]
		global::Com.Github.Druk.Dnssd.IDNSRecord? AddRecord (int p0, int p1, byte[]? p2, int p3);
	}
}
