// The web page's part: a Form with the control docked in it, and the one call the page makes, with the
// arguments given on the command line:
//   FileCenterHost.exe SetURL     <url> <nodeId>
//   FileCenterHost.exe SetURL7    <url> <nodeId> <nodeFileCountSet> <frmOption>
//   FileCenterHost.exe SetURL8    <url> <nodeId> <modelName> <frmOption>
//   FileCenterHost.exe BrowseFile <url> <fileId> <fileName> <sysType>
using System;
using System.Windows.Forms;
using FileCenterManager;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form();
        form.Text = "FileCenterManager";
        form.Size = new System.Drawing.Size(1200, 800);
        if (args[0] == "BrowseFile")
        {
            ucBrowseFile browse = new ucBrowseFile();
            browse.Dock = DockStyle.Fill;
            form.Controls.Add(browse);
            form.Shown += (s, e) => browse.BrowseFile(args[1], args[2], args[3], int.Parse(args[4]));
        }
        else
        {
            CtlFileCenterManager ctl = new CtlFileCenterManager();
            ctl.Dock = DockStyle.Fill;
            form.Controls.Add(ctl);
            form.Shown += (s, e) =>
            {
                if (args[0] == "SetURL7")
                    ctl.SetURL7(args[1], args[2], args[3], args[4]);
                else if (args[0] == "SetURL8")
                    ctl.SetURL8(args[1], args[2], args[3], args[4]);
                else
                    ctl.SetURL(args[1], args[2]);
            };
            form.FormClosed += (s, e) => ctl.CtrDispose();
        }
        Application.Run(form);
    }
}
