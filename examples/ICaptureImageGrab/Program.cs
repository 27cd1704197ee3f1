// Example for AxICaptureImage: a form hosting the ICaptureImage control opens device 0 and grabs
// one image to the file named on the command line. Needs Windows with the OCX registered.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AxICaptureImageLib;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: ICaptureImageGrab <image file>");
            return 2;
        }
        string file = Path.GetFullPath(args[0]);
        Form form = new Form();
        AxICaptureImage camera = new AxICaptureImage();
        ((ISupportInitialize)camera).BeginInit();
        camera.Dock = DockStyle.Fill;
        form.Controls.Add(camera);
        ((ISupportInitialize)camera).EndInit();
        Timer timer = new Timer();
        timer.Interval = 2000; // let the device settle before grabbing
        timer.Tick += delegate
        {
            timer.Stop();
            Console.WriteLine("GrabToFile: " + camera.GrabToFile(file));
            camera.CloseDevice();
            form.Close();
        };
        form.Shown += delegate
        {
            Console.WriteLine("OpenDevice: " + camera.OpenDevice(0));
            timer.Start();
        };
        Application.Run(form);
        return File.Exists(file) ? 0 : 1;
    }
}
