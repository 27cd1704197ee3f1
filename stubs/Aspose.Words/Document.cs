// Stand-in for the Aspose.Words library (paid, not used here). It has only what the project calls:
// Document(path) and Save(path, SaveFormat.Pdf). The conversion is real: it hands the document on to
// LibreOffice ("soffice --headless --convert-to pdf", Debian's libreoffice-writer) and moves the
// result to the wanted name.
using System;
using System.Diagnostics;
using System.IO;

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Pdf
    }

    public class Document
    {
        private readonly string m_File;

        public Document(string fileName)
        {
            m_File = Path.GetFullPath(fileName);
            if (!File.Exists(m_File))
            {
                throw new FileNotFoundException("文件不存在", m_File);
            }
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            string target = Path.GetFullPath(fileName);
            string outDir = Path.Combine(Path.GetTempPath(), "soffice-" + Guid.NewGuid().ToString("N"));
            // A profile of its own, so a LibreOffice the user already has open does not take the job.
            string profile = new Uri(Path.Combine(Path.GetTempPath(), "soffice-profile")).AbsoluteUri;
            Directory.CreateDirectory(outDir);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("soffice",
                    string.Format("\"-env:UserInstallation={0}\" --headless --convert-to pdf --outdir \"{1}\" \"{2}\"", profile, outDir, m_File))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                string error;
                using (Process process = Process.Start(info))
                {
                    process.StandardOutput.ReadToEnd();
                    error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
                string pdf = Path.Combine(outDir, Path.GetFileNameWithoutExtension(m_File) + ".pdf");
                if (!File.Exists(pdf))
                {
                    throw new InvalidOperationException("转换PDF失败：" + error);
                }
                File.Delete(target);
                File.Move(pdf, target);
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }
    }
}
