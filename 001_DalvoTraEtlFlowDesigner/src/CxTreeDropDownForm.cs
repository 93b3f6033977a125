#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Drop-down with a tree of folders under an owner control; the caller's delegate fills the
	/// tree and the picked node is the result.
	/// </summary>
	public class CxTreeDropDownForm : CxAbstractDropDownForm
	{
		#region Vars

		protected System.Windows.Forms.TreeView tvTree;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		public CxTreeDropDownForm(Control owner, DxLoadDataDelegate loadData)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_LoadData = loadData;
			OwnerControl = owner;
			m_DataPresentation = tvTree;
		}

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tvTree = new System.Windows.Forms.TreeView();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tvTree});
			// 
			// tvTree
			// 
			this.tvTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvTree.HideSelection = false;
			this.tvTree.Name = "tvTree";
			this.tvTree.Size = new System.Drawing.Size(200, 150);
			this.tvTree.TabIndex = 0;
			this.tvTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTree_AfterSelect);
			this.tvTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvTree_KeyDown);
			// 
			// CxTreeDropDownForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 150);
			this.Name = "CxTreeDropDownForm";
			this.Text = "CxTreeDropDownForm";
			this.VisibleChanged += new System.EventHandler(this.CxTreeDropDownForm_VisibleChanged);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Shows the tree under the owner and returns the picked TreeNode, or "" when the
		/// drop-down is left with nothing picked.
		/// </summary>
		public static object SelectDirectory(Control owner, DxLoadDataDelegate loadData)
		{
			m_SelectedObject = null;
			using (CxTreeDropDownForm form = new CxTreeDropDownForm(owner, loadData))
			{
				form.ShowDialog();
				return form.SelectedObject();
			}
		}

		/// <summary>
		/// Depth-first search of the whole tree for the node whose Tag equals tag; null when none.
		/// </summary>
		public static TreeNode GetTreeNodeByTag(string tag, TreeView tree)
		{
			return GetTreeNodeByTag(tag, tree.Nodes);
		}

		#endregion

		#region Helpers

		protected static TreeNode GetTreeNodeByTag(string tag, TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (tag.Equals(node.Tag))
					return node;
				TreeNode found = GetTreeNodeByTag(tag, node.Nodes);
				if (found != null)
					return found;
			}
			return null;
		}

		#endregion

		#region Event Handlers

		private void tvTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Selections made by the loading code are not a pick.
			if (e.Action == TreeViewAction.ByMouse)
				SetResult(e.Node);
		}

		private void tvTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && tvTree.SelectedNode != null)
				SetResult(tvTree.SelectedNode);
			else if (e.KeyCode == Keys.Escape)
				SetResult("");
		}

		private void CxTreeDropDownForm_VisibleChanged(object sender, System.EventArgs e)
		{
			// SetResult hides the form; the dialog result ends ShowDialog cleanly (under Mono a
			// modal form ended by Hide alone leaves the dialog below it unable to close).
			if (!Visible)
				DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
