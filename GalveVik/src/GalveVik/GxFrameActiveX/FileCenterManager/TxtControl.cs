/*
 * Shows a text or rich-text file in an editable box, with a toolbar to reload it, save a copy,
 * print it and preview the printout. OpenFile loads the file named by the base class, then hides
 * or shows the save and print buttons from the shared global settings. Print and preview both
 * drive one PrintDocument. BeginPrint captures the box's current text and font in a reader,
 * PrintPage draws lines from that reader until each page is full, and EndPrint closes it.
 * PrintFile and the preview handler save the document's PrintController before the job and put it
 * back afterwards.
 */
namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    public class TxtControl : FileControl
    {
        /// <summary>
        /// Holds the loaded file. Printing reads this box's Text and Font, not the file on disk, so
        /// edits typed here are printed, while Save As copies the unchanged file.
        /// </summary>
        private RichTextBox richTextBox1;
        private ToolStrip toolStrip2;
        private ToolStripButton tsBtnRefresh;
        private ToolStripButton tsBtnSaveAs;
        private ToolStripButton tsBtnPrint;
        private ToolStripLabel tsLblPix;
        private PrintDocument printDocument1;
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// Created in BeginPrint and read across PrintPage calls, so its read position carries from
        /// one page to the next. PrintPage relies on BeginPrint having run for the same job.
        /// </summary>
        private StringReader streamToPrint = null;
        /// <summary>
        /// Taken from the box in BeginPrint. PrintPage measures line height with it, so it must be
        /// set before the first page is drawn.
        /// </summary>
        private Font printFont = null;
        private IContainer components = null;

        public TxtControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is added to this control's Controls, and the inherited pnlMain is then moved
        /// to child index 0, so the fill-docked panel takes the area left beneath the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TxtControl));
            this.richTextBox1 = new RichTextBox();
            this.toolStrip2 = new ToolStrip();
            this.tsBtnRefresh = new ToolStripButton();
            this.tsBtnSaveAs = new ToolStripButton();
            this.tsBtnPrint = new ToolStripButton();
            this.tsLblPix = new ToolStripLabel();
            this.toolStripButton1 = new ToolStripButton();
            this.printDocument1 = new PrintDocument();
            this.pnlMain.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            base.SuspendLayout();
            this.pnlMain.Controls.Add(this.richTextBox1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0x19);
            this.pnlMain.Size = new Size(0x231, 350);
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(0x231, 350);
            this.richTextBox1.TabIndex = 7;
            this.richTextBox1.Text = "";
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.tsBtnRefresh, this.tsBtnSaveAs, this.tsBtnPrint, this.tsLblPix, this.toolStripButton1 });
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(0x231, 0x19);
            this.toolStrip2.TabIndex = 8;
            this.toolStrip2.Text = "toolStrip2";
            this.tsBtnRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnRefresh.Image = (Image) manager.GetObject("tsBtnRefresh.Image");
            this.tsBtnRefresh.ImageTransparentColor = Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new Size(0x17, 0x16);
            this.tsBtnRefresh.Text = "重新载入";
            this.tsBtnRefresh.Click += new EventHandler(this.tsBtnRefresh_Click);
            this.tsBtnSaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveAs.Image = (Image) manager.GetObject("tsBtnSaveAs.Image");
            this.tsBtnSaveAs.ImageTransparentColor = Color.Magenta;
            this.tsBtnSaveAs.Name = "tsBtnSaveAs";
            this.tsBtnSaveAs.Size = new Size(0x17, 0x16);
            this.tsBtnSaveAs.Tag = "1";
            this.tsBtnSaveAs.Text = "另存为...";
            this.tsBtnSaveAs.Click += new EventHandler(this.tsBtnSaveAs_Click);
            this.tsBtnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = (Image) manager.GetObject("tsBtnPrint.Image");
            this.tsBtnPrint.ImageTransparentColor = Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new Size(0x17, 0x16);
            this.tsBtnPrint.Tag = "2";
            this.tsBtnPrint.Text = "打印";
            this.tsBtnPrint.Click += new EventHandler(this.tsBtnPrint_Click);
            this.tsLblPix.Name = "tsLblPix";
            this.tsLblPix.Size = new Size(0, 0x16);
            this.tsLblPix.Tag = "2";
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = (Image) manager.GetObject("toolStripButton1.Image");
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(0x17, 0x16);
            this.toolStripButton1.Tag = "2";
            this.toolStripButton1.Text = "打印预览";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.toolStrip2);
            base.Name = "TxtControl";
            base.Controls.SetChildIndex(this.toolStrip2, 0);
            base.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs at the start of every print or preview job. The reader is rebuilt from the current
        /// text each time, so a preview followed by a print both start from the first line.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            this.printFont = this.richTextBox1.Font;
            this.streamToPrint = new StringReader(this.richTextBox1.Text);
        }

        /// <summary>
        /// Closes the reader opened in BeginPrint once the job ends.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (this.streamToPrint != null)
            {
                this.streamToPrint.Close();
            }
        }

        /// <summary>
        /// Called once per page. count restarts at zero on each call, so each page holds at most
        /// linesPerPage lines. For example, 120 lines at 50 per page print as 50, 50 and 20 over
        /// three calls.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            float linesPerPage = 0f;
            float yPos = 0f;
            int count = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            string line = null;
            // Mono draws text on a printer page in points (1/72 inch) while the margins and line
            // heights here are in hundredths of an inch; without this scale the lines below about
            // 841 points fall off the page. Mono hands the same Graphics to every page, hence the reset.
            if (Environment.OSVersion.Platform == PlatformID.Unix && !this.printDocument1.PrintController.IsPreview)
            {
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            // Lines that fit between the margins, e.g. a margin height of 900 and a line height of
            // 18 give 50 lines.
            linesPerPage = e.MarginBounds.Height / this.printFont.GetHeight(e.Graphics);
            while ((count < linesPerPage) && ((line = this.streamToPrint.ReadLine()) != null))
            {
                // With a top margin of 100 and a font height of 18, the third line (count 2) is
                // drawn at 100 + 2 × 18 = 136.
                yPos = topMargin + (count * this.printFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(line, this.printFont, Brushes.Black, leftMargin - 20f, yPos, new StringFormat());
                count++;
            }
            // line is non-null only when the loop stopped at the page's line limit rather than at
            // the end of the text.
            if (line != null)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Loads from the path held by the base class. If loading throws, the error is shown, and
        /// the Tag and the button visibility are left as they were.
        /// </summary>
        public override void OpenFile()
        {
            try
            {
                // Case-insensitive match on the extension, so ".rtf" also loads as rich text. Any
                // other file, or one with no extension, loads as plain text.
                if (Path.GetExtension(base.m_File).ToUpper() == ".RTF")
                {
                    this.richTextBox1.LoadFile(base.m_File, RichTextBoxStreamType.RichText);
                }
                else
                {
                    this.richTextBox1.LoadFile(base.m_File, RichTextBoxStreamType.PlainText);
                }
                this.richTextBox1.Tag = base.m_File;
                this.SetBtnVisible();
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("打开文件【{0}】异常：{1}", base.m_FileName, exception.Message));
            }
        }

        /// <summary>
        /// Prints whatever the text box currently holds. FilePath is used only for the job name and
        /// the page orientation.
        /// </summary>
        public override void PrintFile(string FilePath, bool ShowDlg)
        {
            this.printDocument1.DocumentName = "文件中心-" + Path.GetFileName(FilePath);
            PrintDialog printDialog = new PrintDialog {
                Document = this.printDocument1
            };
            PrintController controller = this.printDocument1.PrintController; //Mono的打印对话框确定后留下自己的打印控制器，打印后还原
            // Orientation is set before the dialog opens, so the dialog shows it. When ShowDlg is
            // false, printing starts without asking.
            bool picLandscape = global::FileCenterManager.CommFun.GetPicLandscape(FilePath);
            this.printDocument1.DefaultPageSettings.Landscape = picLandscape;
            if (ShowDlg && (printDialog.ShowDialog() != DialogResult.OK))
            {
                return;
            }
            try
            {
                this.printDocument1.Print();
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("打印文件【{0}】异常：{1}", base.m_FileName, exception.Message));
                // After a failed job, the controller's end-of-print step is called directly,
                // before the saved controller is put back.
                this.printDocument1.PrintController.OnEndPrint(this.printDocument1, new PrintEventArgs());
            }
            // Reached after a successful job or a caught error. A cancelled dialog returns
            // earlier, so this restore does not run in that case.
            this.printDocument1.PrintController = controller;
        }

        /// <summary>
        /// Only the print, preview and save-as buttons are touched, and refresh always stays
        /// visible. Edit levels other than 0 and -1 leave the buttons as they are unless read-only
        /// is set.
        /// </summary>
        private void SetBtnVisible()
        {
            // Edit level 0 or read-only hides print, preview and save-as. Nothing here shows them
            // again unless the level is -1.
            if ((base.m_GlobalVals.CanEdit == 0) || base.m_GlobalVals.ReadOnly)
            {
                this.tsBtnPrint.Visible = false;
                this.tsBtnSaveAs.Visible = false;
                this.toolStripButton1.Visible = false;
            }
            // Level -1 runs last, so its per-right settings apply even when the read-only flag is
            // set.
            if (base.m_GlobalVals.CanEdit == -1)
            {
                this.tsBtnPrint.Visible = base.m_GlobalVals.CanPrint;
                this.toolStripButton1.Visible = base.m_GlobalVals.CanPrint;
                this.tsBtnSaveAs.Visible = base.m_GlobalVals.CanDownload;
            }
        }

        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            // Shows the print dialog first, so the user can cancel before anything prints.
            this.PrintFile(base.m_File, true);
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            this.OpenFile();
        }

        /// <summary>
        /// Copies the file on disk, not the box's content, so edits made in the box are not part of
        /// the copy.
        /// </summary>
        private void tsBtnSaveAs_Click(object sender, EventArgs e)
        {
            string extension = Path.GetExtension(base.m_File);
            // A file with no extension gets the filter "*.*". Otherwise only its own type is
            // offered, e.g. "*.txt".
            extension = string.IsNullOrEmpty(extension) ? ".*" : extension;
            SaveFileDialog dialog = new SaveFileDialog {
                Title = "另存为...",
                Filter = string.Format("所有文件 (*{0})|*{0}", extension),
                FileName = Path.GetFileName(base.m_File)
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Overwrites an existing file at the chosen path.
                try
                {
                    File.Copy(base.m_File, dialog.FileName, true);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Format("另存文件【{0}】异常：{1}", base.m_FileName, exception.Message));
                }
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Preview runs the same BeginPrint, PrintPage and EndPrint handlers as printing. It
        /// paginates the box's current text the same way, except for the Unix scaling, which
        /// PrintPage applies only outside preview.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            PrintPreviewDialog dialog = new PrintPreviewDialog {
                Document = this.printDocument1
            };
            PrintController controller = this.printDocument1.PrintController; //Mono的预览不还原打印控制器，预览后无法打印
            dialog.ShowDialog();
            this.printDocument1.PrintController = controller;
            dialog.Dispose();
        }
    }
}
