// STAND-IN, not the real service: a small HTTP server in place of the online photo-album service.
// It answers the SOAP calls of WipeConnectionHelper (startSession, closeSession, login,
// soGetItemContent, soCreateItem), the multipart upload POST of UpHelperConnectionHelper, and GETs
// of the thumbnail URLs it hands out. Users, sessions, albums and images are kept for real, in
// memory or in a data folder, and every answer is computed from the request.
// Run: dotnet run --project stubs/WipeServer -- <port> [data folder] [userId=password ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using ImageViewerClient.GadgetModel.ConnectionHelper;

namespace ImageViewerClient.Stubs.WipeServer
{
    public class WipeServer
    {
        /// <summary>Title of the user's storage item; the client's StorageType setting names it.</summary>
        public const string StorageTitle = "PHOTO_STORAGE";
        /// <summary>albumUsage of new albums; the client's AlbumTypeLong setting names it.</summary>
        public const string AlbumUsage = "LONG";
        /// <summary>Bytes each user may store.</summary>
        public long StorageCapacity = 100L * 1024 * 1024;

        // Service error codes, as WipeConnectionHelper.ErrorConvert reads them.
        private const int OK = 0, BAD_PARAMETER = 1, LOGIN_FAILED = 100, NO_SESSION = 103, NO_ITEM = 700;
        // Upload result codes, as UpHelperConnectionHelper.ErrorConvert reads them.
        private const int UP_PARAMETER = 1, UP_IMAGE = 2, UP_SESSION = 3, UP_AUTH = 4, UP_ALBUM = 5, UP_SERVER = 1000;

        // Element order of tItem, as the client's XmlSerializer reads it.
        private static readonly string[] ItemOrder = { "itemId", "itemType", "metaData", "sortIndex", "subItems", "subItemsCount", "thumbnails", "title" };
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly Encoding Latin1 = Encoding.Latin1;

        private class User { public string Password; public string RootId; }
        private class Image { public string Id; public string Title; public int Sort; public byte[] Bytes; }
        private class Album { public string Id; public string Owner; public string Title; public int Sort; public string Usage; public List<Image> Images = new List<Image>(); }
        private class Fault : Exception { public Fault(string m) : base(m) { } }

        private readonly object gate = new object();
        private readonly Dictionary<string, User> users = new Dictionary<string, User>();
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>(); // id -> signed-in user or ""
        private readonly Dictionary<string, Album> albums = new Dictionary<string, Album>();
        private readonly string folder;
        private readonly HttpListener listener = new HttpListener();
        private int nextId = 1;

