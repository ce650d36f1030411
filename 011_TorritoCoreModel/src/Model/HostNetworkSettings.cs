/*
 * Network join and IP addressing settings for a host, all plain values with no validation; RSSI is
 * an integer, and the rest are strings except the WPSPBC flag.
 */
namespace Torrito.Core.Model.Model
{
	public class HostNetworkSettings
	{
		public bool WPSPBC {get;set;}
        public string SSID {get;set; }
        public int RSSI {get;set; }  
        public string  Security {get;set; }
        public string Key {get;set; }
        public string IP { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }
  
	}

   
}
