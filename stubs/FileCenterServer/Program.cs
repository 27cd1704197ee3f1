// FileCenterServer: a stand-in replacement of the file-center web server that the FileCenterManager
// control (GalveVik, FileCenterUtil) talks to, for local runs and tests. It answers the control's
// requests over HTTP on 127.0.0.1 and keeps real folders and files on disk:
//   <dataFolder>/index.txt   one node a line, tab-separated: id, parentId, type (0 folder, 1 file),
//                            updateTime (epoch ms), pageCount, modelName, name
//   <dataFolder>/files/<id>  the bytes of each file
// Start: FileCenterServer.exe <port> <dataFolder> <rootId> <rootName>
// The root folder node is added when the index lacks it. New ids are 10-digit numbers, one more than the
// largest id so far, so their string order is creation order. It prints "listening on http://127.0.0.1:PORT/"
// when ready, and stops on Ctrl-C or kill.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace FileCenterServer
{
    class Node
    {
        public string Id, ParentId, Name, ModelName = "", UpdateTime;
        public int Type, PageCount;
    }

    class Program
    {
        static Dictionary<string, Node> m_Nodes = new Dictionary<string, Node>();
        static string m_DataFolder;
        static long m_LastId;

        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: FileCenterServer.exe <port> <dataFolder> <rootId> <rootName>");
                return 1;
            }
            m_DataFolder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(Path.Combine(m_DataFolder, "files"));
            Load();
            if (!m_Nodes.ContainsKey(args[2]))
            {
                Add(args[2], "", 0, args[3]);
                Save();
            }

            string prefix = "http://127.0.0.1:" + args[0] + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix);
            Console.Out.Flush();
            while (true)
            {
                Serve(listener.GetContext());
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            int status = 200;
            byte[] body;
            ctx.Response.ContentType = "application/json;charset=UTF-8";
            try
            {
                string raw = ctx.Request.RawUrl;
                int q = raw.IndexOf('?');
                string path = q < 0 ? raw : raw.Substring(0, q);
                body = Handle(path.Substring(path.LastIndexOf('/') + 1), ParseQuery(q < 0 ? "" : raw.Substring(q + 1)), ctx.Request, ctx.Response);
                if (body == null)
                {
                    status = 404;
                    body = Encoding.UTF8.GetBytes("not found");
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = Encoding.UTF8.GetBytes(ex.Message);
            }
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch { }
        }

        /// <summary>Values come as the client's Uri left them: percent-encoded UTF-8, '+' is a plus, '\' may be raw.</summary>
        static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> q = new Dictionary<string, string>();
            foreach (string pair in query.Split('&'))
            {
                int e = pair.IndexOf('=');
                if (e > 0)
                {
                    q[pair.Substring(0, e)] = Uri.UnescapeDataString(pair.Substring(e + 1));
                }
            }
            return q;
        }

        static string Arg(Dictionary<string, string> q, string key)
        {
            string value;
            return q.TryGetValue(key, out value) ? value : "";
        }

        static byte[] Handle(string op, Dictionary<string, string> q, HttpListenerRequest req, HttpListenerResponse res)
        {
            switch (op)
            {
                case "list.do": return List(Arg(q, "nid"), "");
                case "archive!doList.action": return List(Arg(q, "id"), Arg(q, "ownerModelName"));
                case "get.do": return FileBytes(Arg(q, "fid"), res);
                case "og!get.action": return FileBytes(Arg(q, "id"), res);
                case "upload.do": return Upload(req, Arg(q, "nid"), Arg(q, "path"), Arg(q, "cover") == "true", "");
                case "og!upload.action": return Upload(req, Arg(q, "ownerId"), "", false, Arg(q, "ownerModelName"));
                case "edit.do":
                    return q.ContainsKey("pnid") ? NewFolder(Arg(q, "pnid"), Arg(q, "name")) : Rename(Arg(q, "nid"), Arg(q, "name"));
                case "og!renameDirFile.action": return Rename(Arg(q, "fid"), Arg(q, "toName"));
                case "del.do": return Delete(Arg(q, "nid"));
                case "og!delete.action": return Delete(Arg(q, "fid"));
                case "move.do": return Move(Arg(q, "nid"), Arg(q, "dnid"), "");
                case "og!originalMove.action": return Move(Arg(q, "fid"), Arg(q, "ownerId"), Arg(q, "ownerModelName"));
            }
            return null;
        }

        /// <summary>FileRoot: the direct children in id order, and the folder itself. A node without a modelName shows the one asked for.</summary>
        static byte[] List(string id, string modelName)
        {
            Node node;
            if (!m_Nodes.TryGetValue(id, out node))
            {
                return null;
            }
            List<Node> items = Children(id);
            StringBuilder sb = new StringBuilder("{\"items\":[");
            for (int i = 0; i < items.Count; i++)
            {
                sb.Append(i > 0 ? "," : "").Append(Json(items[i], modelName));
            }
            sb.Append("],\"node\":").Append(Json(node, modelName)).Append(",\"total\":").Append(items.Count).Append("}");
            return Reply(sb.ToString());
        }

        static byte[] FileBytes(string id, HttpListenerResponse res)
        {
            Node node;
            if (!m_Nodes.TryGetValue(id, out node) || node.Type != 1 || !File.Exists(Blob(id)))
            {
                return null;
            }
            res.ContentType = "application/octet-stream";
            return File.ReadAllBytes(Blob(id));
        }

        /// <summary>Stores the one file part under folder nid, or under the folders named by path (made when missing).</summary>
        static byte[] Upload(HttpListenerRequest req, string nid, string path, bool cover, string modelName)
        {
            Node folder;
            if (!m_Nodes.TryGetValue(nid, out folder) || folder.Type != 0)
            {
                return null;
            }
            string name;
            byte[] data = ReadFilePart(req, out name);
            foreach (string part in path.Split('\\', '/'))
            {
                if (part != "")
                {
                    folder = Child(folder.Id, part, 0) ?? Add(NextId(), folder.Id, 0, part);
                }
            }
            Node file = cover ? Child(folder.Id, name, 1) : null;
            if (file == null)
            {
                file = Add(NextId(), folder.Id, 1, name);
            }
            file.UpdateTime = Now();
            file.ModelName = modelName != "" ? modelName : file.ModelName;
            File.WriteAllBytes(Blob(file.Id), data);
            Save();
            return Reply("{\"file\":" + Json(file, "") + ",\"type\":0}");
        }

        /// <summary>EditResult; an empty body when the parent already has a folder of that name.</summary>
        static byte[] NewFolder(string pnid, string name)
        {
            Node parent;
            if (!m_Nodes.TryGetValue(pnid, out parent) || parent.Type != 0)
            {
                return null;
            }
            if (name == "" || Child(pnid, name, 0) != null)
            {
                return new byte[0];
            }
            Node node = Add(NextId(), pnid, 0, name);
            Save();
            return Reply("{\"id\":\"" + node.Id + "\",\"success\":true}");
        }

        static byte[] Rename(string id, string name)
        {
            Node node;
            if (!m_Nodes.TryGetValue(id, out node))
            {
                return null;
            }
            if (name == "")
            {
                return Reply("{\"success\":false}");
            }
            node.Name = name;
            node.UpdateTime = Now();
            Save();
            return Reply("{\"success\":true}");
        }

        /// <summary>Deletes a file, or a folder with all below it.</summary>
        static byte[] Delete(string id)
        {
            if (!m_Nodes.ContainsKey(id))
            {
                return null;
            }
            List<string> ids = new List<string> { id };
            for (int i = 0; i < ids.Count; i++)
            {
                ids.AddRange(Children(ids[i]).Select(n => n.Id));
            }
            foreach (string one in ids)
            {
                m_Nodes.Remove(one);
                File.Delete(Blob(one));
            }
            Save();
            return Reply("{\"success\":true}");
        }

        /// <summary>Moves node id into folder dest; a folder is not moved into itself or below itself.</summary>
        static byte[] Move(string id, string dest, string modelName)
        {
            Node node, folder;
            if (!m_Nodes.TryGetValue(id, out node) || !m_Nodes.TryGetValue(dest, out folder))
            {
                return null;
            }
            Node up = folder;
            while (up != null && up != node)
            {
                m_Nodes.TryGetValue(up.ParentId, out up);
            }
            if (folder.Type != 0 || up == node)
            {
                return Reply("{\"success\":false}");
            }
            node.ParentId = dest;
            node.ModelName = modelName != "" ? modelName : node.ModelName;
            node.UpdateTime = Now();
            Save();
            return Reply("{\"success\":true}");
        }

        /// <summary>The bytes of the part with a filename; the name is UTF-8, else GBK.</summary>
        static byte[] ReadFilePart(HttpListenerRequest req, out string name)
        {
            string type = req.ContentType ?? "";
            int b = type.IndexOf("boundary=");
            string boundary = b < 0 ? "\0" : type.Substring(b + 9).Split(';')[0].Trim().Trim('"');
            MemoryStream ms = new MemoryStream();
            req.InputStream.CopyTo(ms);
            byte[] body = ms.ToArray();
            byte[] end = Encoding.ASCII.GetBytes("\r\n--" + boundary);
            int pos = IndexOf(body, Encoding.ASCII.GetBytes("--" + boundary), 0);
            while (pos >= 0)
            {
                int headStart = IndexOf(body, new byte[] { 13, 10 }, pos) + 2;
                int headEnd = headStart < 2 ? -1 : IndexOf(body, new byte[] { 13, 10, 13, 10 }, headStart);
                int next = headEnd < 0 ? -1 : IndexOf(body, end, headEnd + 4);
                if (next < 0)
                {
                    break;
                }
                // Latin-1 keeps one char a byte, so an index in head is an index in body.
                string head = Encoding.GetEncoding(28591).GetString(body, headStart, headEnd - headStart);
                int f = head.IndexOf("filename=\"") + 10;
                int len = head.IndexOf('"', Math.Max(f, 0)) - f;
                if (f >= 10 && len > 0)
                {
                    try
                    {
                        name = new UTF8Encoding(false, true).GetString(body, headStart + f, len);
                    }
                    catch (ArgumentException)
                    {
                        name = Encoding.GetEncoding(936).GetString(body, headStart + f, len);
                    }
                    name = name.Substring(name.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    byte[] data = new byte[next - headEnd - 4];
                    Array.Copy(body, headEnd + 4, data, 0, data.Length);
                    return data;
                }
                pos = next + 2;
            }
            throw new Exception("no file in the request");
        }

        static int IndexOf(byte[] hay, byte[] needle, int start)
        {
            for (int i = start; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j])
                {
                    j++;
                }
                if (j == needle.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        static List<Node> Children(string id)
        {
            return m_Nodes.Values.Where(n => n.ParentId == id).OrderBy(n => n.Id, StringComparer.Ordinal).ToList();
        }

        static Node Child(string parentId, string name, int type)
        {
            return m_Nodes.Values.FirstOrDefault(n => n.ParentId == parentId && n.Name == name && n.Type == type);
        }

        static Node Add(string id, string parentId, int type, string name)
        {
            Node node = new Node { Id = id, ParentId = parentId, Type = type, Name = name, UpdateTime = Now() };
            m_Nodes[id] = node;
            long n;
            if (long.TryParse(id, out n) && n > m_LastId)
            {
                m_LastId = n;
            }
            return node;
        }

        static string NextId()
        {
            return (m_LastId + 1).ToString("D10");
        }

        static string Blob(string id)
        {
            return Path.Combine(m_DataFolder, "files", id);
        }

        static void Load()
        {
            string index = Path.Combine(m_DataFolder, "index.txt");
            if (!File.Exists(index))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(index, Encoding.UTF8))
            {
                string[] f = line.Split(new char[] { '\t' }, 7);
                if (f.Length == 7)
                {
                    Node node = Add(f[0], f[1], int.Parse(f[2]), f[6]);
                    node.UpdateTime = f[3];
                    node.PageCount = int.Parse(f[4]);
                    node.ModelName = f[5];
                }
            }
        }

        static void Save()
        {
            List<string> lines = m_Nodes.Values.OrderBy(n => n.Id, StringComparer.Ordinal)
                .Select(n => string.Join("\t", n.Id, n.ParentId, n.Type, n.UpdateTime, n.PageCount, n.ModelName, n.Name)).ToList();
            File.WriteAllLines(Path.Combine(m_DataFolder, "index.txt"), lines, new UTF8Encoding(false));
        }

        /// <summary>A FileNode, keys in the client's DataMember order.</summary>
        static string Json(Node n, string modelName)
        {
            return "{\"childCount\":" + Children(n.Id).Count + ",\"icon\":" + Str(Icon(n)) + ",\"id\":" + Str(n.Id)
                + ",\"name\":" + Str(n.Name) + ",\"parentId\":" + Str(n.ParentId) + ",\"scope\":\"\",\"type\":" + n.Type
                + ",\"updateTime\":" + Str(n.UpdateTime) + ",\"modelName\":" + Str(n.ModelName != "" ? n.ModelName : modelName)
                + ",\"pageCount\":" + n.PageCount + "}";
        }

        static readonly string[] m_IconKeys = { "txt", "bmp", "png", "xls", "zip", "tif", "doc", "exe", "gif", "htm", "jpg", "mdb",
            "pdf", "ppt", "rmvb", "swf", "dll", "xml", "ceb", "docx", "xlsx" };

        /// <summary>The control's imageList key for the node.</summary>
        static string Icon(Node n)
        {
            if (n.Type == 0)
            {
                return "folder.gif";
            }
            string ext = n.Name.Substring(n.Name.LastIndexOf('.') + 1).ToLowerInvariant();
            switch (ext)
            {
                case "jpeg": ext = "jpg"; break;
                case "tiff": ext = "tif"; break;
                case "html": ext = "htm"; break;
                case "mp3": case "wav": case "wma": return "audio.gif";
                case "avi": case "mp4": case "wmv": case "mpg": return "video.gif";
            }
            return Array.IndexOf(m_IconKeys, ext) >= 0 ? ext + ".gif" : "unknow.gif";
        }

        static string Str(string s)
        {
            StringBuilder sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                sb.Append(c < ' ' ? "\\u" + ((int)c).ToString("x4") : c == '"' || c == '\\' ? "\\" + c : c.ToString());
            }
            return sb.Append('"').ToString();
        }

        static byte[] Reply(string json)
        {
            return Encoding.UTF8.GetBytes(json);
        }

        static string Now()
        {
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
        }
    }
}
