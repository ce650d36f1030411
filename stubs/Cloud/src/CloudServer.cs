// Stand-in for the maker's cloud: a plain HTTP server on 127.0.0.1 that answers the calls
// Torrito.Core.CloudConnection makes (login, user and sign-up, devices and their state, DOP/DOP2 messages,
// hosts, gateways and their updates, countries, push, registration, autostart, consumables,
// pairing) from the data it keeps (data.json, changed in memory while it runs). Not the real
// service: one bearer token per login, no appliances behind it; gateway requests are recognised
// by their Host header.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cloud
{
    public partial class CloudServer : IDisposable
    {
        readonly TcpListener _listener;
        readonly JObject _data;
        readonly Dictionary<string, string> _tokens = new Dictionary<string, string>(); // token -> e-mail
        readonly Dictionary<string, string> _dop = new Dictionary<string, string>();    // "fab/kind/key" -> hex
        readonly JObject _push = new JObject();
        readonly JObject _autostart = new JObject();
        readonly JObject _detergent = new JObject();
        readonly JArray _groups = new JArray();
        readonly object _lock = new object();
        readonly CancellationTokenSource _stop = new CancellationTokenSource();
        string _pushToken;
        readonly string _sessionsFile; // the tokens issued, kept between starts (null: in memory only)

        /// <summary>Every request that changed a device, as "METHOD path body", oldest first.</summary>
        public List<string> Actions { get; } = new List<string>();

        /// <summary>Starts on the given port (0 picks a free one); data defaults to the embedded data.json; a sessions file keeps the sign-ins between starts.</summary>
        public CloudServer(int port = 0, string data = null, string sessionsFile = null)
        {
            _sessionsFile = sessionsFile;
            if (File.Exists(sessionsFile)) _tokens = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(sessionsFile));
            if (data == null)
            {
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Cloud.data.json"))
                using (var reader = new StreamReader(stream))
                    data = reader.ReadToEnd();
            }
            _data = JObject.Parse(data);
            // The appliances' DOP/DOP2 objects as hex, keyed "fab/DOP2/unit/object".
            foreach (var dop in (_data["dop"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                _dop[dop.Name] = (string)dop.Value;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        public int Port { get; }

        void KeepSessions()
        {
            if (_sessionsFile != null) File.WriteAllText(_sessionsFile, JsonConvert.SerializeObject(_tokens));
        }

        public string BaseUrl => $"http://127.0.0.1:{Port}/";

        public void Dispose()
        {
            _stop.Cancel();
            _listener.Stop();
        }

        async Task AcceptLoop()
        {
            while (!_stop.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        async Task Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var head = await ReadHead(stream);
                if (head == null) return;
                var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                var first = lines[0].Split(' ');
                var headers = lines.Skip(1).Where(l => l.Contains(':'))
                    .ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLowerInvariant(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                var body = new byte[headers.TryGetValue("content-length", out var length) ? int.Parse(length) : 0];
                for (int read = 0; read < body.Length;)
                    read += await stream.ReadAsync(body, read, body.Length - read);

                int status; byte[] answer; string type = "application/json";
                try
                {
                    object result;
                    lock (_lock)
                        (status, result) = Handle(first[0], first[1], headers, Encoding.UTF8.GetString(body));
                    if (result is byte[] bytes) { answer = bytes; type = "application/octet-stream"; }
                    else if (result is HtmlPage page) { answer = Encoding.UTF8.GetBytes(page.Html); type = "text/html; charset=utf-8"; }
                    else answer = Encoding.UTF8.GetBytes(result == null ? string.Empty : result is string s ? s : JsonConvert.SerializeObject(result));
                }
                catch (Exception e)
                {
                    status = 400;
                    answer = Encoding.UTF8.GetBytes(e.Message);
                }
                var response = $"HTTP/1.1 {status} {(HttpStatusCode)status}\r\nContent-Type: {type}\r\nContent-Length: {answer.Length}\r\nConnection: close\r\n\r\n";
                await stream.WriteAsync(Encoding.ASCII.GetBytes(response));
                await stream.WriteAsync(answer);
            }
        }

        static async Task<string> ReadHead(NetworkStream stream)
        {
            var head = new List<byte>();
            var one = new byte[1];
            while (!(head.Count >= 4 && head[head.Count - 4] == '\r' && head[head.Count - 3] == '\n' && head[head.Count - 2] == '\r' && head[head.Count - 1] == '\n'))
            {
                if (await stream.ReadAsync(one, 0, 1) == 0) return null;
                head.Add(one[0]);
            }
            return Encoding.ASCII.GetString(head.ToArray(), 0, head.Count - 4);
        }

        (int, object) Handle(string method, string target, Dictionary<string, string> headers, string body)
        {
            var query = target.Contains('?') ? target.Substring(target.IndexOf('?') + 1) : string.Empty;
            var path = (target.Contains('?') ? target.Substring(0, target.IndexOf('?')) : target)
                .Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            var root = path.FirstOrDefault() ?? string.Empty;
            var host = headers.TryGetValue("host", out var h) ? h.Split(':')[0] : "127.0.0.1";

            if (root == "Login" && method == "POST")
            {
                var login = JObject.Parse(body);
                var user = Users.FirstOrDefault(u => (string)u["Email"] == (string)login["Email"] && (string)u["Password"] == (string)login["Password"]);
                if (user == null) return (401, new { message = "E-mail address or password is wrong." });
                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = (string)user["Email"];
                KeepSessions();
                return (200, new { AppToken = token, AppTokenValidity = DateTime.UtcNow.AddDays(30).ToString("o") });
            }
            if (root == "Countries" && method == "GET") return (200, _data["countries"]);
            if (root == "Pairing" && method == "POST") return ConnectAppliance(body);
            if (Page(method, root) is HtmlPage html) return (200, html);
            var account = AccountWithoutSession(method, root, body);
            if (account != null) return account.Value;

            var email = headers.TryGetValue("authorization", out var auth) && auth.StartsWith("Bearer ") && _tokens.TryGetValue(auth.Substring(7), out var e) ? e : null;
            if (email == null) return (401, new { message = "Not signed in." });
            var profile = Users.First(u => (string)u["Email"] == email);
            if (Shop(method, path, email, body) is { } shop) return shop;

            // A request meant for a gateway names it in the Host header.
            if (root == "Update")
            {
                if (!(Hosts[host] is JObject gateway)) return (404, new { message = $"Unknown host {host}." });
                var firmware = (JObject)gateway["Firmware"];
                if (method == "GET") return (200, firmware);
                if (!(bool)firmware["NewerAvailable"]) return (200, new[] { new { Failure = new { Success = false } } });
                firmware["UpdateInProgress"] = true;
                return (200, new[] { new { Success = new { UpdateInProgress = true } } });
            }

            switch (method + " " + root)
            {
                case "DELETE Login":
                    _tokens.Remove(auth.Substring(7));
                    KeepSessions();
                    return (204, null);
                case "PUT Password":
                    var change = JObject.Parse(body);
                    if ((string)change["OldPassword"] != (string)profile["Password"]) return (400, new { message = "The old password is wrong." });
                    profile["Password"] = change["NewPassword"];
                    return (204, null);
                case "GET User":
                    return (200, profile["Profile"]);
                case "PUT User":
                    return UpdateUser(profile, body);
                case "POST User":
                    var check = JObject.Parse(body);
                    return ((string)check["Email"] == email && (string)check["Password"] == (string)profile["Password"]) ? (204, null) : (401, new { message = "Wrong password." });
                case "GET Hosts":
                    if (path.Length == 1) return (200, HostList());
                    return HostResource(method, path, body);
                case "PUT Hosts":
                case "DELETE Hosts":
                    return HostResource(method, path, body);
                case "GET Devices":
                    if (path.Length == 1) return (200, new JArray(Devices.Properties().Select(p => p.Value)));
                    return DeviceResource(method, path, query, body);
                case "PUT Devices":
                case "POST Devices":
                case "DELETE Devices":
                    return DeviceResource(method, path, query, body);
                case "GET Products":
                    return (200, new JObject(Devices.Properties().Select(p => new JProperty(p.Name, p.Value["ProductList"] ?? new JArray()))));
                case "GET Accessories":
                    return (200, _data["accessories"]);
                case "GET Beans":
                    return (200, _data["beans"]);
                case "GET TabCount":
                    return (200, new { tabCount = (string)_data["tabCount"] });
                case "PUT TabCount":
                    _data["tabCount"] = JObject.Parse(body)["tabCount"];
                    // The count is the tabs' level of the user's dishwashers (their TabsHome product).
                    foreach (var tabs in Devices.Properties().SelectMany(p => p.Value["ProductList"] ?? new JArray()).Where(p => (int)p["AccessType"] == 19))
                        tabs["Level"] = (int)_data["tabCount"];
                    return (204, null);
                case "GET Push":
                    if (path.Length > 1) return _pushToken == null ? (404, null) : (200, new { PushToken = _pushToken });
                    return (200, new JArray(_push.Properties().Select(p => p.Value)));
                case "PUT Push":
                    if (path.Length < 2) return (400, null);
                    if (path[1] == "Token") _pushToken = (string)JObject.Parse(body)["PushToken"];
                    else _push[path[1]] = JObject.Parse(body);
                    return (204, null);
                case "GET Registration":
                    return (200, new JArray(Unregistered.Select(f => Devices[(string)f]).Where(d => d != null)));
                case "POST Registration":
                    var registration = JObject.Parse(body);
                    var known = Unregistered.FirstOrDefault(f => (string)f == (string)registration["FabricationNumber"]);
                    if (known == null) return (404, new { message = "Appliance unknown or already registered." });
                    known.Remove();
                    return (204, null);
                case "GET Autostart":
                    return (200, _autostart[path.ElementAtOrDefault(1) ?? string.Empty] ?? new JArray());
                case "PUT Autostart":
                    // Each plan gets its part of the day from its start time: Morning before 12:00, Midday before 18:00, then Evening.
                    var plans = JArray.Parse(body);
                    foreach (var plan in plans)
                    {
                        var hour = plan["Start"].ToObject<DateTimeOffset>().Hour;
                        plan["TimeOfDay"] = hour < 12 ? 1 : hour < 18 ? 2 : 3;
                    }
                    _autostart[path[1]] = plans;
                    Actions.Add($"{method} {string.Join("/", path)} {body}");
                    return (204, null);
                case "GET ExternalDetergent":
                    return _detergent.Count == 0 ? (204, null) : (200, _detergent);
                case "PUT ExternalDetergent":
                    // The cloud's estimate of the level starts at the level the user set.
                    _detergent[path[1]] = JObject.Parse(body);
                    _detergent[path[1]]["detergentEstimatedLevel"] = _detergent[path[1]]["detergentLevel"];
                    return (204, null);
                case "GET TAN":
                    return (200, new { Tan = IssueTan(email) });
                case "GET GroupKeyId":
                    return (200, _groups);
                case "PUT GroupKeyId":
                    var group = JObject.Parse(body);
                    if (!(Hosts[(string)group["host"]] is JObject groupHost)) return (503, new { message = "Host not known in the cloud yet." });
                    groupHost["GroupID"] = group["groupId"];
                    if (!_groups.Any(g => (string)g["groupId"] == (string)group["groupId"]))
                        _groups.Add(new JObject { ["groupKey"] = group["groupKey"], ["groupId"] = group["groupId"] });
                    return (204, null);
            }
            return (404, new { message = $"No resource {method} {target}." });
        }

        (int, object) HostResource(string method, string[] path, string body)
        {
            if (!(Hosts[path[1]] is JObject host)) return (404, new { message = $"Unknown host {path[1]}." });
            var part = path.ElementAtOrDefault(2);
            if (method == "DELETE" && part == null)
            {
                host.Parent.Remove();
                foreach (var device in Devices.Properties().Where(p => (string)p.Value["Hostname"] == path[1]).ToList())
                    device.Remove();
                return (204, null);
            }
            if (part == "NetworkSettings" && method == "GET") return (200, host["NetworkSettings"] ?? new JObject());
            if (part == "NetworkSettings" && method == "PUT") { host["NetworkSettings"] = JObject.Parse(body); return (204, null); }
            if (part == "RemoteAccess" && method == "GET") return (200, host["RemoteAccess"] ?? new JObject { ["CloudStatus"] = 0 });
            return (404, null);
        }

        (int, object) DeviceResource(string method, string[] path, string query, string body)
        {
            if (!(Devices[path[1]] is JObject device)) return (404, new { message = $"Unknown appliance {path[1]}." });
            var part = path.ElementAtOrDefault(2);
            if (method == "GET" && part == null) return (200, device);
            if (method == "DELETE" && part == null) { device.Parent.Remove(); return (204, null); }
            if (method == "GET" && part == "Products") return (200, device["ProductList"] ?? new JArray());
            if (part == "DOP" || part == "DOP2")
            {
                var key = $"{path[1]}/{string.Join("/", path.Skip(2))}";
                if (method == "GET")
                {
                    if (!_dop.TryGetValue(key, out var hex)) return (404, new { message = $"No data at {key}." });
                    return part == "DOP" ? (200, new { Response = "00000000" + hex }) : (200, (object)Convert.FromHexString(hex));
                }
                _dop[key] = (string)JObject.Parse(body)["Payload"];
                Actions.Add($"{method} {string.Join("/", path)} {body}");
                // A program chosen on the appliance (DOP program choice 8906: its second byte; DOP2 program select 2/1577: its first attribute, when the object holds it;
                // the dishwasher's program request 2/1589: the program after its version) becomes the state's program.
                var chosen = key.EndsWith("/DOP/8906") ? Convert.ToInt32(_dop[key].Substring(2, 2), 16) : key.EndsWith("/DOP2/2/1577") && _dop[key].Substring(24, 4) == "0001" ? Convert.ToInt32(_dop[key].Substring(30, 4), 16)
                    : key.EndsWith("/DOP2/2/1589") ? Convert.ToInt32(_dop[key].Substring(4, 4), 16) : (int?)null;
                if (chosen != null) device["DeviceState"]["ProgramId"] = chosen;
                if (key.EndsWith("/DOP/8906"))
                {
                    // A DOP program choice's first 4 bytes (version, program, extras bit field) are the active parameters of the program selection the app reads (89070100).
                    if (_dop.TryGetValue($"{path[1]}/DOP/89070100", out var active))
                        _dop[$"{path[1]}/DOP/89070100"] = _dop[key].Substring(0, 8) + active.Substring(8);
                    // Its extras are those of the appliance's program select 2/1577 too (selection parameters' extras 4/3: short, intensive lower basket, energy save,
                    // dry, soak, pre-wash; in the choice's bit field bits 0, 3, 1, 2, 4, 5), where the object holds them.
                    var extras = Convert.ToInt32(_dop[key].Substring(4, 2), 16);
                    for (var extra = 1; extra <= 6; extra++)
                        SetDop2(path[1], 1577, (extras >> ("031245"[extra - 1] - '0')) & 1, 4, 3, extra);
                }
                // As on the appliance, the chosen program is the program (1) of the program attributes in its device context 2/1585 (5) and its program
                // selection context 2/1574 (6), and its duration (the device's ProgramDurations, in minutes) the remaining duration (3) there and the state's remaining time.
                if (chosen != null)
                {
                    SetDop2(path[1], 1585, chosen.Value, 5, 1);
                    SetDop2(path[1], 1574, chosen.Value, 6, 1);
                    if (device["ProgramDurations"]?[chosen.ToString()] is JToken minutes)
                    {
                        SetDop2(path[1], 1574, (int)minutes, 6, 3);
                        device["DeviceState"]["RemainingTime"] = TimeSpan.FromMinutes((int)minutes).ToString(@"hh\:mm\:ss");
                    }
                }
                // The extras of a program select (its selection parameters' extras: dishwasher 4/3, dryer 5/6, washer 6/14) are the current values (2) of
                // the extras of its program selection context (its context parameters' extras: 1/3, 2/6, 3/16), where the context holds them.
                if (key.EndsWith("/DOP2/2/1577"))
                    foreach (var (select, selection) in new[] { (new[] { 4, 3 }, new[] { 1, 3 }), (new[] { 5, 6 }, new[] { 2, 6 }), (new[] { 6, 14 }, new[] { 3, 16 }) })
                        for (var extra = 1; Dop2Value(_dop[key], 20, select.Append(extra).ToArray(), 0) is int at; extra++)
                            SetDop2(path[1], 1574, Convert.ToInt32(_dop[key].Substring(at, 2), 16), selection.Concat(new[] { extra, 2 }).ToArray());
                if (chosen != null && key.EndsWith("/DOP2/2/1589") && (int?)device["DeviceIdentification"]["DeviceType"] == 17) Pour((JObject)device["DeviceState"], chosen.Value);
                // A TwinDos fill-level request (user request 2/1583: request 12140, container, level) sets that container's filling level in the
                // device context 2/1585 (its device attributes' container list: from its 23rd byte, one struct of 6 bytes a container, the level last).
                var context = $"{path[1]}/DOP2/2/1585";
                if (key.EndsWith("/DOP2/2/1583") && Convert.ToInt32(_dop[key].Substring(30, 4), 16) == 12140 && _dop.TryGetValue(context, out var containers))
                {
                    var at = 44 + 12 * Convert.ToInt32(_dop[key].Substring(40, 4), 16) + 10;
                    _dop[context] = containers.Substring(0, at) + _dop[key].Substring(52, 2) + containers.Substring(at + 2);
                }
                return part == "DOP" ? (200, new { Response = "00000000" + _dop[key] }) : (200, null);
            }
            Actions.Add($"{method} {string.Join("/", path)} {body}");
            if (part == "Name")
            {
                device["DeviceIdentification"]["DeviceName"] = JObject.Parse(body)["DeviceName"];
            }
            else if (part == "State")
            {
                var state = (JObject)device["DeviceState"];
                var change = JObject.Parse(body);
                // The app sends numbers as the 16-bit hex text its write formatter renders ("000c", "fffe"); the state keeps them as numbers, arrays by index.
                foreach (var hex in change.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String && ((string)v).Length == 4).ToList())
                    if (ushort.TryParse((string)hex, System.Globalization.NumberStyles.HexNumber, null, out var number)) hex.Replace((short)number);
                state.Merge(change, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Merge });
                // A start request runs the selected program; a stop or finish request ends it. A cooling
                // appliance starts super freezing (4) or super cooling (6), and ends it (5, 7) back to running.
                var action = (int?)state["ProcessAction"];
                var status = (int?)state["Status"];
                // A start also sets a running phase in the program context, a stop or finish ends it. A started program runs for its duration (the
                // device's ProgramDurations, in minutes), where the device names one.
                if (action == 1)
                {
                    state["Status"] = 5;
                    SetProgramPhase(path[1], 1);
                    if (device["ProgramDurations"]?[(string)state["ProgramId"]] is JToken duration) state["RemainingTime"] = TimeSpan.FromMinutes((int)duration).ToString(@"hh\:mm\:ss");
                }
                else if (action == 4) state["Status"] = 13;
                else if (action == 6) state["Status"] = 14;
                else if ((action == 5 && status == 13) || (action == 7 && status == 14)) state["Status"] = 5;
                else if (action == 2 || action == 7) { state["Status"] = 7; SetProgramPhase(path[1], 0); }
                if ((int?)state["Status"] == 7 && status != 7) ProgramFinished(path[1]);
                // An appliance switched on (Power 1) is on (2), switched off (Power 2) off (1).
                if (change["Power"] != null) state["Status"] = (int)change["Power"] == 1 ? 2 : 1;
            }
            return (204, null);
        }

        /// <summary>Sets the program phase in the appliance's program context (DOP2 2/1586: its second attribute, a u16 after the first one's), where it has one.</summary>
        void SetProgramPhase(string fabricationNumber, int phase)
        {
            var key = $"{fabricationNumber}/DOP2/2/1586";
            if (_dop.TryGetValue(key, out var context) && context.Length >= 44 && string.Equals(context.Substring(34, 6), "000205", StringComparison.OrdinalIgnoreCase))
                _dop[key] = context.Substring(0, 40) + phase.ToString("x4") + context.Substring(44);
        }

        /// <summary>Sets the attribute at the path (its id, then the ids inside each struct) of the appliance's DOP2 object on unit 2 to the value, where the object holds it.</summary>
        void SetDop2(string fabricationNumber, int objectId, int value, params int[] path)
        {
            var key = $"{fabricationNumber}/DOP2/2/{objectId}";
            if (_dop.TryGetValue(key, out var hex) && Dop2Value(hex, 20, path, 0) is int at && Convert.ToInt32(hex.Substring(at - 2, 2), 16) is var type && type < 16)
                _dop[key] = hex.Substring(0, at) + value.ToString("x" + Dop2Width(type)) + hex.Substring(at + Dop2Width(type));
        }

        /// <summary>Where the value of the attribute at the path (from index level) stands in the hex, reading the attributes counted at the given place; null where there is none.</summary>
        static int? Dop2Value(string hex, int at, int[] path, int level)
        {
            var count = Convert.ToInt32(hex.Substring(at, 4), 16);
            at += 4;
            for (var i = 0; i < count; i++)
            {
                var (id, type) = (Convert.ToInt32(hex.Substring(at, 4), 16), Convert.ToInt32(hex.Substring(at + 4, 2), 16));
                if (id == path[level]) return level == path.Length - 1 ? at + 6 : type == 0x10 ? Dop2Value(hex, at + 6, path, level + 1) : null;
                at = Dop2Skip(hex, at + 6, type);
            }
            return null;
        }

        /// <summary>The place after an attribute's value of the type (scalars 1-15, struct 0x10, their arrays 0x11-0x1f, string 0x20, array of structs 0x21).</summary>
        static int Dop2Skip(string hex, int at, int type)
        {
            if (type < 0x10) return at + Dop2Width(type);
            var count = Convert.ToInt32(hex.Substring(at, 4), 16);
            at += 4;
            for (var i = 0; type == 0x10 && i < count; i++) at = Dop2Skip(hex, at + 6, Convert.ToInt32(hex.Substring(at + 4, 2), 16));
            for (var i = 0; type == 0x21 && i < count; i++) at = Dop2Skip(hex, at, 0x10);
            return type == 0x10 || type == 0x21 ? at : type == 0x20 ? at + 2 * count : at + count * Dop2Width(type - 0x10);
        }

        /// <summary>The hex digits of a scalar DOP2 value of the type: 1-4 one byte, 5-7 two, 8-10 and the float four, 11-13 and the double eight.</summary>
        static int Dop2Width(int type) => type < 5 ? 2 : type < 8 ? 4 : type < 11 || type == 14 ? 8 : 16;

        /// <summary>A coffee maker pours the drink for a few seconds (running), then reports itself ready again (on, program 24000).</summary>
        void Pour(JObject state, int drink)
        {
            state["Status"] = 5;
            Task.Delay(TimeSpan.FromSeconds(3), _stop.Token).ContinueWith(poured =>
            {
                lock (_lock)
                    if ((int?)state["ProgramId"] == drink) { state["ProgramId"] = 24000; state["Status"] = 2; }
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        JArray HostList()
        {
            return new JArray(Hosts.Properties().Select(p => new JObject
            {
                ["Hostname"] = p.Name,
                ["IPAddress"] = p.Value["IPAddress"],
                ["GroupID"] = p.Value["GroupID"],
                ["Path"] = p.Value["Path"],
                ["SecurityLevel"] = p.Value["SecurityLevel"],
                ["Type"] = p.Value["Type"],
                ["Devices"] = new JArray(Devices.Properties().Select(d => d.Value).Where(d => (string)d["Hostname"] == p.Name))
            }));
        }

        IEnumerable<JToken> Users => (JArray)_data["users"];
        JObject Hosts => (JObject)_data["hosts"];
        JObject Devices => (JObject)_data["devices"];
        JArray Unregistered => (JArray)_data["unregistered"];
    }
}
