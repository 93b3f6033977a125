/*
 * Lets the user pick a file on a remote server. Choosing a connection fetches that server's file
 * system as XML and fills a folder tree. Selecting a folder lists its files, filtered by the
 * current mask. ShowFileDialog stores the initial name, filter, default extension and connection,
 * then shows the form modally. AlterContents does the loading once the form contents exist. On OK
 * the caller gets the path DoSelectFile built from the selected folder and the typed name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Controls;

namespace DalvoTra.EtlFlowDesigner
{
	public partial class CxAbstractRemoteFileForm : CxBaseForm
	{
		#region Constants
		/// <summary>
		/// Image indexes in ilFileSystem for closed and open folders.
		/// </summary>
		protected const int FOLDER_ICON = 0;
		protected const int FOLDER_OPEN_ICON = 1;
		#endregion

		#region Components
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Panel pnLeft;
		protected DevExpress.XtraEditors.ComboBox cbFilesMask;
		protected System.Windows.Forms.Label lbRemoteDirectory;
		protected System.Windows.Forms.Label lbRemoteFiles;
		protected System.Windows.Forms.Label lbRemoteFile;
		protected System.Windows.Forms.Label lbRemoteFilesType;
		protected DevExpress.XtraEditors.ComboBox cbConnectionName;
		protected System.Windows.Forms.TreeView tvRemoteDirectories;
		protected System.Windows.Forms.TreeView tvRemoteFiles;
		protected System.Windows.Forms.Button btCancel;
		protected System.Windows.Forms.ImageList ilFileSystem;
		protected DevExpress.XtraEditors.ButtonEdit edRemoteFile;
		protected System.Windows.Forms.Label lbConnectionName;
		protected System.Windows.Forms.PictureBox pbCorner;
		protected System.Windows.Forms.Button btFile;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region Attributes
		/// <summary>
		/// Static, so one value is shared by every instance of this form. LoadFolderData rewrites
		/// it root-relative, and the name field's TextChanged handler overwrites it.
		/// </summary>
		protected static string m_FileName;
		protected CxServerConnectionDefinition m_Connection;
		protected CxFileSystemDefinition2 m_RemoteFileSystem;
		protected string m_DefaultExt;
		protected string m_Filter;

		/// <summary>
		/// Holds the initial file name, and after DoSelectFile the selected full path that
		/// ShowFileDialog returns.
		/// </summary>
		protected string m_File;
		protected string m_Path;

		protected bool m_ShowConnection = false;
		/// <summary>
		/// Set by the file list's Click and DoubleClick handlers, so that AfterSelect copies only
		/// user selections into the name field.
		/// </summary>
		protected bool m_MouseClick = false;
		protected string m_HelpTopic = "";
		#endregion

		public CxAbstractRemoteFileForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Properties
		protected CxServerConnectionDefinition Connection {
			get {
				// The combo items carry the connection object in their Description, so it is cast
				// back; null when nothing is selected. The setter dereferences value and needs a
				// non-null connection.
				return (cbConnectionName.SelectedItem != null) ? (CxServerConnectionDefinition)(cbConnectionName.SelectedItem.Description) : null;
			}
			set {
				this["ConnectionName"] = value.Name;
			}
		}

		protected string Path {
			get {
				return m_Path;
			}
			set {
				// Every assigned path goes through AddLastSlash and
				// GetPathWithCorrectDirSeparator, the same normalisation LoadFolderData uses
				// before matching folder tags.
				m_Path = CxUtils.GetPathWithCorrectDirSeparator(CxUtils.AddLastSlash(value));
			}
		}

		protected string File {
			get {
				return m_File;
			}
			set {
				m_File = value;
			}
		}

		protected string RemoteFolder {
			get {
				// Tag of the selected folder node, which is the folder's relative path. When no
				// folder is selected it is empty, and LoadFileData then lists only files whose
				// parent path is empty.
				return (tvRemoteDirectories.SelectedNode != null) ? tvRemoteDirectories.SelectedNode.Tag.ToString() : "";
			}
		}
		
		protected bool ShowConnection {
			get {
				return GetShowConnection();
			}
			set {
				SetShowConnection(value);
			}
		}

		protected CxAbstractFileExtension FileMask {
			get {
				return (cbFilesMask.SelectedItem != null) ? (CxAbstractFileExtension)(cbFilesMask.SelectedItem.Description) : null;
			}
		}
		
		protected string RemoteFile {
			get {
				return (tvRemoteFiles.SelectedNode != null) ? tvRemoteFiles.SelectedNode.Text : "";
			}
		}

		protected string SelectedFile {
			get {
				// Joins the selected folder with the name typed in the RemoteFile field, adding
				// the default extension when the name has none.
				return CxUtils.GetPathWithCorrectDirSeparator(CxUtils.AddLastSlash(RemoteFolder) + GetFileNameWithExtension(this["RemoteFile"]));
			}
		}
		#endregion

		#region Public Method

		public virtual bool ShowFileDialog(ref string fileName, string filter, string defaultExt, string title, CxServerConnectionDefinition initalConnection, bool showConnection, bool returnFullSeverPath, string helpTopic) {
			this.Text = title;
			m_FileName = fileName;

			m_Filter = filter;
			m_DefaultExt = defaultExt;
			m_Connection = initalConnection;
			ShowConnection = showConnection;

			Path = CxUtils.NotEmpty(fileName) ? CxUtils.GetDirectoryName(fileName) : "";
			// Path.GetFileName throws ArgumentException for names with invalid path characters;
			// File is then left empty instead of failing the dialog.
			try {
				File = (CxUtils.NotEmpty(fileName)) ? System.IO.Path.GetFileName(fileName) : "";
			} catch (ArgumentException) {
				File = "";
			}

			m_HelpTopic = helpTopic;

			if (ShowDialog() == DialogResult.OK) {
				fileName = File;
				// With returnFullSeverPath, './' in a root-relative result is replaced by the
				// remote root path, giving a full server path.
				if (returnFullSeverPath && fileName.StartsWith("./"))
					fileName = fileName.Replace("./", CxUtils.AddLastSlash(m_RemoteFileSystem.RootPath));
				return true;
			}
			return false;
		}
		#endregion

		#region System Event Methods
		protected override void AlterContents() {
			base.AlterContents();

			if (!CxUtils.IsInDesignerMode())
			{
				try {
					LoadConnections();
					FillFilesMask();
				} finally {
					tvRemoteFiles.Width = 261;
					CxConnectionComboBoxWrapper.Register(cbConnectionName, NxConnectionType.ServerConnection);
					CxUtils.DeleteExtraButtons(cbConnectionName, 3);
					CxUtils.DeleteExtraButtons(cbFilesMask, 1);
					if (tvRemoteDirectories.Nodes.Count > 0 && tvRemoteDirectories.SelectedNode == null)
						tvRemoteDirectories.SelectedNode = tvRemoteDirectories.Nodes[0];
					if (tvRemoteDirectories.SelectedNode != null)
						tvRemoteDirectories.SelectedNode.Expand();
					LocateInTree(File);
					this["RemoteFile"] = File;
				}
			}
		}
		#endregion

		#region Control Event Methods
		protected void LoadConnections() {
			CxUtils.PopulateDxComboBox(cbConnectionName, CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].ConnectionList);
			Connection = m_Connection;
		}

		protected void FillFilesMask() {
			cbFilesMask.Text = "";
			cbFilesMask.Properties.Items.Clear();
			// The filter alternates description and pattern, separated by '|', so it needs an even
			// number of parts. For example, 'Text|*.txt|All|*.*' yields two items, and the first
			// is selected.
			IList extensions = CxUtils.DecomposeWithSeparator(m_Filter, "|");

			for (int i = 0; i < extensions.Count; i += 2) {
				CxAbstractFileExtension Extension = new CxAbstractFileExtension(extensions[i].ToString(), extensions[i + 1].ToString());
				cbFilesMask.Properties.Items.Add(new ComboBoxItem(Extension));
			}

			if (cbFilesMask.Properties.Items.Count > 0)
				cbFilesMask.SelectedIndex = 0;
		}

		protected void LoadFolderData() {
			TreeView TreeView = tvRemoteDirectories;
			TreeView.Nodes.Clear();
			TreeView.ImageIndex = FOLDER_ICON;
			TreeView.SelectedImageIndex = FOLDER_OPEN_ICON;
			string RootPath = m_RemoteFileSystem.RootPath;
			bool RootNode = true;

			// Paths under the remote root are rewritten to start with './', so they match the
			// relative tags given to tree nodes.
			if (CxUtils.NotEmpty(m_FileName) && CxUtils.NotEmpty(RootPath) && m_FileName.StartsWith(CxUtils.AddLastSlash(RootPath)))
				m_FileName = m_FileName.Replace(CxUtils.AddLastSlash(RootPath), "./");

			if (CxUtils.NotEmpty(Path) && CxUtils.NotEmpty(m_RemoteFileSystem.RootPath) && CxUtils.GetPathWithCorrectDirSeparator(CxUtils.AddLastSlash(Path)).StartsWith(CxUtils.GetPathWithCorrectDirSeparator(CxUtils.AddLastSlash(RootPath))))
				Path = CxUtils.GetPathWithCorrectDirSeparator(CxUtils.AddLastSlash(Path)).Replace(CxUtils.AddLastSlash(CxUtils.GetPathWithCorrectDirSeparator(RootPath)), "./");

			foreach (CxFolderDefinition2 remoteFolder in m_RemoteFileSystem.Folders) {
				string RemoteFolderPath = CxUtils.GetPathWithCorrectDirSeparator(remoteFolder.GetRelativePath(RootPath));
				// The first folder is taken as the root, with its parent path forced to empty. A
				// folder whose parent node is not found becomes a top-level node labelled with its
				// full relative path. Other folders are added by name under their parent, so
				// Folders must list each parent before its children.
				string RelativeParentPath = RootNode ? "" : CxUtils.GetPathWithCorrectDirSeparator(remoteFolder.GetRelativeParentPath(RootPath));
				RootNode = false;
				TreeNode ParentNode = CxTreeDropDownForm.GetTreeNodeByTag(RelativeParentPath, TreeView);
				TreeNode SelNode = null;
				if (ParentNode == null)
					SelNode = TreeView.Nodes.Add(RemoteFolderPath);
				else
					SelNode = ParentNode.Nodes.Add(remoteFolder.Name);
				SelNode.Tag = RemoteFolderPath;
				SelNode.ImageIndex = FOLDER_ICON;
				// The folder whose path equals the initial Path, compared with trailing slashes
				// added, is selected and expanded.
				if (CxUtils.AddLastSlash(RemoteFolderPath) == CxUtils.AddLastSlash(Path)) {
					TreeView.SelectedNode = SelNode;
					TreeView.SelectedNode.Expand();
				}
			}

			LoadFileData();
		}

		protected void LoadFileData() {
			TreeView TreeView = tvRemoteFiles;
			TreeView.Nodes.Clear();
			string RootPath = m_RemoteFileSystem.RootPath;
			
			foreach (CxFileDefinition2 remoteFile in m_RemoteFileSystem.Files) {
				string FilePath = CxUtils.GetPathWithCorrectDirSeparator(CxUtils.AddLastSlash(remoteFile.GetRelativePath(RootPath)) + remoteFile.Name);
				string FileParentPath = CxUtils.GetPathWithCorrectDirSeparator(remoteFile.GetRelativeParentPath(RootPath));
				// Only files whose parent path equals the selected folder's tag and whose name
				// passes the mask are listed. The node named like File is selected.
				if (FileParentPath == RemoteFolder && ShowFile(remoteFile.Name)) {
					TreeNode SelNode = TreeView.Nodes.Add(remoteFile.Name);
					SelNode.Tag = FilePath;
					if (remoteFile.Name == File)
						TreeView.SelectedNode = SelNode;
				}
			}
		}
		#endregion

		#region Aux Methods

		public CxFileSystemDefinition2 GetRemoteFileSystem() {
			// Asks the server behind the selected connection for its file system as XML and reads
			// it into a new definition. Called on connection change and on F5.
			XmlDocument XmlDoc = CxFileTransfer.GetRemoteFileSystem(Connection);
			CxFileSystemDefinition2 RemoteFileSystem = new CxFileSystemDefinition2(false);
			RemoteFileSystem.Read(XmlDoc.DocumentElement);
			return RemoteFileSystem;
		}

		#region cbConnectionName
		private void cbConnectionName_SelectedItemChanged(object sender, System.EventArgs e) {
			m_RemoteFileSystem = GetRemoteFileSystem();
			LoadFolderData();
		}
		#endregion

		#region tvRemoteDirectories
		private void tvRemoteDirectories_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			e.Node.Expand();
			LoadFileData();
		}
		#endregion

		#region tvRemoteFiles
		private void tvRemoteFiles_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// Copies the name only for mouse selections, so selections made while loading or by
			// LocateInTree leave the typed text alone. The flag is cleared afterwards.
			if (m_MouseClick) {
				this["RemoteFile"] = RemoteFile;
				m_MouseClick = false;
			}
		}
		#endregion

		#region ShowConnection

		protected bool GetShowConnection() {
			return m_ShowConnection;
		}

		protected void SetShowConnection(bool show) {
			m_ShowConnection = show;
			cbConnectionName.Visible = m_ShowConnection;
			lbConnectionName.Visible = m_ShowConnection;
			// When shown, the name field ends 10 pixels left of the connection combo. When hidden,
			// the field grows by the combo width plus that gap.
			if (m_ShowConnection)
				edRemoteFile.Width = cbConnectionName.Left - 10 - edRemoteFile.Left;
			else
				edRemoteFile.Width = edRemoteFile.Width + 10 + cbConnectionName.Width;
		}
		#endregion

		#region ShowFile
		protected bool ShowFile(string fileName) {
			// With no mask selected, every file is shown.
			return (FileMask != null) ? FileMask.IsRegisterdExtension(fileName) : true;
			
		}
		#endregion

		#region cbFilesMask
		private void cbFilesMask_SelectedItemChanged(object sender, System.EventArgs e) {
			LoadFileData();
		}
		#endregion

		#region edRemoteFile
		private void edRemoteFile_TextChanged(object sender, System.EventArgs e) {
			m_FileName = this["RemoteFile"];
		}
		protected void LocateInTree(string nodeText) {
			TreeNode MatchedNode = tvRemoteFiles.SelectedNode;

			// Selects the first file whose name starts with nodeText, ignoring case. An empty
			// nodeText matches the first file; with no match, the current selection stays.
			for (int i = 0; i < tvRemoteFiles.Nodes.Count; i++)
				if (tvRemoteFiles.Nodes[i].Text.ToLower().StartsWith(nodeText.ToLower())) {
					MatchedNode = tvRemoteFiles.Nodes[i];
					break;
				}
			if (MatchedNode != null)
				tvRemoteFiles.SelectedNode = MatchedNode;
			edRemoteFile.Focus();
		}
		#endregion

		#region edFile
		/// <summary>
		/// A double-click copies the clicked name into the name field, then closes the dialog with
		/// OK.
		/// </summary>
		private void tvRemoteFiles_DoubleClick(object sender, System.EventArgs e) {
			m_MouseClick = true;
			DoSelectFromList();
			DoSelectFile();
		}

		protected void DoSelectFromList() {
			if (this["RemoteFile"] != RemoteFile && CxUtils.NotEmpty(RemoteFile))
				this["RemoteFile"] = RemoteFile;
		}
		#endregion

		#region btFile
		private void btFile_Click(object sender, System.EventArgs e) {
			DoSelectFile();
		}

		public virtual void DoSelectFile() {
			// Kept before closing: Mono clears the trees' selection when the dialog closes.
			File = SelectedFile;
			// Assigning DialogResult closes the modal form, so ShowDialog in ShowFileDialog
			// returns OK.
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region ExistInList
		protected bool IsFileExistInList(string fileName) {
			for (int i = 0; i < tvRemoteFiles.Nodes.Count; i++) {
				if (tvRemoteFiles.Nodes[i].Text.ToLower().Equals(fileName.ToLower()))
					return true;
			}
			return false;
		}
		#endregion

		private void tvRemoteFiles_Click(object sender, System.EventArgs e) {
			m_MouseClick = true;
			DoSelectFromList();
		}

		#endregion

		public string GetFileNameWithExtension(string filename) {
			string FileNameWithExtension = filename;
			if (CxUtils.NotEmpty(FileNameWithExtension))
			{
				// Keeps the name's own extension, otherwise falls back through Nvl to '.' plus
				// m_DefaultExt. GetFileNameWithoutExtension drops any directory, so 'sub/a.txt'
				// becomes 'a.txt'.
				string Extension = CxUtils.Nvl(System.IO.Path.GetExtension(FileNameWithExtension), "." + m_DefaultExt);
				FileNameWithExtension = System.IO.Path.GetFileNameWithoutExtension(FileNameWithExtension) + Extension;
			}
			return FileNameWithExtension;
		}

		private void CxAbstractRemoteFileForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F5 refetches the remote file system and rebuilds both trees under a wait cursor.
			if (e.KeyCode == Keys.F5)
				using (new CxWaitCursor()) {
					m_RemoteFileSystem = GetRemoteFileSystem();
					LoadFolderData();
				}
		}

		protected override string GetFormTopic(){ 
			return m_HelpTopic;
		}
	}
}
