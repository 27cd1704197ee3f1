/*
 * A fallback panel for files with no built-in preview. One button opens the file with the program
 * the shell associates with it, and the other copies it to a location the user picks. Both buttons
 * first check that the file at the base class path exists and report any error in a message box.
 * They call xdg-open on Unix and explorer.exe on other platforms.
 */
namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class UnKnownControl : FileControl
    {
        private Button btnDown;
        private Button btnView;
        private Label label1;
        private IContainer components = null;

        public UnKnownControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the file with overwrite allowed. The using block disposes the dialog on every
        /// exit path, including cancel and errors.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Checks that the source exists before the dialog, so a missing file never opens a
            // save prompt.
            if (!File.Exists(base.m_File))
            {
                MessageBox.Show(string.Format("文件【{0}】不存在，请检查。", base.m_FileName));
            }
            else
            {
                try
                {
                    string extension = Path.GetExtension(base.m_File);
                    // With no extension the pattern becomes "*", so every file is listed.
                    using (SaveFileDialog dialog = new SaveFileDialog {
                        Filter = string.Format("所有文件|*{0}", extension),
                        RestoreDirectory = true
                    })
                    {
                        if (dialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        // Runs only after the user confirms a target, and a failed copy lands in
                        // the catch below without the open-folder prompt.
                        File.Copy(base.m_File, dialog.FileName, true);
                        // After the copy, the folder holding the new file can be opened in the shell.
                        if (MessageBox.Show("已经下载到本地，是否打开路径？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The folder path is wrapped in quotes, so a folder name with spaces
                            // reaches the shell as a single argument.
                            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + Path.GetDirectoryName(dialog.FileName) + "\"");
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Format("下载文件【{0}】异常：{1}", base.m_FileName, exception.Message));
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // Hands the path to the shell, so the program registered for the file type opens it.
            // A missing file, or a shell that cannot open it, is reported as for the save button.
            if (!File.Exists(base.m_File))
            {
                MessageBox.Show(string.Format("文件【{0}】不存在，请检查。", base.m_FileName));
                return;
            }
            try
            {
                // The path is made absolute, so a relative path resolves against the current
                // directory. It is quoted for the same reason as the folder path in btnDown_Click.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + Path.GetFullPath(base.m_File) + "\"");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format("打开文件【{0}】异常：{1}", base.m_FileName, exception.Message));
            }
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
        /// The label and this control share one dark background colour, and the two buttons are
        /// stacked below the label text.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnView = new Button();
            this.btnDown = new Button();
            this.pnlMain.SuspendLayout();
            base.SuspendLayout();
            this.pnlMain.Controls.Add(this.btnDown);
            this.pnlMain.Controls.Add(this.btnView);
            this.pnlMain.Controls.Add(this.label1);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(0x56, 0x56, 0x56);
            this.label1.ForeColor = SystemColors.ButtonFace;
            this.label1.Location = new Point(0x15, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xe9, 0x24);
            this.label1.TabIndex = 0;
            this.label1.Text = "您所选择的文件无法直接使用本工具预览，\r\n\r\n您可以尝试使用以下方法打开附件：";
            this.btnView.Location = new Point(0x17, 0x54);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(0xa5, 0x25);
            this.btnView.TabIndex = 1;
            this.btnView.Text = "使用本地程序预览";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new EventHandler(this.btnView_Click);
            this.btnDown.Location = new Point(0x17, 0x8a);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(0xa5, 0x25);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "将文件保存到本地";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x56, 0x56, 0x56);
            base.Name = "UnKnownControl";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This panel has no preview to load. It only offers the two buttons.
        /// </summary>
        public override void OpenFile()
        {
        }
    }
}
