using Android.Runtime;

namespace Com.Github.Druk.Dnssd {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DNSSDService']"
	[Register ("com/github/druk/dnssd/DNSSDService", "", "Com.Github.Druk.Dnssd.IDNSSDServiceInvoker")]
	public interface IDNSSDService : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DNSSDService']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Github.Druk.Dnssd.IDNSSDServiceInvoker, Torrito.Binding.DNSSD.Droid")]
		void Stop ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DomainListener']"
	[Register ("com/github/druk/dnssd/DomainListener", "", "Com.Github.Druk.Dnssd.IDomainListenerInvoker")]
	public interface IDomainListener : global::Com.Github.Druk.Dnssd.IBaseListener
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DomainListener']/method[@name='domainFound' and count(parameter)=4 and parameter[1][@type='com.github.druk.dnssd.DNSSDService'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("domainFound", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;)V", "GetDomainFound_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Handler:Com.Github.Druk.Dnssd.IDomainListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void DomainFound (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='DomainListener']/method[@name='domainLost' and count(parameter)=4 and parameter[1][@type='com.github.druk.dnssd.DNSSDService'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("domainLost", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;)V", "GetDomainLost_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Handler:Com.Github.Druk.Dnssd.IDomainListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void DomainLost (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='QueryListener']"
	[Register ("com/github/druk/dnssd/QueryListener", "", "Com.Github.Druk.Dnssd.IQueryListenerInvoker")]
	public interface IQueryListener : global::Com.Github.Druk.Dnssd.IBaseListener
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='QueryListener']/method[@name='queryAnswered' and count(parameter)=8 and parameter[1][@type='com.github.druk.dnssd.DNSSDService'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.net.InetAddress'] and parameter[8][@type='int']]"
		[Register ("queryAnswered", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;IILjava/net/InetAddress;I)V", "GetQueryAnswered_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_IILjava_net_InetAddress_IHandler:Com.Github.Druk.Dnssd.IQueryListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void QueryAnswered (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3, int p4, int p5, global::Java.Net.InetAddress p6, int p7);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='RegisterListener']"
	[Register ("com/github/druk/dnssd/RegisterListener", "", "Com.Github.Druk.Dnssd.IRegisterListenerInvoker")]
	public interface IRegisterListener : global::Com.Github.Druk.Dnssd.IBaseListener
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='RegisterListener']/method[@name='serviceRegistered' and count(parameter)=5 and parameter[1][@type='com.github.druk.dnssd.DNSSDRegistration'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("serviceRegistered", "(Lcom/github/druk/dnssd/DNSSDRegistration;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetServiceRegistered_Lcom_github_druk_dnssd_DNSSDRegistration_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Github.Druk.Dnssd.IRegisterListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void ServiceRegistered (global::Com.Github.Druk.Dnssd.IDNSSDRegistration p0, int p1, string p2, string p3, string p4);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='RegisterRecordListener']"
	[Register ("com/github/druk/dnssd/RegisterRecordListener", "", "Com.Github.Druk.Dnssd.IRegisterRecordListenerInvoker")]
	public interface IRegisterRecordListener : global::Com.Github.Druk.Dnssd.IBaseListener
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='RegisterRecordListener']/method[@name='recordRegistered' and count(parameter)=2 and parameter[1][@type='com.github.druk.dnssd.DNSRecord'] and parameter[2][@type='int']]"
		[Register ("recordRegistered", "(Lcom/github/druk/dnssd/DNSRecord;I)V", "GetRecordRegistered_Lcom_github_druk_dnssd_DNSRecord_IHandler:Com.Github.Druk.Dnssd.IRegisterRecordListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void RecordRegistered (global::Com.Github.Druk.Dnssd.IDNSRecord p0, int p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='ResolveListener']"
	[Register ("com/github/druk/dnssd/ResolveListener", "", "Com.Github.Druk.Dnssd.IResolveListenerInvoker")]
	public interface IResolveListener : global::Com.Github.Druk.Dnssd.IBaseListener
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.druk.dnssd']/interface[@name='ResolveListener']/method[@name='serviceResolved' and count(parameter)=7 and parameter[1][@type='com.github.druk.dnssd.DNSSDService'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("serviceResolved", "(Lcom/github/druk/dnssd/DNSSDService;IILjava/lang/String;Ljava/lang/String;ILjava/util/Map;)V", "GetServiceResolved_Lcom_github_druk_dnssd_DNSSDService_IILjava_lang_String_Ljava_lang_String_ILjava_util_Map_Handler:Com.Github.Druk.Dnssd.IResolveListenerInvoker, Torrito.Binding.DNSSD.Droid")]
		void ServiceResolved (global::Com.Github.Druk.Dnssd.IDNSSDService p0, int p1, int p2, string p3, string p4, int p5, global::System.Collections.Generic.IDictionary<string, string> p6);

	}

}
