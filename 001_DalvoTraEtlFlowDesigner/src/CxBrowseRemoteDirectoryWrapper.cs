/*
 * Turns a DevExpress ButtonEdit into a picker for a remote directory. Clicking its button,
 * pressing F4 without Alt, or pressing Alt+Down opens a tree drop-down and writes the chosen
 * node's path back into the editor's text. Register attaches the handlers, and the wrapper stays
 * reachable through those event subscriptions, so callers need not keep it. The tree is filled
 * either by LoadFolderData, reading the folders of a server connection, or by a loader the caller
 * supplies.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxBrowseRemoteDirectoryWrapper
	{
		protected ButtonEdit m_Control;
		protected CxServerConnectionDefinition m_Connection;
		protected DxLoadDataDelegate m_LoadDataDelegate;

		public static void Register(ButtonEdit control, CxServerConnectionDefinition connection)
		{
			new CxBrowseRemoteDirectoryWrapper(control, connection);
		}

		public static void Register(ButtonEdit control, DxLoadDataDelegate loadData)
		{
			new CxBrowseRemoteDirectoryWrapper(control, loadData);
		}

		/// <summary>
		/// Sets the connection; the load delegate reads the folders of that connection.
		/// </summary>
		protected CxBrowseRemoteDirectoryWrapper(ButtonEdit control, CxServerConnectionDefinition connection)
		{
			m_Control = control;
			m_Control.ButtonClick += new ButtonClickEventHandler(this.ControlButtonClick);
			m_Control.KeyDown += new KeyEventHandler(ControlKeyDown);
			m_Connection = connection;
			m_LoadDataDelegate = new DxLoadDataDelegate(LoadFolderData);
		}

		/// <summary>
		/// With a caller-supplied loader no connection is stored, and LoadFolderData is not bound
		/// to this instance.
		/// </summary>
		protected CxBrowseRemoteDirectoryWrapper(ButtonEdit control, DxLoadDataDelegate loadData)
		{
			m_Control = control;
			m_Control.ButtonClick += new ButtonClickEventHandler(this.ControlButtonClick);
			m_Control.KeyDown += new KeyEventHandler(ControlKeyDown);
			m_LoadDataDelegate = loadData;
		}

		protected void SelectRemoteDirectory()
		{
			object dirNode = CxTreeDropDownForm.SelectDirectory(m_Control, m_LoadDataDelegate);

			// Only a TreeNode result whose tag differs from the current text changes the editor;
			// any other result leaves the text as it is.
			if (dirNode != null && dirNode is TreeNode
				&& m_Control.Text != ((TreeNode)dirNode).Tag.ToString())
			{
				m_Control.Text = ((TreeNode)dirNode).Tag.ToString();
				Application.DoEvents();
			}
		}
		
		private void ControlButtonClick(object sender, ButtonClickEventArgs e)
		{
			SelectRemoteDirectory();
		}

		protected void LoadFolderData(Control dataPresentationControl)
		{
			if (dataPresentationControl is TreeView)
			{
				TreeView tvTree = (TreeView)dataPresentationControl;

				CxFileSystemDefinition2 fileSystem = CxFileSystemDefinition2.GetRemoteFileSystem(m_Connection);
				string strRootPath = fileSystem.RootPath;

				bool bFirst = true;

				foreach (CxFolderDefinition2 cFolder in fileSystem.Folders)
				{
					string strCurFolderRelativePath = CxUtils.GetPathWithCorrectDirSeparator(cFolder.GetRelativePath(strRootPath));
					// The first folder gets an empty parent path instead of its real one, so it is
					// looked up as a root. Each later folder goes under the node tagged with its
					// parent's relative path, or at the top level when no such node exists, so
					// parents must come before children in Folders.
					string strParentFolderRelativePath = bFirst ? "" : CxUtils.GetPathWithCorrectDirSeparator(cFolder.GetRelativeParentPath(strRootPath));

					bFirst = false;

					TreeNode tNode = CxTreeDropDownForm.GetTreeNodeByTag(strParentFolderRelativePath, tvTree);
					TreeNode newNode = null;

					if (tNode == null) // assume root
						newNode = tvTree.Nodes.Add(strCurFolderRelativePath);
					else
						newNode = tNode.Nodes.Add(cFolder.Name);

					// The tag keeps the full relative path even where the node text is only the
					// folder name, and SelectRemoteDirectory copies this tag into the editor.
					newNode.Tag = strCurFolderRelativePath;

					// Preselects the folder matching the editor's current text.
					if (strCurFolderRelativePath == m_Control.Text)
						tvTree.SelectedNode = newNode;
				}
			}
		}

		protected void ControlKeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.F4 && e.Alt == false)
				||(e.Alt == true && e.KeyCode == Keys.Down))
				SelectRemoteDirectory();
		}
	}
}
