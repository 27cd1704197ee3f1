// Example for AxLiteArrayCtrl: a form hosting the LiteArrayCtrl control previews camera 0 and
// captures one image to the file named on the command line. Needs Windows with the OCX registered.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AxLiteArrayCtrlLib;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: LiteArrayCapture <image file>");
            return 2;
        }
        string file = Path.GetFullPath(args[0]);
        Form form = new Form();
        AxLiteArrayCtrl camera = new AxLiteArrayCtrl();
        ((ISupportInitialize)camera).BeginInit();
        camera.Dock = DockStyle.Fill;
        form.Controls.Add(camera);
        ((ISupportInitialize)camera).EndInit();
        Timer timer = new Timer();
        timer.Interval = 2000; // let the preview settle before capturing
        timer.Tick += delegate
        {
            timer.Stop();
            Console.WriteLine("Capture: " + camera.Capture(0, file));
            camera.StopPreview(0);
            form.Close();
        };
        form.Shown += delegate
        {
            Console.WriteLine("StartPreview: " + camera.StartPreview(0));
            timer.Start();
        };
        Application.Run(form);
        return File.Exists(file) ? 0 : 1;
    }
}