        public int Port { get; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public WipeServer(int port, string dataFolder = null)
        {
            Port = port;
            folder = dataFolder;
            listener.Prefixes.Add(Url);
            if (folder == null) return;
            Directory.CreateDirectory(Path.Combine(folder, "images"));
            string usersFile = Path.Combine(folder, "users.txt");
            if (File.Exists(usersFile))
                foreach (var f in File.ReadAllLines(usersFile).Select(l => l.Split(new[] { ' ', '\t' }, 2)).Where(f => f.Length == 2))
                    AddUser(f[0], f[1].Trim());
            string stateFile = Path.Combine(folder, "state.xml");
            if (!File.Exists(stateFile)) return;
            var state = XElement.Load(stateFile);
            nextId = (int)state.Attribute("next");
            foreach (var a in state.Elements("album"))
            {
                var album = new Album { Id = (string)a.Attribute("id"), Owner = (string)a.Attribute("owner"), Title = (string)a.Attribute("title"), Sort = (int)a.Attribute("sort"), Usage = (string)a.Attribute("usage") };
                album.Images.AddRange(a.Elements("image").Select(i => new Image { Id = (string)i.Attribute("id"), Title = (string)i.Attribute("title"), Sort = (int)i.Attribute("sort"), Bytes = File.ReadAllBytes(Path.Combine(folder, "images", (string)i.Attribute("id"))) }));
                albums[album.Id] = album;
            }
        }

        public void AddUser(string userId, string password)
        {
            lock (gate) users[userId] = new User { Password = password, RootId = "ROOT" + (users.Count + 1) };
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { var c = listener.GetContext(); ThreadPool.QueueUserWorkItem(_ => Handle(c)); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Close(); }

        public static void Main(string[] args)
        {
            var server = new WipeServer(int.Parse(args[0]), args.Length > 1 && !args[1].Contains('=') ? args[1] : null);
            foreach (var u in args.Skip(1).Where(a => a.Contains('=')).Select(a => a.Split('=', 2)))
                server.AddUser(u[0], u[1]);
            server.Start();
            Console.WriteLine("WipeServer (stand-in) on " + server.Url + ": SOAP endpoint any path, upload = multipart POST, thumbnails " + server.Url + "thumb/<id>?size=ss|ms|ls");
            Thread.Sleep(Timeout.Infinite);
        }

        private void Handle(HttpListenerContext c)
        {
            byte[] answer;
            c.Response.ContentType = "text/xml; charset=utf-8";
            try
            {
                var body = new MemoryStream();
                c.Request.InputStream.CopyTo(body);
                if (c.Request.HttpMethod == "GET")
                    answer = Thumbnail(c);
                else if ((c.Request.ContentType ?? "").StartsWith("multipart/form-data"))
                    answer = Encoding.UTF8.GetBytes(Upload(body.ToArray(), c.Request.ContentType));
                else
                    answer = Encoding.UTF8.GetBytes(SoapCall(body.ToArray()));
            }
            catch (Fault f)
            {
                c.Response.StatusCode = 500;
                answer = Encoding.UTF8.GetBytes(Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soapenv:Client"), new XElement("faultstring", f.Message))));
            }
            catch (Exception e)
            {
                c.Response.StatusCode = 500;
                c.Response.ContentType = "text/plain; charset=utf-8";
                answer = Encoding.UTF8.GetBytes(e.Message);
            }
            c.Response.ContentLength64 = answer.Length;
            c.Response.OutputStream.Write(answer, 0, answer.Length);
            c.Response.Close();
        }

        private static string Envelope(XElement content)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap), new XElement(Soap + "Body", content)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Value of the first element of that local name, null when absent, nil or empty.</summary>
        private static string V(XElement e, string name)
        {
            var x = e.Descendants().FirstOrDefault(d => d.Name.LocalName == name);
            return string.IsNullOrEmpty(x?.Value) ? null : x.Value;
        }

        private static XElement Result(int code, string sessionId, params object[] rest)
        {
            return new XElement("result", new XElement("errorCode", code), sessionId == null ? null : new XElement("sessionID", sessionId), rest);
        }

        private static XElement Item(string element, string id, string type, string title, int? sort, IEnumerable<XElement> metaData, IEnumerable<string> thumbnails, ICollection<XElement> subItems)
        {
            var parts = new Dictionary<string, object>
            {
                { "itemId", new XElement("itemId", id) }, { "itemType", new XElement("itemType", type) }, { "title", new XElement("title", title) },
                { "sortIndex", sort == null ? null : new XElement("sortIndex", sort) }, { "metaData", metaData },
                { "thumbnails", thumbnails?.Select(u => new XElement("thumbnails", new XElement("url", u))) },
                { "subItems", subItems }, { "subItemsCount", subItems == null ? null : new XElement("subItemsCount", subItems.Count) },
            };
            return new XElement(element, ItemOrder.Select(n => parts[n]));
        }

        private static XElement Meta(string name, object value)
        {
            return new XElement("metaData", new XElement("name", name), new XElement("value", value));
        }

        private string ThumbnailUrl(Image i, string size) { return Url + "thumb/" + i.Id + "?size=" + size; }

        private string SoapCall(byte[] body)
        {
            var op = XDocument.Load(new MemoryStream(body)).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string sessionId = V(op, "sessionID"), user = null;
            XElement result;
            lock (gate)
            {
                bool known = sessionId != null && sessions.TryGetValue(sessionId, out user);
                switch (op.Name.LocalName)
                {
                    case "startSession":
                        sessionId = Guid.NewGuid().ToString("N");
                        sessions[sessionId] = "";
                        result = Result(OK, sessionId);
                        break;
                    case "closeSession":
                        result = Result(known && sessions.Remove(sessionId) ? OK : NO_SESSION, null);
                        break;
                    case "login":
                        string mail = V(op, "EMailAddress");
                        bool valid = mail != null && users.TryGetValue(mail, out User u) && u.Password == (V(op, "password") ?? "");
                        if (known && valid) sessions[sessionId] = mail;
                        result = Result(!known ? NO_SESSION : valid ? OK : LOGIN_FAILED, sessionId);
                        break;
                    case "soGetItemContent":
                        result = string.IsNullOrEmpty(user) ? Result(NO_SESSION, null) : GetItemContent(user, sessionId, V(op, "itemId"));
                        break;
                    case "soCreateItem":
                        result = string.IsNullOrEmpty(user) ? Result(NO_SESSION, null) : CreateItem(user, sessionId, op);
                        break;
                    default:
                        throw new Fault("operation not offered by the stand-in: " + op.Name.LocalName);
                }
            }
            return Envelope(new XElement(op.Name.Namespace + (op.Name.LocalName + "Response"), result));
        }

        /// <summary>Without itemId: the user's storage with its ACCOUNT item and albums; with it: that album's images.</summary>
        private XElement GetItemContent(string user, string sessionId, string itemId)
        {
            if (itemId != null)
            {
                if (!albums.TryGetValue(itemId, out Album album) || album.Owner != user) throw new Fault("unknown item: " + itemId);
                return Result(OK, sessionId, album.Images.OrderBy(i => i.Sort).Select(i => Item("items", i.Id, "IMAGE", i.Title, i.Sort, null, new[] { ThumbnailUrl(i, "ss"), ThumbnailUrl(i, "ms"), ThumbnailUrl(i, "ls") }, null)));
            }
            var own = albums.Values.Where(a => a.Owner == user).OrderBy(a => a.Sort).ToList();
            var albumItems = own.Select(a => Item("subItems", a.Id, "ALBUM", a.Title, a.Sort, new[] { Meta("albumUsage", a.Usage) },
                new[] { a.Images.Count == 0 ? "" : ThumbnailUrl(a.Images.OrderBy(i => i.Sort).First(), "ss") }, new XElement[0])).ToList();
            var account = Item("subItems", users[user].RootId, "ACCOUNT", user, null,
                new[] { Meta("storageUsed", Used(user)), Meta("storageCapacity", StorageCapacity) }, null, albumItems);
            return Result(OK, sessionId, Item("items", "STORAGE_" + users[user].RootId, "STORAGE", StorageTitle, null, null, null, new[] { account }));
        }

        private XElement CreateItem(string user, string sessionId, XElement op)
        {
            string title = V(op, "title");
            if (V(op, "parentItemId") != users[user].RootId) return Result(NO_ITEM, sessionId);
            if (title == null || V(op, "itemType") != "ALBUM") return Result(BAD_PARAMETER, sessionId);
            var album = new Album { Id = "A" + nextId++, Owner = user, Title = title, Usage = AlbumUsage, Sort = albums.Values.Count(a => a.Owner == user) };
            albums[album.Id] = album;
            Save();
            return Result(OK, sessionId, Item("item", album.Id, "ALBUM", title, album.Sort, null, null, null));
        }

        private long Used(string user)
        {
            return albums.Values.Where(a => a.Owner == user).SelectMany(a => a.Images).Sum(i => (long)i.Bytes.Length);
        }

        private byte[] Thumbnail(HttpListenerContext c)
        {
            string id = c.Request.Url.AbsolutePath.Substring(c.Request.Url.AbsolutePath.LastIndexOf('/') + 1);
            Image image;
            lock (gate) image = albums.Values.SelectMany(a => a.Images).FirstOrDefault(i => i.Id == id);
            if (image == null) { c.Response.StatusCode = 404; return new byte[0]; }
            string ext = Path.GetExtension(image.Title).TrimStart('.').ToLowerInvariant();
            c.Response.ContentType = "image/" + (ext == "jpg" || ext == "" ? "jpeg" : ext);
            return image.Bytes;
        }

        /// <summary>The upload helper's multipart POST: checks user, password, session, album and checksum, then stores the image.</summary>
        private string Upload(byte[] body, string contentType)
        {
            var fields = new Dictionary<string, string>();
            string fileName = null, boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            foreach (string part in Latin1.GetString(body).Split(boundary))
            {
                int headEnd = part.IndexOf("\r\n\r\n");
                // The part's Content-Disposition header line: its name parameter ends at ';' or at the line's end.
                var name = Regex.Match(headEnd < 0 ? "" : part.Substring(0, headEnd), "^Content-Disposition: form-data; name=\"([^\"]*)\"(;|\r?$)", RegexOptions.Multiline);
                if (!name.Success) continue;
                string value = part.Substring(headEnd + 4);
                fields[name.Groups[1].Value] = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
                var file = Regex.Match(part.Substring(0, headEnd), "filename=\"([^\"]*)\"");
                if (file.Success) fileName = Encoding.UTF8.GetString(Latin1.GetBytes(file.Groups[1].Value));
            }
            string F(string n) { return fields.TryGetValue(n, out string v) && v.Length > 0 ? Encoding.UTF8.GetString(Latin1.GetBytes(v)) : null; }
            string userId = F("userId"), sessionId = F("sessionId");
            int code;
            try { code = CheckAndStore(userId, F("password"), F("tableNo"), sessionId, F("albumId"), F("checkSum"), fileName, fields.TryGetValue("uploadImage", out string img) ? Latin1.GetBytes(img) : null); }
            catch (Exception) { code = UP_SERVER; }
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><result><sessionId>" + System.Security.SecurityElement.Escape(sessionId) + "</sessionId><resultCode>" + code + "</resultCode></result>";
        }

        private int CheckAndStore(string userId, string password, string tableNo, string sessionId, string albumId, string checkSum, string fileName, byte[] image)
        {
            string[] table = new EncryptionTable().TABLE;
            if (userId == null || password == null || sessionId == null || albumId == null || checkSum == null || image == null
                || !int.TryParse(tableNo, out int tableIndex) || tableIndex < 0 || tableIndex >= table.Length) return UP_PARAMETER;
            lock (gate)
            {
                if (!users.TryGetValue(userId, out User user) || DecodePassword(password, table[tableIndex]) != user.Password) return UP_AUTH;
                if (!sessions.TryGetValue(sessionId, out string owner) || owner != userId) return UP_SESSION;
                if (!albums.TryGetValue(albumId, out Album album) || album.Owner != userId) return UP_ALBUM;
                // The helper's checksum: the byte sum kept to 16 bits.
                if (image.Length == 0 || checkSum != (image.Sum(b => (long)b) % 0x10000).ToString()) return UP_IMAGE;
                if (Used(userId) + image.Length > StorageCapacity) return UP_ALBUM;
                album.Images.Add(new Image { Id = "I" + nextId++, Title = fileName ?? "image.jpg", Sort = album.Images.Count, Bytes = image });
                Save();
                return OK;
            }
        }

        /// <summary>Undoes the helper's PasswordEncryption: the alphabet back to Base64, then AES/ECB with its SeacretKey.</summary>
        private static string DecodePassword(string encoded, string alphabet)
        {
            try
            {
                const string base64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
                string std = new string(encoded.Select(ch => ch == '=' ? '=' : base64[alphabet.Substring(0, 64).IndexOf(ch)]).ToArray());
                Type keyType = typeof(EncryptionTable).Assembly.GetType("ImageViewerClient.GadgetModel.ConnectionHelper.SeacretKey");
                var secKey = (sbyte[])keyType.GetField("SECKEY").GetValue(Activator.CreateInstance(keyType, true));
                byte[] key = new byte[secKey.Length];
                Buffer.BlockCopy(secKey, 0, key, 0, key.Length);
                using (var aes = Aes.Create())
                {
                    aes.Key = key;
                    return Latin1.GetString(aes.DecryptEcb(Convert.FromBase64String(std), PaddingMode.PKCS7));
                }
            }
            catch (Exception) { return null; }
        }

        private void Save()
        {
            if (folder == null) return;
            foreach (var i in albums.Values.SelectMany(a => a.Images).Where(i => !File.Exists(Path.Combine(folder, "images", i.Id))))
                File.WriteAllBytes(Path.Combine(folder, "images", i.Id), i.Bytes);
            new XElement("state", new XAttribute("next", nextId), albums.Values.Select(a => new XElement("album",
                new XAttribute("id", a.Id), new XAttribute("owner", a.Owner), new XAttribute("title", a.Title), new XAttribute("sort", a.Sort), new XAttribute("usage", a.Usage),
                a.Images.Select(i => new XElement("image", new XAttribute("id", i.Id), new XAttribute("title", i.Title), new XAttribute("sort", i.Sort))))))
                .Save(Path.Combine(folder, "state.xml"));
        }
    }
}
