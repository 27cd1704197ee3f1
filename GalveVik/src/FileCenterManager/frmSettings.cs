/*
 * Edits an XML settings file stored next to the executing assembly. InitForm must run before the
 * form is shown. It loads the file, or builds an empty document with its root, then fills the
 * extension list from the children of the upload-format node and sets each switch checkbox, the
 * size threshold and the temp folder. Confirming writes the control states back into the same
 * XmlDocument, creating missing elements through GetOrCreateNode, and saves it. FileExtList
 * afterwards reads the checked items. m_LstExtNode and the clbExt items must stay index-aligned,
 * because both directions rely on that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace FileCenterManager
{
    /// <summary>
    /// 参数设置（编辑FileCenterManage.xml）
    /// </summary>
    public partial class frmSettings : Form
    {
        //配置文件
        private XmlDocument m_XmlDoc = null;
        /// <summary>
        /// Resolved from the executing assembly's folder, so the settings file is found the same
        /// way whatever the current directory is.
        /// </summary>
        private string m_ConfigPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "FileCenterManage.xml");
        //上传文件格式节点，与clbExt的项一一对应
        private List<XmlElement> m_LstExtNode = new List<XmlElement>();
        //开关设置，Tag为“节点名”或“节点名@属性名”，值为是/否
        private List<CheckBox> m_LstSwitch = new List<CheckBox>();

        /// <summary>
        /// 勾选的上传文件格式，以'/'分隔（如 .jpg/.png/.tif）
        /// </summary>
        public string FileExtList
        {
            get
            {
                // With no format nodes, including before InitForm has run, a fixed default list is
                // returned instead of an empty string.
                if (m_LstExtNode.Count == 0)
                {//未配置上传文件格式时，与控件的默认格式一致
                    return ".jpg/.png/.bmp/.ico";
                }
                List<string> lstExt = new List<string>();
                foreach (int index in clbExt.CheckedIndices)
                {
                    // The extensions of all checked items are merged without duplicates, and empty
                    // pieces are dropped. For example, ".jpg/.jpeg" and ".jpg/.png" give
                    // ".jpg/.jpeg/.png".
                    foreach (string sExt in m_LstExtNode[index].GetAttribute("Ext").Split(new char[] { '/' }))
                    {
                        if (sExt.Length > 0 && !lstExt.Contains(sExt))
                        {
                            lstExt.Add(sExt);
                        }
                    }
                }
                return string.Join("/", lstExt.ToArray());
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmSettings()
        {
            InitializeComponent();
            // Only checkboxes that sit directly in gbSwitch are collected, in its Controls order.
            // Their Tags name the XML node and optional attribute each one maps to.
            foreach (Control ctl in gbSwitch.Controls)
            {
                if (ctl is CheckBox)
                {
                    m_LstSwitch.Add(ctl as CheckBox);
                }
            }
        }

        /// <summary>
        /// 加载配置文件到界面
        /// </summary>
        public void InitForm()
        {
            m_XmlDoc = new XmlDocument();
            try
            {
                // A missing file leaves the document without a root, and the root is created
                // below.
                if (File.Exists(m_ConfigPath))
                {
                    m_XmlDoc.Load(m_ConfigPath);
                }
            }
            catch (Exception ex)
            {
                lblTip.Text = string.Format("读取配置文件异常：{0}", ex.Message);
                // After a failed load the document starts over, so the root is rebuilt below and
                // saving writes a fresh file.
                m_XmlDoc = new XmlDocument();
            }
            if (m_XmlDoc.DocumentElement == null)
            {
                m_XmlDoc.AppendChild(m_XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
                m_XmlDoc.AppendChild(m_XmlDoc.CreateElement("FileCenterManage"));
            }

            //上传文件格式
            clbExt.Items.Clear();
            m_LstExtNode.Clear();
            // The "//" path searches the whole document and takes the first matching node, not
            // only direct children of the root.
            XmlNode node = m_XmlDoc.DocumentElement.SelectSingleNode("//上传文件格式");
            if (node != null)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // Non-element children such as comments are skipped before being added, so
                    // list positions match m_LstExtNode.
                    XmlElement element = childNode as XmlElement;
                    if (element == null)
                    {
                        continue;
                    }
                    m_LstExtNode.Add(element);
                    // An item starts checked only when its Checked attribute is exactly "1".
                    clbExt.Items.Add(string.Format("{0}（{1}）", element.Name, element.GetAttribute("Ext")), element.GetAttribute("Checked").Equals("1"));
                }
            }

            //开关设置，未配置的保持界面默认值
            foreach (CheckBox cb in m_LstSwitch)
            {
                // A Tag such as "查看图片@单击" reads the attribute 单击 on node 查看图片. A Tag without '@'
                // reads the node's own value.
                string[] keys = cb.Tag.ToString().Split(new char[] { '@' });
                string sValue = CommFun.GetNodeValue(m_XmlDoc, "//" + keys[0], keys.Length > 1 ? keys[1] : "");
                if (!string.IsNullOrEmpty(sValue))
                {
                    // Any non-empty value other than 是 unchecks the box.
                    cb.Checked = sValue.Equals("是");
                }
            }

            //图片大小阈值、图片临时目录
            decimal dSize = 0;
            // The value is parsed invariantly to match how it is saved. The range check is needed
            // because assigning an out-of-range Value to a NumericUpDown throws, so an unparsable
            // or out-of-range value keeps the current setting.
            if (decimal.TryParse(CommFun.GetNodeValue(m_XmlDoc, "//图片大小阈值", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out dSize) && dSize >= nudSize.Minimum && dSize <= nudSize.Maximum)
            {
                nudSize.Value = dSize;
            }
            tbTempDir.Text = CommFun.GetNodeValue(m_XmlDoc, "//图片临时目录路径", "");
        }

        /// <summary>
        /// 获取节点，不存在时在根节点下创建
        /// </summary>
        private XmlElement GetOrCreateNode(string sName)
        {
            // An existing node anywhere in the document is reused. A new node is always appended
            // directly under the root.
            XmlElement element = m_XmlDoc.DocumentElement.SelectSingleNode("//" + sName) as XmlElement;
            if (element == null)
            {
                element = m_XmlDoc.CreateElement(sName);
                m_XmlDoc.DocumentElement.AppendChild(element);
            }
            return element;
        }

        /// <summary>
        /// 选择图片临时目录
        /// </summary>
        private void btnTempDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择图片临时目录...";
            // The text box changes only when the user confirms a folder.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbTempDir.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// 确认：保存配置文件
        /// </summary>
        private void btSure_Click(object sender, EventArgs e)
        {
            // The check applies only when formats are configured. With none, saving goes ahead and
            // FileExtList falls back to its default.
            if (m_LstExtNode.Count > 0 && clbExt.CheckedIndices.Count == 0)
            {
                lblTip.Text = "请至少选择一种上传文件格式。";
                return;
            }
            try
            {
                for (int i = 0; i < m_LstExtNode.Count; i++)
                {
                    // Index i refers to the same format in both the element list and the checked
                    // list box.
                    m_LstExtNode[i].SetAttribute("Checked", clbExt.GetItemChecked(i) ? "1" : "0");
                }
                foreach (CheckBox cb in m_LstSwitch)
                {
                    // The Tag is split the same way as in InitForm, so the values read and written
                    // use the same node and attribute.
                    string[] keys = cb.Tag.ToString().Split(new char[] { '@' });
                    XmlElement element = GetOrCreateNode(keys[0]);
                    if (keys.Length > 1)
                    {
                        element.SetAttribute(keys[1], cb.Checked ? "是" : "否");
                    }
                    else
                    {
                        element.InnerText = cb.Checked ? "是" : "否";
                    }
                }
                // Invariant formatting, for example 2.5 becomes "2.5", so InitForm can parse it
                // back on any culture.
                GetOrCreateNode("图片大小阈值").InnerText = nudSize.Value.ToString(CultureInfo.InvariantCulture);
                string sTempDir = tbTempDir.Text.Trim();
                if (sTempDir.Length > 0 || m_XmlDoc.DocumentElement.SelectSingleNode("//图片临时目录路径") != null)
                {//为空时使用默认目录，不另建节点
                    XmlElement element = GetOrCreateNode("图片临时目录路径");
                    element.InnerText = sTempDir;
                    // An empty path turns the existing element into a self-closing tag, so an
                    // existing entry is cleared rather than left stale.
                    element.IsEmpty = sTempDir.Length == 0;
                }
                // DialogResult is set only after the save succeeds. A failure in any step shows
                // its message in lblTip and keeps the dialog open.
                m_XmlDoc.Save(m_ConfigPath);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                lblTip.Text = string.Format("保存配置文件异常：{0}", ex.Message);
            }
        }
    }
}
