/*
 * Dialog that lists the TWAIN sources, scans from the chosen one and saves each transferred page
 * as a JPEG in the target directory. It then closes with OK so that TwainCore can read
 * FilePathList. Twain is initialized with the form's window handle on Load, so sources are
 * available only once the form has been shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TwainLib;

namespace GxTwainHelper
{
    /// <summary>
    /// 选择扫描源并扫描
    /// </summary>
    internal partial class frmTwainScan : Form
    {
        private Twain m_Twain = new Twain();
        private string m_DirectoryPath = "";
        private List<string> m_FilePathList = new List<string>();

        public frmTwainScan(string sDirectoryPath)
        {
            InitializeComponent();
            m_DirectoryPath = sDirectoryPath;
        }

        /// <summary>
        /// 扫描得到的文件
        /// </summary>
        public List<string> FilePathList
        {
            get { return m_FilePathList; }
        }

        private void frmTwainScan_Load(object sender, EventArgs e)
        {
            m_Twain.Init(this.Handle);
            foreach (string sSource in m_Twain.GetSources())
            {
                cbSource.Items.Add(sSource);
            }
            if (cbSource.Items.Count > 0)
            {
                cbSource.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 扫描，每页保存为一个jpg文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScan_Click(object sender, EventArgs e)
        {
            // The source must be both picked in the list and accepted by Select before Acquire
            // runs.
            if (cbSource.SelectedItem == null || !m_Twain.Select(cbSource.SelectedItem.ToString()))
            {
                MessageBox.Show("请选择扫描源！", "提示");
                return;
            }
            if (!m_Twain.Acquire())
            {
                MessageBox.Show("扫描失败！", "提示");
                return;
            }

            if (!Directory.Exists(m_DirectoryPath))
            {
                Directory.CreateDirectory(m_DirectoryPath);
            }
            // All pages share one timestamp prefix with a 1-based page suffix, so two pages
            // scanned together become <prefix>_1.jpg and <prefix>_2.jpg.
            string sName = DateTime.Now.ToString("yyMMddHHmmssfff");
            int nPage = 0;
            foreach (Bitmap bmp in m_Twain.TransferPictures())
            {
                nPage++;
                string sPath = Path.Combine(m_DirectoryPath, string.Format("{0}_{1}.jpg", sName, nPage));
                using (FileStream fs = File.Create(sPath))
                {
                    bmp.Save(fs, ImageFormat.Jpeg);
                }
                // Each transferred bitmap is disposed once it has been written.
                bmp.Dispose();
                m_FilePathList.Add(sPath);
            }
            // OK is returned even when no page was transferred; TwainCore then reports false
            // because the list is empty.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
