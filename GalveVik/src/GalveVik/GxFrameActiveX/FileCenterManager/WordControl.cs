/*
 * Previews a Word document by converting it with Aspose.Words to a PDF next to the source, then
 * loading that PDF into the Adobe Acrobat ActiveX viewer. The constructor records in m_Ready
 * whether the viewer could be created. OpenFile checks that flag, calls SaveToPdf and loads the
 * returned path at 85% zoom. The refresh button reruns the whole conversion.
 */
namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    using Aspose.Words;
    using AxAcroPDFLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class WordControl : FileControl
    {
        private ToolStrip toolStrip2;
        private ToolStripButton tsBtnRefresh;
        private AxAcroPDF axAcroPDF1;
        /// <summary>
        /// Set only after InitializeComponent completes without throwing.
        /// </summary>
        private bool m_Ready = false;
        private IContainer components = null;

        public WordControl()
        {
            // If the Acrobat ActiveX control cannot be created, m_Ready stays false and OpenFile
            // does nothing.
            try
            {
                this.InitializeComponent();
                this.m_Ready = true;
            }
            catch
            {
                MessageBox.Show("检查是否安装【Adobe Reader】。");
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the viewer is set up before FilePath is
        /// assigned.
        /// </summary>
        public WordControl(string sFile) : this()
        {
            base.FilePath = sFile;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(WordControl));
            this.toolStrip2 = new ToolStrip();
            this.tsBtnRefresh = new ToolStripButton();
            this.axAcroPDF1 = new AxAcroPDF();
            this.pnlMain.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.axAcroPDF1.BeginInit();
            base.SuspendLayout();
            this.pnlMain.Controls.Add(this.axAcroPDF1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0x19);
            this.pnlMain.Size = new Size(0x228, 0x192);
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.tsBtnRefresh });
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(0x228, 0x19);
            this.toolStrip2.TabIndex = 9;
            this.toolStrip2.Text = "toolStrip2";
            this.tsBtnRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnRefresh.Image = (Image) manager.GetObject("tsBtnRefresh.Image");
            this.tsBtnRefresh.ImageTransparentColor = Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new Size(0x17, 0x16);
            this.tsBtnRefresh.Text = "刷新";
            this.tsBtnRefresh.Click += new EventHandler(this.tsBtnRefresh_Click);
            this.axAcroPDF1.Dock = DockStyle.Fill;
            this.axAcroPDF1.Enabled = true;
            this.axAcroPDF1.Location = new Point(0, 0);
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = (AxHost.State) manager.GetObject("axAcroPDF1.OcxState");
            this.axAcroPDF1.Size = new Size(0x228, 0x192);
            this.axAcroPDF1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.toolStrip2);
            base.Name = "WordControl";
            base.Size = new Size(0x228, 0x1ab);
            base.Controls.SetChildIndex(this.toolStrip2, 0);
            base.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.axAcroPDF1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Errors from conversion or from the reader are swallowed here, leaving the viewer
        /// unchanged.
        /// </summary>
        public override void OpenFile()
        {
            try
            {
                if (this.m_Ready)
                {
                    string path = this.SaveToPdf();
                    // An empty path is returned when conversion fails, so a PDF left by an earlier
                    // conversion is not shown.
                    if (File.Exists(path))
                    {
                        this.axAcroPDF1.LoadFile(path);
                        this.axAcroPDF1.setZoom(85f);
                    }
                }
            }
            catch
            {
            }
        }

        private string SaveToPdf()
        {
            // The PDF sits beside the source with ".pdf" appended, e.g. "a.docx" gives
            // "a.docx.pdf". It is overwritten on each open or refresh.
            string pdfPath = Path.Combine(Path.GetDirectoryName(base.m_File) ?? string.Empty, Path.GetFileName(base.m_File) + ".pdf");
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Aspose.Words.Document document = new Aspose.Words.Document(base.m_File);
                // Loading and saving both sit inside the try, so a failure in either step ends
                // with an empty path being returned.
                document.Save(pdfPath, SaveFormat.Pdf);
            }
            catch (Exception exception)
            {
                MessageBox.Show("程序出错！错误信息：\r\n" + exception.Message, "提示信息");
                pdfPath = string.Empty;
            }
            finally
            {
                // Restores the cursor whether the conversion succeeds or fails.
                this.Cursor = Cursors.Default;
            }
            return pdfPath;
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            this.OpenFile();
        }
    }
}
