/*
 * Edits a bulk-copy action: the direction radio buttons, the data and format file paths, the query
 * or table text, and the options. In a local ETL, the browse buttons open a local file dialog that
 * writes a path relative to the ETL's file path directly into the text box. Otherwise they open a
 * remote dialog over the global options connection, whose result is written back through the
 * form's indexer. The data file browser is a save dialog for export and an open dialog for import.
 * The SQL link checks syntax on a new definition filled from the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxMsBcpActionDialog : CxAbstractConnectActionDialog {
		protected System.Windows.Forms.GroupBox gbDirection;
		protected System.Windows.Forms.RadioButton rbExport;
		protected System.Windows.Forms.RadioButton rbImport;
		protected System.Windows.Forms.Label lbFileName;
		protected System.Windows.Forms.Button btBrowseFile;
		protected System.Windows.Forms.Label lbFormatFile;
		protected System.Windows.Forms.Button btBrowseFmtFile;
		protected System.Windows.Forms.TextBox edFormatFile;
		protected System.Windows.Forms.Label lbOptions;
		protected System.Windows.Forms.TextBox edFile;
		protected System.Windows.Forms.RichTextBox rtQuery;
		protected System.Windows.Forms.RichTextBox rtOptions;
		protected System.Windows.Forms.LinkLabel llValidateSql;
		protected System.Windows.Forms.Label lbQuery;
		private System.ComponentModel.IContainer components = null;

		public CxMsBcpActionDialog() : base() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void btBrowseFile_Click(object sender, EventArgs e) {
			const string ourFilter = "CSV files (*.csv)|*.csv| All Files (*.*)|*.*";
			const string ourDefaultExtension = "*.csv";
			string title = "Save Data Into File";
			// An export writes the data file, so a save dialog is used; an import reads it, so the
			// other branch opens an existing file.
			if (this.rbExport.Checked) {
				if (CxEtl.Etl.Local) {
					CxUtils.BrowseForSaveFileNameWithRelativePath(edFile, ourFilter, ourDefaultExtension, title, CxEtl.Etl.GetFilePath(), null);
				} else {
					// The remote dialog starts from the current field value and replaces it only
					// when the user confirms.
					string resultString = base["File"];
					if (CxSaveRemoteFileForm.ShowSaveFileDialog(ref resultString, 
						ourFilter, ourDefaultExtension, title,
						CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false, null)) {
						base["File"] = resultString;
					}
				}
			} else {
				title = "Open File with Data";
				if (CxEtl.Etl.Local) {
					CxUtils.BrowseForOpenFileNameWithRelativePath(edFile, ourFilter, ourDefaultExtension, title, CxEtl.Etl.GetFilePath(), null);
				} else {
					string resultString = base["File"];
					if (CxOpenRemoteFileForm.ShowOpenFileDialog(ref resultString, 
						ourFilter, ourDefaultExtension, title,
						CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false, null)) {
						base["File"] = resultString;
					}
				}
			}
		}
		private void btBrowseFmtFile_Click(object sender, EventArgs e) {
			const string ourFilter = "Format files (*.fmt)|*.fmt| All Files (*.*)|*.*";
			const string ourDefaultExtension = "*.fmt";
			string title = "Open Format File";
			if (CxEtl.Etl.Local) {
				CxUtils.BrowseForOpenFileNameWithRelativePath(edFormatFile, ourFilter, ourDefaultExtension, title, CxEtl.Etl.GetFilePath(), null);
			} else {
				string resultString = base["FormatFile"];
				if (CxOpenRemoteFileForm.ShowOpenFileDialog(ref resultString, 
					ourFilter, ourDefaultExtension, title,
					CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false, null)) {
					base["FormatFile"] = resultString;
				}
			}
		}

		protected override NxConnectionType GetConnectionType(Control control) {
			return NxConnectionType.MsBcpConnection;
		}

		/// <summary>
		/// File, FormatFile and Query are required whatever the direction.
		/// </summary>
		protected override bool IsMandatory(string name) {
			return (name == "File" || name == "FormatFile" || name == "Query") ||
				base.IsMandatory(name);
		}

		private void llValidateSql_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			ValidateSql();
		}
		protected void ValidateSql() {
			// The wait cursor covers only the check itself. If ValidateSql throws, the success
			// message is never shown.
			using (new CxBaseForm.CxWaitCursor()) {
				CxMsBcpActionDefinition definition = new CxMsBcpActionDefinition(((IxActionDefinition)this.Definition).Etl);
				WriteDataToDefinition(definition);
				definition.ValidateSql();
			}	
			CxUtils.ShowValidationOk(this, "SQL *syntax* validated successfully. "+
				"But actual object existence was not checked.");
		}
		private void Direction_CheckedChanged(object sender, EventArgs e) {
			// For an import, the text is a table name that the definition wraps in a select, so
			// the label reads "Table".
			this.lbQuery.Text = (base["Export"] == "true")? "Query":"Table";
		}

	}


}
