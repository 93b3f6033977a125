/*
 * Edits an Informatica action, where the user picks a connection, then a folder, then a session.
 * Each choice refills the lists below it from the repository. Loading the definition fills both
 * lists. Changing the connection reloads folders and sessions, and changing or leaving the folder
 * reloads sessions. Load errors are not thrown: the message becomes the combo box tooltip and the
 * list is left empty. The Validate button copies the form into a new definition and runs that
 * definition's repository checks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxInfaActionDialog : CxAbstractConnectActionDialog {
		protected Label lbFolder;
		protected System.Windows.Forms.ComboBox cbFolder;
		protected System.Windows.Forms.ComboBox cbSession;
		protected System.Windows.Forms.Label lbSession;
		protected System.Windows.Forms.Button btValidate;
		protected System.Windows.Forms.ToolTip ttToolTip;
		private System.ComponentModel.IContainer components = null;

		public CxInfaActionDialog() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		protected override NxConnectionType GetConnectionType(Control control) {
			return NxConnectionType.InformaticaConnection;
		}
		protected override void ReadDataFromDefinition(IxDefinition definition) {
			base.ReadDataFromDefinition(definition);
			LoadFolders();
			LoadSessions();
		}
		/// <summary>
		/// Clears the session list as well, because the sessions shown belong to the previous
		/// folder. The tooltip is reset first so that an earlier error message does not remain
		/// after a successful load.
		/// </summary>
		protected void LoadFolders() {
			IList list;
			using (new CxBaseForm.CxWaitCursor()) {
				ttToolTip.SetToolTip(cbFolder, "");
				try {
					this.cbFolder.Items.Clear();
					this.cbSession.Items.Clear();
					list = CxInfaActionDefinition.GetFolderList(this.InfaConnection);
					CxUtils.PopulateComboBox(this.cbFolder, list);
				}
				catch(Exception x) {
					ttToolTip.SetToolTip(cbFolder, x.Message);
				}
			}
		}
		protected void LoadSessions() {
			IList list;
			using (new CxBaseForm.CxWaitCursor()) {
				ttToolTip.SetToolTip(cbSession, "");
				try {
					this.cbSession.Items.Clear();
					// Uses the folder text currently in the form rather than the definition's
					// value, so the sessions match what the user sees.
					list = CxInfaActionDefinition.GetSessionList(this.InfaConnection, base["Folder"]);
					CxUtils.PopulateComboBox(this.cbSession, list);
				}
				catch(Exception x) {
					ttToolTip.SetToolTip(cbSession, x.Message);
				}
			}
		}
		private void cbConnection_SelectedIndexChanged(object sender, EventArgs e) {
			LoadFolders();
			LoadSessions();
		}
		private void cbFolder_SelectedIndexChanged(object sender, EventArgs e) {
			LoadSessions();
		}

		private void cbFolder_Validated(object sender, EventArgs e) {
			LoadSessions();
		}
		protected CxInformaticaConnectionDefinition InfaConnection {
			get { return (CxInformaticaConnectionDefinition)Connection; }
		}

		private void btValidate_Click(object sender, EventArgs e) {
			ValidateSession();

		}
		protected void ValidateSession() {
			ValidateControls();

			// Checked before the definition is built, so the user sees this message before any
			// repository query is attempted.
			if (this.InfaConnection.Connection == null) {
				throw new ExValidationException(
					"Select database connection in Informatica connection first");
			}
			// A new definition receives the form's data, so validation leaves the edited
			// definition untouched.
			CxInfaActionDefinition definition = new CxInfaActionDefinition(((IxActionDefinition)Definition).Etl);
			WriteDataToDefinition(definition);
			definition.Validate();
			CxUtils.ShowValidationOk(this, "Session validated successfully.");
		}
		/// <summary>
		/// Folder and Session are required in addition to the base mandatory fields.
		/// </summary>
		protected override bool IsMandatory(string name) {
			return (name == "Session" || name == "Folder") || base.IsMandatory(name);
		}
	}
}
