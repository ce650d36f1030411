// Stand-in for an appliance's local interface during pairing (a device: not rebuilt): a plain HTTP
// server on 127.0.0.1 answering the calls of the app's PairingRestService - the Wi-Fi networks it
// sees, the home network's credentials, group mode, the signed and encrypted update exchange, the
// cloud TAN - and the DNS-SD stand-in's question which services it announces (GET mdns/). It keeps
// what it is sent: it joins the home network when the password fits, holds the group's id and key,
// checks each signed request with that key and answers encrypted and signed with it, installs the
// pending update, and hands the TAN on to the cloud (TORRITO_CLOUD_URL), which links it to the user.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Appliance
{
    public class ApplianceServer : IDisposable
    {
        const string VendorJson = "application/vnd.torrito.v1+json";
        readonly HttpListener _listener = new HttpListener();
        readonly object _lock = new object();

        /// <summary>Starts on the given port of 127.0.0.1 (0 picks a free one).</summary>
        public ApplianceServer(int port = 0)
        {
            if (port == 0)
            {
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            Port = port;
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        public int Port { get; }
        public string BaseUrl => $"http://127.0.0.1:{Port}/";
        public string FabricationNumber { get; set; } = "000700000077";
        /// <summary>The device type as the cloud and the TXT record number it (7: dishwasher), and its name in the hotspot's SSID.</summary>
        public int DeviceType { get; set; } = 7;
        public string DeviceTypeName { get; set; } = "Dishwasher";
        public string Model { get; set; } = "DW10";
        public string HostName => $"appliance-{FabricationNumber}.local.";
        public string Hotspot => $"Torrito@home-{FabricationNumber}-{DeviceTypeName}";
        /// <summary>The home networks in its range, SSID and password.</summary>
        public Dictionary<string, string> Networks { get; } = new Dictionary<string, string> { ["HomeNetwork"] = "home1234" };
        /// <summary>The network it is on: the hotspot its type names until it joins a home network, null when joining failed.</summary>
        public string Network { get => _leftHotspot ? _homeNetwork : Hotspot; private set { _homeNetwork = value; _leftHotspot = true; } }
        string _homeNetwork;
        bool _leftHotspot;
        /// <summary>The home network's credentials as the app sent them.</summary>
        public JObject WifiCredentials { get; private set; }
        public string GroupId { get; set; }
        public string GroupKey { get; set; }
        /// <summary>A newer firmware waits; until it is installed the appliance announces no cloud state.</summary>
        public bool UpdatePending { get; set; } = true;
        public bool ConnectedToCloud { get; private set; }
        public string CloudUrl { get; set; } = Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL");

        public void Dispose() => _listener.Close();

        async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(context));
            }
        }

        async Task Serve(HttpListenerContext context)
        {
            var request = context.Request;
            byte[] body;
            using (var buffer = new System.IO.MemoryStream())
            {
                await request.InputStream.CopyToAsync(buffer);
                body = buffer.ToArray();
            }
            var path = request.Url.AbsolutePath.Trim('/');
            (int status, object answer) result;
            try
            {
                if (path == "Security/Cloud/TAN") result = await ConnectToCloud(JObject.Parse(Encoding.UTF8.GetString(body)));
                else lock (_lock) result = Handle(request, path, body);
            }
            catch (Exception e) when (e is JsonException || e is CryptographicException || e is FormatException)
            {
                result = (400, null);
            }
            var response = context.Response;
            response.StatusCode = result.status;
            var bytes = result.answer is Signed signed ? Answer(response, signed) : Encoding.UTF8.GetBytes(result.answer == null ? string.Empty : JsonConvert.SerializeObject(result.answer));
            if (!(result.answer is Signed)) response.ContentType = "application/json";
            await response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            response.Close();
        }

        (int, object) Handle(HttpListenerRequest request, string path, byte[] body)
        {
            switch (request.HttpMethod + " " + path)
            {
                case "GET mdns":
                    return (200, Network != null && request.QueryString["network"] == Network ? new[] { Announcement() } : new JObject[0]);
                case "GET WLAN/Scan":
                    return (200, new { Result = Networks.Keys.Select(ssid => new { SSID = ssid, Sec = 2, RSSI = -50 }) });
                case "PUT WLAN":
                    // It takes the credentials, answers, and is then on the home network when the
                    // password fits (on none when it does not).
                    WifiCredentials = JObject.Parse(Encoding.UTF8.GetString(body));
                    var ssid = (string)WifiCredentials["SSID"];
                    if (!Networks.ContainsKey(ssid)) return (200, new[] { new { Failure = new { SSID = ssid } } });
                    Network = Networks[ssid] == (string)WifiCredentials["Key"] ? ssid : null;
                    return (200, new[] { new { Success = new { SSID = ssid } } });
                case "PUT Security/Commissioning":
                    var group = JObject.Parse(Encoding.UTF8.GetString(body));
                    GroupId = (string)group["GroupID"];
                    GroupKey = (string)group["GroupKey"];
                    return (200, new[] { new { Success = new { GroupID = GroupId } } });
                case "GET Update":
                    if (!Verified(request, string.Empty)) return (403, null);
                    return (200, new Signed(new { NewerAvailable = UpdatePending, CurrentVersion = UpdatePending ? "1.0.0" : "2.0.0", AvailableVersion = "2.0.0", Type = Model, UpdateInProgress = false }));
                case "PUT Update":
                    var signature = Signature(request);
                    if (signature == null || GroupKey == null) return (403, null);
                    var content = Decrypt(body, signature);
                    if (!Verified(request, content)) return (403, null);
                    if (!UpdatePending) return (200, new Signed(new[] { new { Failure = new { UpdateInProgress = false } } }));
                    // The update installs at once: the appliance then announces its cloud state.
                    UpdatePending = false;
                    return (200, new Signed(new[] { new { Success = new { UpdateInProgress = true } } }));
            }
            return (404, null);
        }

        /// <summary>Hands the TAN on to the cloud, which links the appliance to the user it gave the TAN to.</summary>
        async Task<(int, object)> ConnectToCloud(JObject tan)
        {
            var link = new JObject
            {
                ["Tan"] = tan["TAN"],
                ["Hostname"] = HostName,
                ["FabricationNumber"] = FabricationNumber,
                ["DeviceType"] = DeviceType,
                ["DeviceName"] = DeviceTypeName,
                ["TechnologyType"] = Model,
                ["GroupID"] = GroupId,
            };
            using (var http = new HttpClient())
            {
                var answer = await http.PostAsync(CloudUrl.TrimEnd('/') + "/Pairing/Connect", new StringContent(link.ToString(), Encoding.UTF8, "application/json"));
                if (!answer.IsSuccessStatusCode) return (403, new { message = await answer.Content.ReadAsStringAsync() });
            }
            ConnectedToCloud = true;
            return (204, null);
        }

        /// <summary>The service it announces: name, host, address, port and the TXT records.</summary>
        JObject Announcement()
        {
            var txt = new JObject { ["devicetype"] = DeviceType.ToString(), ["path"] = "/" };
            if (GroupId != null) txt["group"] = GroupId;
            if (!UpdatePending) txt["con"] = ConnectedToCloud ? "1" : "0";
            return new JObject { ["Name"] = "Torrito " + Model, ["Host"] = HostName, ["Address"] = "127.0.0.1", ["Port"] = Port, ["Txt"] = txt };
        }

        /// <summary>A JSON answer to encrypt with the group key and sign.</summary>
        class Signed
        {
            public Signed(object value) { Value = value; }
            public object Value { get; }
        }

        byte[] Answer(HttpListenerResponse response, Signed answer)
        {
            var json = Pad(JsonConvert.SerializeObject(answer.Value));
            var date = DateTime.UtcNow.ToString("R");
            var signature = Sign($"{response.StatusCode}\n{VendorJson}\n{date}\n{json}");
            response.ContentType = VendorJson;
            response.Headers["Date"] = date;
            response.Headers["X-Signature"] = GroupId + ":" + signature;
            return Encrypt(Encoding.UTF8.GetBytes(json), signature);
        }

        /// <summary>The signature of "TorritoH256 group:signature" when it names the group it holds.</summary>
        string Signature(HttpListenerRequest request)
        {
            var authorization = request.Headers["Authorization"] ?? string.Empty;
            var token = authorization.StartsWith("TorritoH256 ") ? authorization.Substring(12).Split(':') : new string[0];
            return token.Length == 2 && GroupId != null && token[0] == GroupId ? token[1] : null;
        }

        /// <summary>Signed over verb, host and path, content type, accept, date and body with the group key.</summary>
        bool Verified(HttpListenerRequest request, string content)
        {
            var signature = Signature(request);
            if (signature == null || GroupKey == null) return false;
            var message = $"{request.HttpMethod}\n{request.Headers["Host"]}{request.Url.AbsolutePath}\n{request.Headers["Content-Type"]}\n{request.Headers["Accept"]}\n{request.Headers["Date"]}\n{content}";
            return Sign(message) == signature;
        }

        string Sign(string message)
        {
            using (var hmac = new HMACSHA256(Convert.FromHexString(GroupKey)))
                return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)));
        }

        /// <summary>AES-CBC without padding, the key the group key's first 32 bytes, the IV the signature's first 16.</summary>
        Aes Cipher()
        {
            var aes = Aes.Create();
            aes.Key = Convert.FromHexString(GroupKey.Substring(0, 64));
            return aes;
        }

        byte[] Encrypt(byte[] data, string signature)
        {
            using (var aes = Cipher()) return aes.EncryptCbc(data, Convert.FromHexString(signature.Substring(0, 32)), PaddingMode.None);
        }

        string Decrypt(byte[] data, string signature)
        {
            using (var aes = Cipher()) return Encoding.UTF8.GetString(aes.DecryptCbc(data, Convert.FromHexString(signature.Substring(0, 32)), PaddingMode.None));
        }

        /// <summary>Spaces before the closing brace up to a multiple of 16, as the app pads.</summary>
        static string Pad(string json) => Encoding.UTF8.GetByteCount(json) % 16 == 0 ? json : json.Insert(json.Length - 1, new string(' ', 16 - Encoding.UTF8.GetByteCount(json) % 16));
    }
}
