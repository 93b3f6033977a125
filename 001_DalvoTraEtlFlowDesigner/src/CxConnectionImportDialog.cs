/*
 * Adds New Name and Problem columns, Rename, Problem, Select All and Clear All buttons, and a
 * hover tooltip to the export dialog, reusing its fill, validate and write steps. As an
 * IxDefinitionList it lets a renamed object ask AlreadyExists whether its new name clashes with
 * another row or with the open ETL.
 */
namespace DalvoTra.EtlFlowDesigner {
    using System.Collections;
    using System.Windows.Forms;
    using System.Drawing;
	
	/// <summary>
	/// Dialog for ConnectionExportImportDefinition as a user
	/// </summary>
	public class CxConnectionImportDialog : CxConnectionExportDialog, IxDefinitionList {
        public const string HELP_TOPIC = @"Using GS ETLFlowDesigner_3_10.htm";
		public CxConnectionImportDialog() {
			// Calls this class's own InitializeComponent; the base constructor has already run the
			// base one, so this adds to that layout.
			InitializeComponent();
		}

		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.chNewName = new System.Windows.Forms.ColumnHeader();
            this.chProblem = new System.Windows.Forms.ColumnHeader();
            this.btRename = new System.Windows.Forms.Button();
            this.btShowProblem = new System.Windows.Forms.Button();
            this.ttProblem = new System.Windows.Forms.ToolTip(this.components);
            this.btDeselectAll = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.pnList.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnList
            // 
            this.pnList.Size = new System.Drawing.Size(461, 284);
            this.pnList.TabIndex = 0;
            this.pnList.Visible = true;
            // 
            // pnRight
            // 
            this.pnRight.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.btDeselectAll,
                                                                                  this.btSelectAll,
                                                                                  this.btShowProblem,
                                                                                  this.btRename});
            this.pnRight.Location = new System.Drawing.Point(461, 0);
            this.pnRight.Size = new System.Drawing.Size(85, 284);
            this.pnRight.Visible = true;
            // 
            // lvObjects
            // 
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                        this.chNewName,
                                                                                        this.chProblem});
            this.lvObjects.Size = new System.Drawing.Size(1567, 242);
            this.lvObjects.TabIndex = 0;
            this.lvObjects.Visible = true;
            this.lvObjects.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvObjects_MouseMove);
            // 
            // chName
            // 
            this.chName.Width = 140;
            // 
            // chType
            // 
            this.chType.Width = 140;
            // 
            // lbSelectObjects
            // 
            this.lbSelectObjects.TabIndex = 0;
            this.lbSelectObjects.Text = "Select objects to import";
            this.lbSelectObjects.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Size = new System.Drawing.Size(548, 39);
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Size = new System.Drawing.Size(548, 286);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(1615, 9);
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(1695, 9);
            this.btCancel.Visible = true;
            // 
            // chNewName
            // 
            this.chNewName.Text = "New Name";
            this.chNewName.Width = 100;
            // 
            // chProblem
            // 
            this.chProblem.Text = "Problem";
            this.chProblem.Width = 200;
            // 
            // btRename
            // 
            this.btRename.Location = new System.Drawing.Point(0, 30);
            this.btRename.Name = "btRename";
            this.btRename.TabIndex = 0;
            this.btRename.Text = "Rename";
            this.btRename.Click += new System.EventHandler(this.btRename_Click);
            // 
            // btShowProblem
            // 
            this.btShowProblem.Location = new System.Drawing.Point(0, 55);
            this.btShowProblem.Name = "btShowProblem";
            this.btShowProblem.TabIndex = 1;
            this.btShowProblem.Text = "Problem";
            this.btShowProblem.Click += new System.EventHandler(this.btShowProblem_Click);
            // 
            // btDeselectAll
            // 
            this.btDeselectAll.Location = new System.Drawing.Point(0, 116);
            this.btDeselectAll.Name = "btDeselectAll";
            this.btDeselectAll.TabIndex = 3;
            this.btDeselectAll.Text = "Clear All";
            this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
            // 
            // btSelectAll
            // 
            this.btSelectAll.Location = new System.Drawing.Point(0, 92);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.TabIndex = 2;
            this.btSelectAll.Text = "Select All";
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // CxConnectionImportDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(548, 325);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxConnectionImportDialog";
            this.Text = "Import Connections, Options and Mailing Lists";
            this.pnList.ResumeLayout(false);
            this.pnRight.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Attributes
		private System.Windows.Forms.ColumnHeader chNewName;
		private System.Windows.Forms.ColumnHeader chProblem;
		protected System.Windows.Forms.Button btRename;
		protected System.Windows.Forms.Button btShowProblem;
		private System.Windows.Forms.ToolTip ttProblem;
		private System.Windows.Forms.Button btDeselectAll;
		private System.Windows.Forms.Button btSelectAll;
        private System.ComponentModel.IContainer components = null;
		#endregion

		#region Methods

		/// <summary>
		/// Returns null when no row is selected; the base list allows at most one selected row.
		/// </summary>
		protected CxExportableObjectDefinition CurrentObject { get {
			if (lvObjects.SelectedItems.Count == 0) {
				return null;
			}
			CxExportableObjectDefinition def = (CxExportableObjectDefinition)lvObjects.SelectedItems[0].Tag;
			return def;
		}}

		private void btShowProblem_Click(object sender, System.EventArgs e) {
			ShowProblem();
		}

		/// <summary>
		/// The message is raised as an ExInfoException titled "Problem"; nothing happens with no
		/// selection or an empty description.
		/// </summary>
		protected void ShowProblem() {
			CxExportableObjectDefinition objectDef = CurrentObject;
			if (objectDef != null) {
				if (CxUtils.NotEmpty(objectDef.ProblemDescription)) {
					throw new ExInfoException(objectDef.ProblemDescription, "Problem");
				}
			}
		}

		private void btRename_Click(object sender, System.EventArgs e) {
			RenameObject();
		}

		/// <summary>
		/// Only connections and mailing lists can be renamed. The row is rebuilt from GetCells so
		/// every column shows the new name, then reselected with its previous check mark.
		/// </summary>
		protected void RenameObject() {
			CxExportableObjectDefinition objectDef = CurrentObject;
			if (objectDef != null) {
				if (objectDef.Type == NxExportableObjectType.Connection || objectDef.Type == NxExportableObjectType.MailingList) {
					// Lets the object's Edit call back into AlreadyExists.
					objectDef.DefinitionList = this;
					if (objectDef.Edit()) {
						bool wasChecked = lvObjects.SelectedItems[0].Checked;
						ListViewItem item = new ListViewItem(objectDef.GetCells());
						item.Tag = objectDef;
						lvObjects.Items[lvObjects.SelectedIndices[0]] = item;
						item.Selected = true;
						item.Checked = wasChecked;
					}
				}
			}
		}

		/// <summary>
		/// A name clashes if another row of the same type already uses it, or if the open ETL has
		/// an ETL-file-level connection or a mailing list by that name. Keeping a row's own name is
		/// not a list clash but can still clash with the ETL. Other types never clash.
		/// </summary>
		public bool AlreadyExists(string name, IxDefinition definition) {
			CxExportableObjectDefinition objectDef = (CxExportableObjectDefinition)definition;
			IList objectList = ExtractObjects(objectDef.Type);
			IxDefinition foundDefinition = (IxDefinition)CxUtils.FindListByString(objectList, name);
			if (objectDef.Type == NxExportableObjectType.Connection) {
				IxDefinition foundConn = CxEtl.Etl.ConnectionManager.FindConnectionByName(name, NxConnectionTypeLevel.EtlFile);
				// && binds tighter than ||, so this reads as (other row found) or (ETL connection
				// found).
				return foundDefinition != definition && foundDefinition != null || foundConn != null;
			} else if (objectDef.Type == NxExportableObjectType.MailingList) {
				IxDefinition foundMailingList = (IxDefinition)CxUtils.FindListByString(CxEtl.Etl.Options.NotifierOptions.MailingLists, name);
				return (foundDefinition != definition && foundDefinition != null) || foundMailingList != null;
			} 
			return false;
		}

		protected IList ExtractObjects(NxExportableObjectType type) {
			ArrayList list = new ArrayList();
			foreach (ListViewItem item in lvObjects.Items) {
				CxExportableObjectDefinition objectDef = (CxExportableObjectDefinition)item.Tag;
				if (objectDef.Type == type) {
					list.Add(objectDef);
				}
			}
			return list;
		}

		private void lvObjects_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			SetProblemHint(e.X, e.Y);
		}

		/// <summary>
		/// The tooltip is reset only when the text changes; over empty space it becomes an empty
		/// string.
		/// </summary>
		protected void SetProblemHint(int x, int y) {
			ListViewItem item = lvObjects.GetItemAt(x, y);
			string text = item != null ? ((CxExportableObjectDefinition)item.Tag).ProblemDescription : "";
			string curText = ttProblem.GetToolTip(lvObjects);
			if (text != curText) {
				ttProblem.SetToolTip(lvObjects, text);
			}
		}

		private void btSelectAll_Click(object sender, System.EventArgs e) {
			MarkAll(true);
		}

		private void btDeselectAll_Click(object sender, System.EventArgs e) {
			MarkAll(false);
		}

		/// <summary>
		/// Changes only the check marks; objects' Selected flags are updated when the dialog writes
		/// back to the definition.
		/// </summary>
		protected void MarkAll(bool selected) {
			foreach (ListViewItem item in lvObjects.Items) {
				item.Checked = selected;
			}
		}

		#endregion
		protected override string GetFormTopic() {
			return HELP_TOPIC; 
		}
	}
}
