// Stand-in for the photo service: a small working replacement that serves the library's REST calls
// on loopback, from its own in-memory data loaded from a seed file. Sign-in is not served: each
// user's auth token comes from the seed file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PhotoServiceStub
{
    public class PhotoService
    {
        private class Fail : Exception
        {
            public readonly string Code;

            public Fail(string code, string msg) : base(msg)
            {
                Code = code;
            }
        }

        private class User
        {
            public string Id, UserName, Email, Token;
            public long Bandwidth;
        }

        private class Photo
        {
            public string Id, Owner, Title, Description, Bucket, Key, Host, Dir, FileName, Format;
            public bool IsPublic;
            public long Taken, Uploaded, Bytes;
            public int Width, Height;
        }

        private class Album
        {
            public string Id, Owner, Title, Description, DefaultView, ParentId, Password, IsPublic;
            public List<string> PhotoIds = new List<string>();
        }

        private static readonly int[] SizeWidths = { 100, 240, 500 };
        private static readonly string[] SizeLabels = { "Thumbnail", "Small", "Medium" };

        private readonly HttpListener listener = new HttpListener();
        private string apiKey, sharedSecret;
        private List<User> users;
        private List<Photo> photos;
        private List<Album> albums;
        private int lastAlbumId;
        private User me;

        public static void Main()
        {
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["seed"]);
            var prefix = ConfigurationManager.AppSettings["prefix"];
            new PhotoService(seed).Start(prefix);
            Console.WriteLine("Photo service stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public PhotoService(string seedPath)
        {
            Load(seedPath);
        }

        /// <summary>
        /// Replaces all state with the seed file's: the app, the users and their photos, no albums.
        /// </summary>
        public void Load(string seedPath)
        {
            var seed = XElement.Load(seedPath);
            apiKey = (string)seed.Element("app").Attribute("api_key");
            sharedSecret = (string)seed.Element("app").Attribute("shared_secret");
            users = seed.Elements("user").Select(e => new User
            {
                Id = (string)e.Attribute("id"), UserName = (string)e.Attribute("username"), Email = (string)e.Attribute("email"),
                Token = (string)e.Attribute("token"), Bandwidth = (long)e.Attribute("bandwidth")
            }).ToList();
            photos = seed.Elements("photo").Select(e => new Photo
            {
                Id = (string)e.Attribute("id"), Owner = (string)e.Attribute("owner"), Title = (string)e.Attribute("title"),
                Description = (string)e.Attribute("description"), IsPublic = (string)e.Attribute("ispublic") == "1",
                Taken = (long)e.Attribute("taken"), Uploaded = (long)e.Attribute("uploaded"), Width = (int)e.Attribute("width"),
                Height = (int)e.Attribute("height"), Bytes = (long)e.Attribute("bytes"), Bucket = (string)e.Attribute("bucket"),
                Key = (string)e.Attribute("key"), Host = (string)e.Attribute("host"), Dir = (string)e.Attribute("dir"),
                FileName = (string)e.Attribute("filename"), Format = (string)e.Attribute("originalformat")
            }).ToList();
            albums = new List<Album>();
            lastAlbumId = 0;
        }

        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                XElement reply;
                try
                {
                    reply = Call(ReadFields(context.Request));
                }
                catch (Exception e)
                {
                    reply = new XElement("rsp", new XElement("stat", "fail"),
                        new XElement("err", new XAttribute("code", e is Fail ? ((Fail)e).Code : "0"), new XAttribute("msg", e.Message)));
                }
                var bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Reads a multipart/form-data body into [name, value, "file" or null] in the order sent.
        /// </summary>
        private static List<string[]> ReadFields(HttpListenerRequest request)
        {
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            string body;
            using (var reader = new StreamReader(request.InputStream, latin1))
            {
                body = reader.ReadToEnd();
            }
            var boundary = "--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9);
            var fields = new List<string[]>();
            foreach (var part in body.Split(new[] { boundary }, StringSplitOptions.None))
            {
                var split = part.IndexOf("\r\n\r\n");
                if (split < 0)
                {
                    continue;
                }
                var head = part.Substring(0, split);
                var value = part.Substring(split + 4);
                value = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
                var name = head.IndexOf("name=\"") + 6;
                fields.Add(new[] { head.Substring(name, head.IndexOf('"', name) - name),
                    Encoding.UTF8.GetString(latin1.GetBytes(value)), head.Contains("filename=\"") ? "file" : null });
            }
            return fields;
        }

        /// <summary>
        /// MD5 hex of the secret, then each key in ordinal order once, followed by its values; api_sig,
        /// file parts and photo are left out.
        /// </summary>
        private static string Sign(string secret, List<string[]> fields)
        {
            var data = new StringBuilder(secret);
            string last = null;
            foreach (var field in fields.Where(f => f[0] != "api_sig" && f[0] != "photo" && f[2] == null).OrderBy(f => f[0], StringComparer.Ordinal))
            {
                if (field[0] != last)
                {
                    data.Append(last = field[0]);
                }
                data.Append(field[1]);
            }
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(data.ToString())).Select(b => b.ToString("x2")));
            }
        }

        private XElement Call(List<string[]> fields)
        {
            var p = new Dictionary<string, string>();
            foreach (var field in fields.Where(f => !p.ContainsKey(f[0])))
            {
                p[field[0]] = field[1];
            }
            if (Text(p, "api_key") != apiKey)
            {
                throw new Fail("100", "Invalid API Key");
            }
            if (Text(p, "api_sig") != Sign(sharedSecret, fields))
            {
                throw new Fail("96", "Invalid signature");
            }
            var token = Text(p, "auth_token");
            me = token == null ? null : users.FirstOrDefault(u => u.Token == token);
            if (token != null && me == null)
            {
                throw new Fail("98", "Invalid auth token");
            }
            var method = Text(p, "method") ?? "";
            var rsp = new XElement("rsp", new XElement("stat", "ok"));
            switch (method.Substring(method.IndexOf('.') + 1))
            {
                case "albums.create":
                    var created = new Album
                    {
                        Id = (++lastAlbumId).ToString(), Owner = Me().Id, Title = Text(p, "title"), Description = Text(p, "description"),
                        DefaultView = Text(p, "defaultview"), ParentId = Text(p, "parent_id"), Password = Text(p, "password"), IsPublic = Text(p, "ispublic")
                    };
                    albums.Add(created);
                    rsp.Add(AlbumXml(created));
                    break;
                case "albums.editMeta":
                    var edited = FindAlbum(p, true);
                    edited.Title = Text(p, "title");
                    edited.Description = Text(p, "description") ?? edited.Description;
                    break;
                case "albums.delete":
                    albums.Remove(FindAlbum(p, true));
                    break;
                case "albums.addPhoto":
                    var addTo = FindAlbum(p, true);
                    var added = FindPhoto(Text(p, "photo_id"), true);
                    if (!addTo.PhotoIds.Contains(added.Id))
                    {
                        addTo.PhotoIds.Add(added.Id);
                    }
                    break;
                case "albums.removePhoto":
                    if (!FindAlbum(p, true).PhotoIds.Remove(Text(p, "photo_id")))
                    {
                        throw new Fail("1", "Photo not in album");
                    }
                    break;
                case "albums.editPhotos":
                    var editAlbum = FindAlbum(p, true);
                    editAlbum.PhotoIds = (Text(p, "photo_ids") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(id => FindPhoto(id, true).Id).ToList();
                    break;
                case "albums.getList":
                    var listOwner = Text(p, "user_id") ?? Me().Id;
                    var listed = albums.Where(a => a.Owner == listOwner && (a.Owner == me?.Id || a.IsPublic != "0")).ToList();
                    rsp.Add(new XElement("albums", Page(rsp, p, listed).Select(AlbumXml)));
                    break;
                case "albums.order":
                    if (Text(p, "user_id") != Me().Id)
                    {
                        throw new Fail("2", "Permission denied");
                    }
                    var ordered = (Text(p, "album_ids") ?? "").Split(',').Select(id => FindAlbum(id, true)).ToList();
                    albums = ordered.Concat(albums.Except(ordered)).ToList();
                    break;
                case "albums.getPhotos":
                    var shown = FindAlbum(p, false);
                    var page = Page(rsp, p, shown.PhotoIds.Select(id => FindPhoto(id, false)).ToList());
                    var shownXml = AlbumXml(shown);
                    shownXml.Add(new XElement("photos", page.Select(PhotoXml)));
                    rsp.Add(shownXml);
                    break;
                case "albums.getContext":
                case "albums.getContextNext":
                case "albums.getContextPrev":
                    var around = FindAlbum(p, false).PhotoIds.Select(id => FindPhoto(id, false)).ToList();
                    rsp.Add(Context(around, Text(p, "photo_id"), method));
                    break;
                case "people.findByEmail":
                    rsp.Add(UserXml(users.FirstOrDefault(u => u.Email == Text(p, "email"))));
                    break;
                case "people.findByUsername":
                    rsp.Add(UserXml(users.FirstOrDefault(u => u.UserName == Text(p, "username"))));
                    break;
                case "people.getUploadStatus":
                    var status = UserXml(Me());
                    status.Add(new XAttribute("bandwidthmax", me.Bandwidth), new XAttribute("bandwidthused", photos.Where(ph => ph.Owner == me.Id).Sum(ph => ph.Bytes)));
                    rsp.Add(status);
                    break;
                case "photos.search":
                    var searched = Visible(Text(p, "user_id") ?? Me().Id).ToList();
                    rsp.Add(new XElement("result", Page(rsp, p, searched).Select(PhotoXml)));
                    break;
                case "photos.getNotInAlbum":
                    var loose = Visible(Me().Id).Where(ph => !albums.Any(a => a.PhotoIds.Contains(ph.Id))
                        && ph.Uploaded >= Number(p, "minuploaddate", long.MinValue) && ph.Uploaded <= Number(p, "maxuploaddate", long.MaxValue)
                        && ph.Taken >= Number(p, "mintakendate", long.MinValue) && ph.Taken <= Number(p, "maxtakendate", long.MaxValue)).ToList();
                    rsp.Add(new XElement("result", Page(rsp, p, loose).Select(PhotoXml)));
                    break;
                case "photos.getInfo":
                    rsp.Add(PhotoXml(FindPhoto(Text(p, "photo_id"), false)));
                    break;
                case "photos.getSizes":
                    var sized = FindPhoto(Text(p, "photo_id"), false);
                    var sizes = new XElement("sizes");
                    for (var i = 0; i < SizeWidths.Length && SizeWidths[i] < sized.Width; i++)
                    {
                        sizes.Add(SizeXml(sized, SizeLabels[i], SizeWidths[i], (int)Math.Round((double)sized.Height * SizeWidths[i] / sized.Width)));
                    }
                    sizes.Add(SizeXml(sized, "Original", sized.Width, sized.Height));
                    rsp.Add(sizes);
                    break;
                case "photos.getContext":
                case "photos.getContextNext":
                case "photos.getContextPrev":
                    var photo = FindPhoto(Text(p, "photo_id"), false);
                    rsp.Add(Context(Visible(photo.Owner).ToList(), photo.Id, method));
                    break;
                case "photos.setMeta":
                    var meta = FindPhoto(Text(p, "photo_id"), true);
                    meta.Title = Text(p, "title");
                    meta.Description = Text(p, "description") ?? meta.Description;
                    meta.IsPublic = Text(p, "ispublic") == null ? meta.IsPublic : Text(p, "ispublic") == "1";
                    break;
                case "photos.delete":
                    var deleted = FindPhoto(Text(p, "photo_id"), true);
                    photos.Remove(deleted);
                    albums.ForEach(a => a.PhotoIds.Remove(deleted.Id));
                    break;
                default:
                    throw new Fail("112", "Method \"" + method + "\" not found");
            }
            return rsp;
        }

        private static string Text(Dictionary<string, string> p, string key)
        {
            string value;
            return p.TryGetValue(key, out value) && value != "" ? value : null;
        }

        private static long Number(Dictionary<string, string> p, string key, long unset)
        {
            return Text(p, key) == null ? unset : long.Parse(Text(p, key));
        }

        private User Me()
        {
            if (me == null)
            {
                throw new Fail("99", "Insufficient permissions: sign-in required");
            }
            return me;
        }

        private Album FindAlbum(Dictionary<string, string> p, bool own)
        {
            return FindAlbum(Text(p, "album_id"), own);
        }

        /// <summary>
        /// Someone else's album is refused, except a public one where the call only reads it.
        /// </summary>
        private Album FindAlbum(string id, bool own)
        {
            var album = albums.FirstOrDefault(a => a.Id == id);
            if (album == null)
            {
                throw new Fail("1", "Album not found: " + id);
            }
            if (album.Owner != me?.Id && (own || album.IsPublic == "0"))
            {
                throw new Fail("2", "Permission denied: album " + id);
            }
            return album;
        }

        /// <summary>
        /// Someone else's photo is refused, except a public one where the call only reads it.
        /// </summary>
        private Photo FindPhoto(string id, bool own)
        {
            var photo = photos.FirstOrDefault(ph => ph.Id == id);
            if (photo == null)
            {
                throw new Fail("1", "Photo not found: " + id);
            }
            if (photo.Owner != me?.Id && (own || !photo.IsPublic))
            {
                throw new Fail("2", "Permission denied: photo " + id);
            }
            return photo;
        }

        /// <summary>
        /// The owner's photos that the caller may see, newest taken first.
        /// </summary>
        private IEnumerable<Photo> Visible(string ownerId)
        {
            return photos.Where(ph => ph.Owner == ownerId && (ph.IsPublic || ph.Owner == me?.Id)).OrderByDescending(ph => ph.Taken);
        }

        private static IEnumerable<T> Page<T>(XElement rsp, Dictionary<string, string> p, List<T> items)
        {
            var perPage = (int)Number(p, "per_page", 100);
            var page = (int)Number(p, "page", 1);
            rsp.Add(new XElement("page", page), new XElement("pages", (items.Count + perPage - 1) / perPage),
                new XElement("perpage", perPage), new XElement("total", items.Count));
            return items.Skip((page - 1) * perPage).Take(perPage);
        }

        /// <summary>
        /// The photos before and after photoId in the list; a Next or Prev method gives only its side.
        /// </summary>
        private XElement Context(List<Photo> list, string photoId, string method)
        {
            var at = list.FindIndex(ph => ph.Id == photoId);
            if (at < 0)
            {
                throw new Fail("1", "Photo not found: " + photoId);
            }
            var context = new XElement("context");
            if (at > 0 && !method.EndsWith("Next"))
            {
                context.Add(Neighbour("prev", list[at - 1]));
            }
            if (at < list.Count - 1 && !method.EndsWith("Prev"))
            {
                context.Add(Neighbour("next", list[at + 1]));
            }
            return context;
        }

        private XElement Neighbour(string name, Photo photo)
        {
            return new XElement(name, new XAttribute("id", photo.Id), new XAttribute("owner", photo.Owner),
                new XAttribute("ownername", UserOf(photo.Owner).UserName), new XAttribute("title", photo.Title),
                new XAttribute("bucket", photo.Bucket), new XAttribute("key", photo.Key), new XAttribute("host", photo.Host),
                new XAttribute("dir", photo.Dir), new XAttribute("filename", photo.FileName));
        }

        private User UserOf(string id)
        {
            return users.First(u => u.Id == id);
        }

        private static XElement UserXml(User user)
        {
            if (user == null)
            {
                throw new Fail("1", "User not found");
            }
            return new XElement("user", new XAttribute("id", user.Id), new XAttribute("username", user.UserName));
        }

        private XElement AlbumXml(Album album)
        {
            var xml = new XElement("album", new XAttribute("id", album.Id), new XAttribute("owner", album.Owner),
                new XAttribute("ownername", UserOf(album.Owner).UserName), new XAttribute("photos", album.PhotoIds.Count),
                new XElement("title", album.Title), new XElement("description", album.Description));
            if (album.PhotoIds.Count > 0)
            {
                xml.Add(new XElement("cover", new XAttribute("id", album.PhotoIds[0])));
            }
            return xml;
        }

        private XElement PhotoXml(Photo photo)
        {
            return new XElement("photo", new XAttribute("id", photo.Id), new XAttribute("bucket", photo.Bucket),
                new XAttribute("key", photo.Key), new XAttribute("host", photo.Host), new XAttribute("dir", photo.Dir),
                new XAttribute("fileName", photo.FileName), new XAttribute("originalformat", photo.Format),
                new XElement("owner", new XAttribute("id", photo.Owner), new XAttribute("username", UserOf(photo.Owner).UserName)),
                new XElement("visibility", new XAttribute("ispublic", photo.IsPublic ? "1" : "0")),
                new XElement("dates", new XAttribute("taken", photo.Taken), new XAttribute("uploaded", photo.Uploaded)),
                new XElement("title", photo.Title), new XElement("description", photo.Description));
        }

        private static XElement SizeXml(Photo photo, string label, int width, int height)
        {
            var source = "http://" + photo.Host + "/" + photo.Dir + "/" + photo.Key + "/" + label.ToLower() + "." + photo.Format;
            return new XElement("size", new XAttribute("label", label), new XAttribute("width", width), new XAttribute("height", height),
                new XAttribute("source", source), new XAttribute("url", "http://" + photo.Host + "/" + photo.Dir + "/" + photo.Id + "/" + label.ToLower() + "/"));
        }
    }
}
