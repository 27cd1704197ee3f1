using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FileCenterManager;

// The file-center server stand-in, started for one test on a free port with a fresh data folder.
public class FileCenterServer : IDisposable
{
    public const string RootId = "0000000001";
    public readonly string Url;
    public readonly string Data = Path.Combine(Path.GetTempPath(), "fcs" + Guid.NewGuid().ToString("N"));
    Process m_Process;

    public FileCenterServer()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port;
        ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("FileCenterServer.exe {0} \"{1}\" {2} 根目录", port, Data, RootId));
        psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        m_Process = Process.Start(psi);
        while (!m_Process.StandardOutput.ReadLine().StartsWith("listening")) { }
    }

    public string Get(string path)
    {
        using (WebClient wc = new WebClient())
            return Encoding.UTF8.GetString(wc.DownloadData(Url + path));
    }

    // Stores a file under folder nid; returns its id.
    public string Upload(string nid, string file)
    {
        using (WebClient wc = new WebClient())
        {
            string reply = Encoding.UTF8.GetString(wc.UploadFile(Url + "/file/upload.do?token=t&nid=" + nid + "&rdnum=1&cover=true", "POST", file));
            return Regex.Match(reply, "\"id\":\"(\\d+)\"").Groups[1].Value;
        }
    }

    public string NewFolder(string pnid, string name)
    {
        return Regex.Match(Get("/node/edit.do?token=t&pnid=" + pnid + "&name=" + name + "&description=1"), "\"id\":\"(\\d+)\"").Groups[1].Value;
    }

    // The names of the direct children of folder nid, as the server lists them.
    public List<string> Names(string nid)
    {
        List<string> names = new List<string>();
        string items = Get("/node/list.do?token=t&nid=" + nid);
        items = items.Substring(0, items.IndexOf("\"node\""));
        foreach (Match m in Regex.Matches(items, "\"name\":\"([^\"]*)\""))
            names.Add(m.Groups[1].Value);
        return names;
    }

    public void Dispose()
    {
        try { m_Process.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }
}

// Drives the control the way a user does: its own handlers, dialogs answered as they come up.
public static class UI
{
    public static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    public static void Pump(Func<bool> until)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    // Answers each dialog that opens until disposed: handle gets the form and returns true to press OK.
    // The texts of the message boxes shown meanwhile are kept in Messages.
    public class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        readonly Timer m_Timer = new Timer();

        public Dialogs(Func<Form, bool> handle)
        {
            m_Timer.Interval = 100;
            m_Timer.Tick += (s, e) =>
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (!form.Modal || !form.Visible)
                        continue;
                    if (form.GetType().Name == "MessageBoxForm")
                        Messages.Add(Field<string>(form, "msgbox_text"));
                    if (handle(form))
                        form.DialogResult = DialogResult.OK;
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }

    static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms)
            yield return f;
    }

    // A shown form with the control docked in it, opened with SetURL as the web page does.
    public static CtlFileCenterManager Host(Action<CtlFileCenterManager> setUrl)
    {
        m_Opened = m_Opened ?? Opener();
        Form form = new Form();
        form.Size = new System.Drawing.Size(1000, 700);
        CtlFileCenterManager ctl = new CtlFileCenterManager();
        ctl.Dock = DockStyle.Fill;
        form.Controls.Add(ctl);
        form.Show();
        Application.DoEvents();
        setUrl(ctl);
        return ctl;
    }

    // Sets a value in FileCenterManage.xml beside the assembly (an attribute, or the node's text when attr is
    // null) until disposed, when the file is put back as it was.
    public static IDisposable Config(string node, string attr, string value)
    {
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileCenterManage.xml");
        string before = File.ReadAllText(path);
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.Load(path);
        System.Xml.XmlElement el = (System.Xml.XmlElement)doc.DocumentElement.SelectSingleNode("//" + node);
        if (el == null)
            el = (System.Xml.XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(node));
        if (attr == null)
            el.InnerText = value;
        else
            el.SetAttribute(attr, value);
        doc.Save(path);
        return new Restore(() => File.WriteAllText(path, before));
    }

    class Restore : IDisposable
    {
        readonly Action m_Action;
        public Restore(Action action) { m_Action = action; }
        public void Dispose() { m_Action(); }
    }

    // A left click on a tree node, as the tree reports it to the control.
    public static void Click(CtlFileCenterManager ctl, TreeNode node)
    {
        Call(ctl, "treeFileCenter_NodeMouseClick", ctl.treeFileCenter, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        ctl.treeFileCenter.SelectedNode = node;
        Call(ctl, "treeFileCenter_Click", ctl.treeFileCenter, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
    }

    // A right click on a tree node, which the tree menu's items then act on.
    public static void RightClick(CtlFileCenterManager ctl, TreeNode node)
    {
        Call(ctl, "treeFileCenter_NodeMouseClick", ctl.treeFileCenter, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0));
    }

    // An xdg-open first on PATH that records each path the control hands it instead of opening it.
    static string m_Opened;

    static string Opener()
    {
        string dir = Path.Combine(Path.GetTempPath(), "opener" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + Path.Combine(dir, "opened") + "\"\n");
        Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
        Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
        return Path.Combine(dir, "opened");
    }

    // The paths handed to xdg-open since the last call, once count of them have come (at most 20 s); each must exist.
    public static string[] Opened(int count)
    {
        Pump(() => File.Exists(m_Opened) && File.ReadAllLines(m_Opened).Length >= count);
        string[] paths = File.Exists(m_Opened) ? File.ReadAllLines(m_Opened) : new string[0];
        File.Delete(m_Opened);
        Xunit.Assert.All(paths, p => Xunit.Assert.True(File.Exists(p) || Directory.Exists(p), p));
        return paths;
    }

    public static TreeNode Find(TreeNodeCollection nodes, string text)
    {
        foreach (TreeNode n in nodes)
        {
            if (n.Text == text)
                return n;
            TreeNode found = Find(n.Nodes, text);
            if (found != null)
                return found;
        }
        return null;
    }

    // Answers Mono's file dialogs: an OpenFileDialog gets the paths typed into its file-name box, a
    // FolderBrowserDialog the path as its selection, then its OK button is pressed. False for other forms.
    public static bool FileDialog(Form form, params string[] paths)
    {
        // Mono's file dialog falls back to the desktop folder, which a bare machine lacks.
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        FieldInfo owner = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
        object dialog = owner.DeclaringType.IsInstanceOfType(form) ? owner.GetValue(form) : null;
        Type type = dialog is FileDialog ? typeof(FileDialog) : typeof(FolderBrowserDialog);
        if (dialog is FileDialog)
            ((ComboBox)type.GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = "\"" + string.Join("\" \"", paths) + "\"";
        else if (dialog is FolderBrowserDialog)
            ((FolderBrowserDialog)dialog).SelectedPath = paths[0];
        else
            return false;
        ((Button)type.GetField(dialog is FileDialog ? "openSaveButton" : "okButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        return false;
    }
}
