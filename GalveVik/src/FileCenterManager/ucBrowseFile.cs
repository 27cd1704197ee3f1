/*
 * Downloads a file from a file-center address into the temp folder and shows it inside this
 * control through a FileControl viewer. BrowseFile is the entry point: it disposes the previous
 * viewer, normalizes the address into m_GlobalVals, and picks a download URL builder by SysType.
 * It then calls DownloadImageFile and, only when that succeeds, calls OpenFile, which docks a new
 * FileControl that shares the same GlobalVals instance. Download and open failures are shown in
 * message boxes instead of being thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using GalveVik.GxFrameActiveX.FileCenterManager;

namespace FileCenterManager
{
    /// <summary>
    /// 在线浏览文件控件
    /// </summary>
    [GuidAttribute("47C7AD42-313F-43BD-8DAD-6B9CBDC58EFC")]
    public class ucBrowseFile : System.Windows.Forms.UserControl, IBrowseFile, IObjectSafety
    {
        private System.ComponentModel.IContainer components = null;  /// Required designer variable.
        //用于保存全局变量
        private GlobalVals m_GlobalVals = new GlobalVals();

        public ucBrowseFile()
        {
            InitializeComponent();
        }

        private string DownloadImageFile(string url, string fileName)
        {
            string tempPath = System.IO.Path.GetTempPath();
            // Only the name part of fileName is kept, so "docs/a.pdf" becomes tempPath + "a.pdf",
            // and a later download with the same name overwrites it.
            string filePath = tempPath + System.IO.Path.GetFileName(fileName);
            WebClient downClient = new WebClient();
            Uri giveuri = new Uri("http://www.proxy4free.com/page9.html");
            try
            {
                // The Referer is built from the host of the fixed Uri above, not from url.
                downClient.Headers[HttpRequestHeader.Referer] = "http://" + giveuri.Host + "/";
                downClient.Proxy = WebRequest.DefaultWebProxy;
                downClient.Proxy.Credentials = CredentialCache.DefaultCredentials;
                downClient.Headers[HttpRequestHeader.CacheControl] = "No-Transform";
                downClient.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";

                downClient.DownloadFile(url, filePath);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(String.Format("下载文件【{0}】异常：{1}", fileName, e.Message));
                // A null path tells BrowseFile that the download failed, so it skips OpenFile.
                filePath = null;
            }
            finally
            {
                downClient.Dispose();
            }

            return filePath;
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath"></param>
        private void OpenFile(string filePath)
        {
            FileControl oFile = FileOpen.FileControl(filePath, 0, true);

            // A null viewer means the file cannot be previewed here, and the user is told to
            // download it and open it locally.
            if (oFile == null)
            {
                MessageBox.Show("无法使用在线预览功能，请下载本地后打开！");
                return;
            }

            try
            {
                oFile.BrowseFile = true;
                oFile.Dock = DockStyle.Fill;
                oFile.FilePath = filePath;
                this.Controls.Add(oFile);
                oFile.globalVals = m_GlobalVals;

                // Called last, after the path, docking, parent and shared values are all set.
                oFile.OpenFile();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(String.Format("添加新表页异常：{0}", e.Message));
            }
        }

        public void BrowseFile(string URL, string fileID, string fileName, int SysType)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //移除上次浏览的文件
                while (this.Controls.Count > 0)
                {
                    // Disposing a child also removes it from Controls, so index 0 moves to the
                    // next child until none are left.
                    this.Controls[0].Dispose();
                }
                m_GlobalVals.FileCenterUrl = URL;
                if (m_GlobalVals.FileCenterUrl.StartsWith("fcm://"))
                {
                    m_GlobalVals.FileCenterUrl = m_GlobalVals.FileCenterUrl.Replace("fcm://", "http://");
                }
                if (!m_GlobalVals.FileCenterUrl.StartsWith("http://") && !m_GlobalVals.FileCenterUrl.StartsWith("https://"))
                {
                    m_GlobalVals.FileCenterUrl = "http://" + m_GlobalVals.FileCenterUrl;
                }
                string filePath=string.Empty;
                // A SysType of 0 uses GetDownloadUrl, and any other value uses GetDownloadUrlEx.
                if (SysType == 0)
                {
                    //附件中心
                    filePath = DownloadImageFile(FileCenterUtil.GetDownloadUrl(m_GlobalVals.FileCenterUrl, fileID), fileName);
                }
                else
                {
                    //影像管理
                    filePath = DownloadImageFile(FileCenterUtil.GetDownloadUrlEx(m_GlobalVals.FileCenterUrl, fileID), fileName);
                }

                if (filePath != null)
                {
                    OpenFile(filePath);
                }
            }
            finally
            {
                // Runs even if disposing a child or building the download URL throws, so the wait
                // cursor is always cleared.
                this.Cursor = Cursors.Default;
            }
        }

        public void GetInterfacceSafyOptions(int riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // The same fixed values are returned whatever riid is, and SetInterfaceSafetyOptions
            // ignores its arguments.
            pdwSupportedOptions = 1;
            pdwEnabledOptions = 2;
        }

        public void SetInterfaceSafetyOptions(int riid, int dwOptionsSetMask, int dwEnabledOptions)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucBrowseFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucBrowseFile";
            this.Size = new System.Drawing.Size(485, 348);
            this.ResumeLayout(false);

        }
    }
}
