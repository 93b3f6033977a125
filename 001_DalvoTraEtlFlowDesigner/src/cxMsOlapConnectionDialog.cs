/*
 * Edit dialog for MS OLAP connections with a server text box and a database combo. The combo is
 * refilled from CxMsOlapUtils2.GetDatabases whenever a new server name appears. That happens once
 * after the form is filled from a definition, and again each time the server box passes
 * validation. m_OldServer remembers the last server that was loaded, so repeated names are
 * skipped.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMsOlapConnectionDialog : CxAbstractConnectionDialog
	{
		#region Designer fields
		private System.Windows.Forms.Label lbServer;
		private System.Windows.Forms.TextBox edServer;
		private System.Windows.Forms.Label lbDatabase;
		protected System.Windows.Forms.ComboBox cbDatabase;
		private System.Windows.Forms.ToolTip ttDatabase;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		#region Data members
		/// <summary>
		/// Last server whose list was loaded. It starts empty, so a blank server name never
		/// triggers a lookup.
		/// </summary>
		protected string m_OldServer = "";
		#endregion

		public CxMsOlapConnectionDialog()
			: base()
		{
			InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.edServer = new System.Windows.Forms.TextBox();
			this.lbServer = new System.Windows.Forms.Label();
			this.lbDatabase = new System.Windows.Forms.Label();
			this.cbDatabase = new System.Windows.Forms.ComboBox();
			this.ttDatabase = new System.Windows.Forms.ToolTip(this.components);
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// btValidate
			// 
			this.btValidate.Visible = true;
			// 
			// lbName
			// 
			this.lbName.Visible = true;
			// 
			// edName
			// 
			this.edName.Visible = true;
			// 
			// lbDescription
			// 
			this.lbDescription.Visible = true;
			// 
			// rtDescription
			// 
			this.rtDescription.Visible = true;
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.cbDatabase,
																				 this.lbDatabase,
																				 this.lbServer,
																				 this.edServer});
			this.tpMain.Size = new System.Drawing.Size(349, 216);
			// 
			// tcMain
			// 
			this.tcMain.Size = new System.Drawing.Size(357, 242);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 242);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(357, 242);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(196, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Visible = true;
			// 
			// edServer
			// 
			this.edServer.Location = new System.Drawing.Point(10, 143);
			this.edServer.Name = "edServer";
			this.edServer.Size = new System.Drawing.Size(329, 20);
			this.edServer.TabIndex = 5;
			this.edServer.Text = "";
			this.edServer.Validated += new System.EventHandler(this.edServer_Validated);
			// 
			// lbServer
			// 
			this.lbServer.Location = new System.Drawing.Point(10, 127);
			this.lbServer.Name = "lbServer";
			this.lbServer.Size = new System.Drawing.Size(95, 12);
			this.lbServer.TabIndex = 4;
			this.lbServer.Text = "Server Name";
			// 
			// lbDatabase
			// 
			this.lbDatabase.Location = new System.Drawing.Point(10, 168);
			this.lbDatabase.Name = "lbDatabase";
			this.lbDatabase.Size = new System.Drawing.Size(98, 13);
			this.lbDatabase.TabIndex = 6;
			this.lbDatabase.Text = "Database Name";
			// 
			// cbDatabase
			// 
			this.cbDatabase.Location = new System.Drawing.Point(10, 184);
			this.cbDatabase.Name = "cbDatabase";
			this.cbDatabase.Size = new System.Drawing.Size(329, 21);
			this.cbDatabase.TabIndex = 7;
			// 
			// CxMsOlapConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 281);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxMsOlapConnectionDialog";
			this.Text = "MS OLAP Connection Properties";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Mandatory
		protected override bool IsMandatory(string name)
		{
			// Server and Database must be filled in, in addition to whatever the base requires.
			return name == "Server" 
				|| name == "Database"
				|| base.IsMandatory(name);
		}

		private void edServer_Validated(object sender, System.EventArgs e)
		{
			LoadDatabases();
		}

		// Data
		protected override void ReadDataFromDefinition(IxDefinition definition)
		{
			base.ReadDataFromDefinition(definition);
			// Runs after the base has filled the fields, so this["Server"] holds the definition's
			// server.
			LoadDatabases();
		}

		#region Database Loader
		protected void LoadDatabases()
		{
			CxBaseForm.CxWaitCursor wait = new CxBaseForm.CxWaitCursor();
			try {
				string serverName = this["Server"];
				if(serverName == m_OldServer) {
					// This early return still disposes the wait cursor through the finally block.
					return;
				}
				cbDatabase.Items.Clear();
				ttDatabase.SetToolTip(cbDatabase, "");
				try {
					CxUtils.PopulateComboBox(
						cbDatabase,
						new ArrayList(CxMsOlapUtils2.GetDatabases(serverName)));
				} catch(Exception x) {
					// A failed lookup leaves the combo empty and shows the error as its tooltip
					// instead of raising it.
					ttDatabase.SetToolTip(cbDatabase, x.Message);
				}
				// Recorded even after a failure, so the same server is not tried again until the
				// name changes.
				m_OldServer = serverName;
			} finally {
				if(wait != null) {
					wait.Dispose();
				}
			}
		}
		#endregion

		#region Internal
		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_4_3_3.htm";
		}
		#endregion
	}
}
