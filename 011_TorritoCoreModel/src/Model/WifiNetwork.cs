/*
 * A Wi-Fi network's name, security and signal strength, held as public fields.
 */
namespace Torrito.Core.Model.Model
{
	public class WifiNetwork
	{
        public string SSID;
        public string Security;
        public int RSSI;
    }

   
}
