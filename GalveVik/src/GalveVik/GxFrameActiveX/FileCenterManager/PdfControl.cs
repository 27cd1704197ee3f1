/*
 * Shows the base class's m_File in the embedded PDF viewer and loads it again when Refresh is
 * clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// PDF文件浏览
    /// </summary>
    public partial class PdfControl : FileControl
    {
        public PdfControl()
        {
            InitializeComponent();
        }

        public override void OpenFile()
        {
            try
            {
                // A missing file is skipped without notice and load errors are swallowed; the
                // finally block restores the cursor either way.
                if (File.Exists(m_File))
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.axAcroPDF1.LoadFile(m_File);
                    this.axAcroPDF1.setZoom(85f);
                }
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            this.OpenFile();
        }
    }
}
