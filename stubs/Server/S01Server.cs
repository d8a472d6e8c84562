// Replacement of the device server S01.ashx, the one server the app talks to under several host names.
// It answers every M= the app sends from a JSON data file and from what devices upload; the protocol is
// written down in README.md beside this file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ELRIZA.Server
{
    public class S01Server
    {
        JObject Data;
        HttpListener Listener;
        readonly object Locker = new object();
        readonly List<JObject> Log = new List<JObject>();
        // Inbox queues, built from the data file at Start: user id -> envelopes, asset id -> envelopes.
        readonly Dictionary<int, List<JObject>> UserQueue = new Dictionary<int, List<JObject>>();
        readonly Dictionary<int, List<JObject>> AssetQueue = new Dictionary<int, List<JObject>>();
        int NextOutboxId = 1;

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/S01.ashx"; } }
        public Action<string> Trace;

        public S01Server(string dataFile)
        {
            Data = JObject.Parse(File.ReadAllText(dataFile));
        }

        /// <summary>
        /// Port 0 takes a free local port.
        /// </summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            BuildQueues();
            Listener = new HttpListener();
            Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            Listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            Listener.Close();
        }

        /// <summary>
        /// What devices have posted with this M= (case-insensitive), oldest first: {M, Query, Body}.
        /// </summary>
        public List<JObject> Received(string m)
        {
            lock (Locker)
            {
                return Log.Where(i => string.Equals((string)i["M"], m, StringComparison.OrdinalIgnoreCase)).ToList();
            }
        }

        void Loop()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = Listener.GetContext();
                }
                catch
                {
                    return;
                }
                Handle(ctx);
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            byte[] reply;
            string type = "application/json; charset=utf-8";
            string m = "";
            try
            {
                if (!ctx.Request.Url.AbsolutePath.Equals("/S01.ashx", StringComparison.OrdinalIgnoreCase))
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
                }
                var q = ParseQuery(ctx.Request.RawUrl);
                m = Get(q, "M");
                var body = new MemoryStream();
                ctx.Request.InputStream.CopyTo(body);
                lock (Locker)
                {
                    if (m.ToUpperInvariant() == "FILE")
                    {
                        type = "application/octet-stream";
                        reply = GetFile(q);
                    }
                    else if (ctx.Request.HttpMethod == "POST")
                    {
                        reply = Encoding.UTF8.GetBytes(Post(m, q, body.ToArray()));
                    }
                    else
                    {
                        reply = Encoding.UTF8.GetBytes(Answer(m, q));
                    }
                }
            }
            catch (Exception ex)
            {
                reply = Encoding.UTF8.GetBytes(Error(ex.Message));
            }
            if (Trace != null)
            {
                string text = type.StartsWith("application/json") ? Encoding.UTF8.GetString(reply) : reply.Length + " bytes";
                Trace(ctx.Request.HttpMethod + " M=" + m + " -> " + (text.Length > 200 ? text.Substring(0, 200) + "..." : text));
            }
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// The app does not URL-encode its values, so each value is unescaped once at most.
        /// </summary>
        static Dictionary<string, string> ParseQuery(string rawUrl)
        {
            var q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int i = rawUrl.IndexOf('?');
            if (i < 0) return q;
            foreach (string part in rawUrl.Substring(i + 1).Split('&'))
            {
                int e = part.IndexOf('=');
                if (e > 0) q[part.Substring(0, e)] = Uri.UnescapeDataString(part.Substring(e + 1));
            }
            return q;
        }

        static string Get(Dictionary<string, string> q, string key)
        {
            string v;
            return q.TryGetValue(key, out v) ? v : "";
        }

        static int GetInt(Dictionary<string, string> q, string key)
        {
            int v;
            return int.TryParse(Get(q, key), out v) ? v : 0;
        }

        static string Error(string code)
        {
            return new JObject { ["Status"] = "Error", ["Error"] = code }.ToString(Formatting.None);
        }

        static string Ok(string value)
        {
            return new JObject { ["Status"] = "Ok", ["Error"] = value }.ToString(Formatting.None);
        }

        IEnumerable<JObject> List(string key)
        {
            var a = Data[key] as JArray;
            if (a == null)
            {
                a = new JArray();
                Data[key] = a;
            }
            return a.Children<JObject>().ToList();
        }

        JObject User(int id)
        {
            return List("Users").FirstOrDefault(u => (int)u["Login"]["Id"] == id);
        }

        JObject Contact(int id)
        {
            return List("Contacts").FirstOrDefault(c => (int)c["ContactId"] == id);
        }

        JObject Catalogue(int stockId)
        {
            return List("StockCatalogue").FirstOrDefault(s => (int)s["Id"] == stockId) ?? new JObject();
        }

        static bool Same(JToken a, string b)
        {
            return string.Equals((string)a, b, StringComparison.OrdinalIgnoreCase);
        }

        static int NextId(IEnumerable<JObject> items, string key)
        {
            return items.Select(i => (int)i[key]).DefaultIfEmpty(0).Max() + 1;
        }

        // ---------------------------------------------------------------- GET

        string Answer(string m, Dictionary<string, string> q)
        {
            switch (m.ToUpperInvariant())
            {
                case "DEVICE": return Device(Get(q, "id"));
                case "LOGIN":
                    {
                        var user = List("Users").FirstOrDefault(u => (string)u["Code"] == Get(q, "code") && Same(u["CustomerID"], Get(q, "C")));
                        return user == null ? Error("unknown") : user["Login"].ToString(Formatting.None);
                    }
                case "GETMESSAGE": return Next(UserQueue, GetInt(q, "R"), GetInt(q, "O"));
                case "GETMESSAGEA": return Next(AssetQueue, GetInt(q, "A"), GetInt(q, "O"));
                case "CONTACTLIST":
                    {
                        string s = Get(q, "search");
                        var found = List("Contacts").Where(c => new[] { "ContactName", "ContactPerson", "ContactStreet", "ContactTown", "ContactPostCode" }
                            .Any(k => ((string)c[k] ?? "").IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0));
                        return new JArray(found).ToString(Formatting.None);
                    }
                case "CONTACTDETAIL":
                    {
                        var c = Contact(GetInt(q, "contactId"));
                        return c == null ? Error("unknown") : c.ToString(Formatting.None);
                    }
                case "STOCKSEARCH":
                    {
                        var found = List("StockCatalogue").Where(s => (Get(q, "make") == "" || Same(s["Make"], Get(q, "make")))
                            && (Get(q, "model") == "" || Same(s["Model"], Get(q, "model")))
                            && (Get(q, "number") == "" || Same(s["Number"], Get(q, "number"))));
                        return new JArray(found.Select(s => new JObject { ["Make"] = s["Make"], ["Model"] = s["Model"], ["Number"] = s["Number"], ["StockId"] = s["Id"] })).ToString(Formatting.None);
                    }
                case "STOCKITEMSEARCH":
                    {
                        var found = List("StockItems").Where(i => Same(i["Ref"], Get(q, "ref")));
                        return new JArray(found.Select(i => ItemJson(i, "ItemId"))).ToString(Formatting.None);
                    }
                case "STOCKITEMCONTACT":
                    {
                        var found = List("StockItems").Where(i => (int?)i["ContactId"] == GetInt(q, "contactId"));
                        return new JArray(found.Select(i => { var o = ItemJson(i, "ItemID"); o["Reference"] = i["Ref"]; return o; })).ToString(Formatting.None);
                    }
                case "STOCKITEMGETFIELDS":
                    {
                        var item = List("StockItems").FirstOrDefault(i => (int)i["Id"] == GetInt(q, "itemId"));
                        var fields = new JArray();
                        if (item != null && item["Fields"] is JObject)
                            foreach (var f in ((JObject)item["Fields"]).Properties())
                                fields.Add(new JObject { ["Id"] = int.Parse(f.Name), ["Value"] = f.Value });
                        return new JObject { ["ItemId"] = GetInt(q, "itemId"), ["Fields"] = fields }.ToString(Formatting.None);
                    }
                case "DEFECTOPEN":
                    return new JArray(List("OpenDefects").Where(d => (int?)d["Asset_Id"] == GetInt(q, "A"))).ToString(Formatting.None);
                case "JOBHISTO":
                    {
                        var found = List("JobHistory").Where(h => q.ContainsKey("contactId") ? (int?)h["ContactId"] == GetInt(q, "contactId") : (int?)h["StockItemId"] == GetInt(q, "stockItemId"));
                        return new JArray(found).ToString(Formatting.None);
                    }
                case "COORDCHECK":
                    {
                        double lat = ParseDouble(Get(q, "lat")), lng = ParseDouble(Get(q, "lng"));
                        var near = List("Contacts").OrderBy(c => Math.Pow((double)c["ContactCenter"]["Latitude"] - lat, 2) + Math.Pow((double)c["ContactCenter"]["Longitude"] - lng, 2)).FirstOrDefault();
                        return new JObject
                        {
                            ["Road"] = near == null ? "" : near["ContactStreet"],
                            ["City"] = near == null ? "" : near["ContactTown"],
                            ["PostCode"] = near == null ? "" : near["ContactPostCode"],
                            ["Groups"] = new JArray(List("ContactGroups"))
                        }.ToString(Formatting.None);
                    }
                case "ADDCHECK":
                    {
                        var parts = Get(q, "add").Split(',').Select(p => p.Trim()).ToArray();
                        var c = List("Contacts").FirstOrDefault(x => parts.Length == 3 && (parts[2] != "" ? Same(x["ContactPostCode"], parts[2]) : Same(x["ContactStreet"], parts[0]) && Same(x["ContactTown"], parts[1])));
                        return new JObject { ["Latitude"] = c == null ? 0 : c["ContactCenter"]["Latitude"], ["Longitude"] = c == null ? 0 : c["ContactCenter"]["Longitude"] }.ToString(Formatting.None);
                    }
                case "DRIVERSCORE":
                    {
                        var user = User(GetInt(q, "R"));
                        return user == null || user["Score"] == null ? Error("unknown") : user["Score"].ToString(Formatting.None);
                    }
            }
            return Error("unknown M");
        }

        static double ParseDouble(string s)
        {
            double d;
            return double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        JObject ItemJson(JObject item, string idKey)
        {
            var s = Catalogue((int)item["StockId"]);
            return new JObject { [idKey] = item["Id"], ["StockId"] = item["StockId"], ["Make"] = s["Make"], ["Model"] = s["Model"], ["Number"] = s["Number"] };
        }

        /// <summary>
        /// A company code gets a new device id recorded for that company; a known hardware serial or
        /// phone id gets its own.
        /// </summary>
        string Device(string id)
        {
            var companies = List("Companies").ToList();
            foreach (var c in companies)
            {
                var devices = (JArray)(c["Devices"] ?? (c["Devices"] = new JArray()));
                if (Same(c["Code"], id))
                {
                    int n = 1001 + companies.Sum(x => x["Devices"] == null ? 0 : x["Devices"].Count());
                    var device = new JObject { ["DeviceID"] = "D-" + n };
                    devices.Add(device);
                    return new JObject { ["CustomerID"] = c["CustomerID"], ["DeviceID"] = device["DeviceID"] }.ToString(Formatting.None);
                }
                foreach (var d in devices)
                {
                    if (id != "" && (Same(d["Serial"], id) || Same(d["PhoneId"], id)))
                        return new JObject { ["CustomerID"] = c["CustomerID"], ["DeviceID"] = d["DeviceID"] }.ToString(Formatting.None);
                }
            }
            return Error("unknown");
        }

        /// <summary>
        /// One envelope per call: the first one after the cursor O, or {} when nothing is left.
        /// </summary>
        static string Next(Dictionary<int, List<JObject>> queues, int key, int cursor)
        {
            List<JObject> queue;
            if (!queues.TryGetValue(key, out queue)) return "{}";
            var next = queue.FirstOrDefault(e => (int)e["OutboxId"] > cursor);
            return next == null ? "{}" : next.ToString(Formatting.None);
        }

        byte[] GetFile(Dictionary<string, string> q)
        {
            var file = List("Library").Concat(List("Jobs")).SelectMany(l => (l["Files"] ?? new JArray()).Children<JObject>()).FirstOrDefault(f => (int)f["Id"] == GetInt(q, "id"));
            return Encoding.UTF8.GetBytes(file == null ? "" : (string)file["Content"]);
        }

        // ---------------------------------------------------------------- inbox queues

        JObject Envelope(int type, int id, JToken json)
        {
            return new JObject
            {
                ["OutboxId"] = NextOutboxId++,
                ["OutboxEventType"] = 1,
                ["OutboxObjectType"] = type,
                ["OutboxObjectId"] = id,
                ["OutboxJSON"] = json.ToString(Formatting.None),
                ["OutboxObjectVersion"] = 2
            };
        }

        /// <summary>
        /// A file of a library (entity type 11) or of a job (1), served by FILE.
        /// </summary>
        JObject Attachment(int entityType, JToken entityId, JObject file)
        {
            return Envelope(16, (int)file["Id"], new JObject { ["EntityType"] = entityType, ["EntityIds"] = entityId, ["Name"] = file["Name"], ["Url"] = Url + "?M=FILE&id=" + file["Id"] });
        }

        void BuildQueues()
        {
            // Order matters on the device: job types and worksheets before the jobs that name them,
            // the library before its files, a job before its files and the answers pushed onto it.
            var shared = new[] { ("JobTypes", 11), ("Worksheets", 9), ("JobCustFields", 20), ("StockCustFields", 15), ("ExpenseCategories", 8),
                                 ("Activities", 2), ("AddressBook", 10), ("Assets", 18), ("StockCatalogue", 12) };
            foreach (var user in List("Users"))
            {
                int uid = (int)user["Login"]["Id"];
                var q = new List<JObject>();
                foreach (var (key, type) in shared)
                    foreach (var item in List(key))
                        q.Add(Envelope(type, (int)item["Id"], item));
                foreach (var g in List("DefectGroups"))
                    q.Add(Envelope(17, (int)g["Id"], g["Types"]));
                foreach (var lib in List("Library"))
                {
                    q.Add(Envelope(19, (int)lib["Id"], lib["Name"]));
                    foreach (var f in lib["Files"].Children<JObject>())
                        q.Add(Attachment(11, lib["Id"], f));
                }
                var phone = new JArray(List("PhoneBook").Where(p => (int)p["User"] == uid));
                if (phone.Count > 0)
                    q.Add(Envelope(3, uid, phone));
                foreach (var job in List("Jobs").Where(j => (int)j["User"] == uid))
                {
                    if (job["StartInMinutes"] != null)
                        job["JobStart"] = DateTime.UtcNow.AddMinutes((int)job["StartInMinutes"]).ToString("yyyy-MM-ddTHH:mm:00Z");
                    q.Add(Envelope(1, (int)job["JobId"], job));
                    foreach (var f in (job["Files"] ?? new JArray()).Children<JObject>())
                        q.Add(Attachment(1, job["JobId"], f));
                    foreach (var answer in List("WorkSheetAnswers").Where(a => (int)a["_JOB_ID"] == (int)job["JobId"]))
                        q.Add(Envelope(14, (int)job["JobId"], answer));
                }
                foreach (var msg in List("Messages").Where(x => (int)x["MessageTo"] == uid))
                    q.Add(Envelope(4, (int)msg["MessageId"], msg));
                foreach (var alert in List("Alerts").Where(x => (int)x["User"] == uid))
                    q.Add(Envelope(5, 0, alert));
                UserQueue[uid] = q;
            }
            foreach (var asset in List("Assets"))
            {
                int aid = (int)asset["Id"];
                var q = new List<JObject>();
                foreach (var item in List("StockItems").Where(i => (int?)i["AssetId"] == aid))
                    q.Add(Envelope(13, (int)item["Id"], new JObject { ["Id"] = item["Id"], ["Stock"] = StockJson((int)item["StockId"]), ["Usage"] = item["Usage"] ?? 0, ["Ref"] = item["Ref"] }));
                foreach (var item in List("VanConsumables").Where(i => (int)i["AssetId"] == aid))
                    q.Add(Envelope(13, (int)item["StockId"], new JObject { ["Qty"] = item["Qty"], ["Stock"] = StockJson((int)item["StockId"]) }));
                AssetQueue[aid] = q;
            }
        }

        JObject StockJson(int stockId)
        {
            var s = Catalogue(stockId);
            return new JObject { ["Id"] = stockId, ["Make"] = s["Make"], ["Model"] = s["Model"], ["Num"] = s["Number"] };
        }

        // ---------------------------------------------------------------- POST

        /// <summary>
        /// Outbox messages come zlib-compressed (RFC 1950, first byte 0x78); the plain POSTs
        /// (CREATECONTACT, STOCKITEMCREATE, Error) come as UTF-8 JSON text.
        /// </summary>
        string Post(string m, Dictionary<string, string> q, byte[] body)
        {
            string text;
            if (body.Length > 0 && body[0] == 0x78)
            {
                using (var z = new ZLibStream(new MemoryStream(body), CompressionMode.Decompress))
                using (var r = new StreamReader(z, Encoding.UTF8))
                    text = r.ReadToEnd();
            }
            else
            {
                text = Encoding.UTF8.GetString(body);
            }
            JToken json;
            try { json = JToken.Parse(text); } catch { json = text; }
            Log.Add(new JObject { ["M"] = m, ["Query"] = JObject.FromObject(q), ["Body"] = json });
            var o = json as JObject;
            switch (m.ToUpperInvariant())
            {
                case "JOBNEW":
                    {
                        var contact = Contact((int)o["_CONTACT_ID"]) ?? new JObject { ["ContactId"] = o["_CONTACT_ID"], ["ContactCenter"] = new JObject { ["Latitude"] = 0, ["Longitude"] = 0 } };
                        var type = List("JobTypes").FirstOrDefault(t => (int)t["Id"] == (int)o["_TYPE_ID"]) ?? new JObject();
                        int id = Math.Max(NextId(List("Jobs"), "JobId"), 8001);
                        var job = new JObject
                        {
                            ["JobId"] = id, ["User"] = GetInt(q, "R"), ["JobReference"] = "NEW-" + id, ["JobType"] = type["LABEL"], ["JobTypeId"] = o["_TYPE_ID"],
                            ["JobDescription"] = o["_NOTE"], ["JobStart"] = o["_DATE"] != null && o["_DATE"].Type != JTokenType.Null ? o["_DATE"] : DateTime.UtcNow,
                            ["JobResultsPos"] = type["JobResOK"], ["JobResultsNeg"] = type["JobResNOK"], ["JobWorksheet"] = type["WS"] ?? "", ["JobContact"] = contact
                        };
                        ((JArray)Data["Jobs"]).Add(job);
                        if (string.IsNullOrEmpty((string)o["_UID"]))
                            UserQueue[GetInt(q, "R")].Add(Envelope(1, id, job));
                        return Get(q, "returnJob") == "1" ? job.ToString(Formatting.None) : Ok(id.ToString());
                    }
                case "DEFECTACTION":
                    foreach (var d in List("OpenDefects").Where(d => (int?)d["Asset_Id"] == (int?)o["_ASSET_ID"] && (int)d["Type_Id"] == (int)o["_DEFECT_TYPE_ID"]))
                        d.Remove();
                    break;
                case "DDC":
                    foreach (var d in o["_DEFECTS"] ?? new JArray())
                    {
                        var t = List("DefectGroups").SelectMany(g => g["Types"].Children<JObject>()).FirstOrDefault(x => (int)x["TypeId"] == (int)d["_DEFECT_TYPE_ID"]);
                        var user = User(GetInt(q, "R"));
                        ((JArray)Data["OpenDefects"]).Add(new JObject
                        {
                            ["Bo_Id"] = NextId(List("OpenDefects"), "Bo_Id"), ["Type_Id"] = d["_DEFECT_TYPE_ID"], ["Asset_Id"] = o["_ASSET_ID"], ["Date"] = o["_DATE"],
                            ["Ressource"] = user == null ? "" : user["Login"]["Name"], ["Notes"] = d["_NOTE"], ["User"] = user == null ? "" : user["Login"]["Name"], ["Name"] = t == null ? "" : t["TypeName"]
                        });
                    }
                    break;
                case "STOCKITEMSAVEFIELDS":
                    {
                        var item = List("StockItems").FirstOrDefault(i => (int)i["Id"] == GetInt(q, "O"));
                        if (item != null)
                        {
                            var fields = (JObject)(item["Fields"] ?? (item["Fields"] = new JObject()));
                            foreach (var f in json.Children())
                                fields[(string)f["_ID"]] = f["_VALUE"];
                        }
                        break;
                    }
                case "UPDATECONTACT":
                    {
                        var c = Contact((int)o["_CONTACT_ID"]);
                        if (c != null)
                        {
                            c["ContactName"] = o["_NAME"]; c["ContactStreet"] = o["_STREET"]; c["ContactPostCode"] = o["_POSTCODE"];
                            c["ContactTown"] = o["_TOWN"]; c["ContactExtra"] = o["_EXTRA"];
                            if (o["_LATITUDE"].Type != JTokenType.Null)
                                c["ContactCenter"] = new JObject { ["Latitude"] = o["_LATITUDE"], ["Longitude"] = o["_LONGITUDE"] };
                        }
                        break;
                    }
                case "CREATECONTACT":
                    {
                        int id = NextId(List("Contacts"), "ContactId");
                        ((JArray)Data["Contacts"]).Add(new JObject
                        {
                            ["ContactId"] = id, ["ContactName"] = o["_NAME"], ["ContactPerson"] = o["_PERSON"], ["ContactStreet"] = o["_STREET"], ["ContactTown"] = o["_TOWN"],
                            ["ContactPostCode"] = o["_POSTCODE"], ["ContactEmail"] = o["_EMAIL"], ["ContactPhone"] = o["_TEL"], ["GroupId"] = o["_GROUP_ID"],
                            ["ContactCenter"] = new JObject { ["Latitude"] = o["_LATITUDE"], ["Longitude"] = o["_LONGITUDE"] }
                        });
                        return Ok(id.ToString());
                    }
                case "STOCKITEMCREATE":
                    {
                        int id = NextId(List("StockItems"), "Id");
                        ((JArray)Data["StockItems"]).Add(new JObject { ["Id"] = id, ["StockId"] = o["_STOCK_ID"], ["Ref"] = o["_REF"], ["ContactId"] = o["_CONTACT_ID"], ["Usage"] = 0, ["Fields"] = new JObject() });
                        return Ok(id.ToString());
                    }
            }
            return Ok("");
        }
    }
}
