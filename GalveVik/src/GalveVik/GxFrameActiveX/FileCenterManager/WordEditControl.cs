/*
 * Adds Edit and Save buttons to the Word view. Edit hands the current file to the platform's
 * default opener. Save runs OpenFile again, uploads the file under the parent tree node, and
 * removes the old server entry when the upload came back with a new id. It then points both tree
 * nodes at the new entry. Every error ends in a message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// Word文件编辑：使用本地程序编辑后保存到文件中心
    /// </summary>
    public partial class WordEditControl : WordControl
    {
        public WordEditControl()
        {
            InitializeComponent();
        }

        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // xdg-open is used on Unix and explorer.exe elsewhere; the full path is quoted so
                // that spaces survive.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + Path.GetFullPath(m_File) + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("打开文件【{0}】异常：{1}", m_FileName, ex.Message));
            }
        }

        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.OpenFile();
                //本地文件已直接编辑，无需上传
                if (!(m_ReadTreeNode.Tag is FileNode))
                {
                    return;
                }

                FileNode parentNode = (FileNode)m_parentTreeNode.Tag;
                FileNode oldNode = (FileNode)m_ReadTreeNode.Tag;
                // The parent's modelName is sent only when SystemType is non-zero; system type 0
                // passes an empty string.
                FileNode newNode = FileCenterUtil.UploadFileEx(m_GlobalVals.FileCenterUrl, parentNode.id, m_GlobalVals.SystemType == 0 ? "" : parentNode.modelName, m_File,
                        false, false, m_GlobalVals.SLBH, m_GlobalVals.ProID, m_GlobalVals.SystemType);
                if (newNode == null)
                {
                    MessageBox.Show("文件上传失败。");
                    return;
                }

                //覆盖上传未替换原文件时删除旧文件
                if (newNode.id != oldNode.id)
                {
                    // The delete call follows the same SystemType split as the upload.
                    if (m_GlobalVals.SystemType == 0)
                    {
                        FileCenterUtil.DelFile(m_GlobalVals.FileCenterUrl, oldNode.id);
                    }
                    else
                    {
                        FileCenterUtil.DeleteFileEx(m_GlobalVals.FileCenterUrl, oldNode.id);
                    }
                }
                // Both nodes get the new entry, so a later save uploads against it.
                m_ReadTreeNode.Tag = newNode;
                m_WriteTreeNode.Tag = newNode;
                MessageBox.Show("保存完成。");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("保存文件异常：{0}", ex.Message));
            }
        }
    }
}
