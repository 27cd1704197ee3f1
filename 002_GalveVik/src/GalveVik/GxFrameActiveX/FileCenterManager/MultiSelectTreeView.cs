using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 可多选的树：IsMulSelect为true时Ctrl逐个选择、Shift连续选择（同级节点）
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        private List<TreeNode> m_SelectedNodes = new List<TreeNode>();//选中的节点
        private TreeNode m_FirstNode = null;//Shift选择的起始节点

        /// <summary>
        /// 是否多选
        /// </summary>
        public bool IsMulSelect { get; set; }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (!IsMulSelect || e.Button != MouseButtons.Left)
            {
                return;
            }
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                SetNodeSelected(e.Node, !m_SelectedNodes.Contains(e.Node));
                m_FirstNode = e.Node;
                return;
            }
            ClearSelectedNodes();
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && m_FirstNode != null && m_FirstNode.Parent == e.Node.Parent)
            {
                int start = System.Math.Min(m_FirstNode.Index, e.Node.Index);
                int end = System.Math.Max(m_FirstNode.Index, e.Node.Index);
                TreeNodeCollection nodes = e.Node.Parent == null ? this.Nodes : e.Node.Parent.Nodes;
                for (int i = start; i <= end; i++)
                {
                    SetNodeSelected(nodes[i], true);
                }
                return;
            }
            SetNodeSelected(e.Node, true);
            m_FirstNode = e.Node;
        }

        private void SetNodeSelected(TreeNode node, bool selected)
        {
            if (selected)
            {
                m_SelectedNodes.Add(node);
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                m_SelectedNodes.Remove(node);
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }

        private void ClearSelectedNodes()
        {
            foreach (TreeNode node in m_SelectedNodes.ToArray())
            {
                SetNodeSelected(node, false);
            }
        }
    }
}
