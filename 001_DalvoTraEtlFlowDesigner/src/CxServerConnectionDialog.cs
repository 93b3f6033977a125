/*
 * Server connection dialog: it adds Host and Port text boxes to the base dialog's main tab and a
 * Server Properties button to its bottom panel. The designer code also makes the inherited
 * controls visible. IsMandatory adds Host and Port to the base dialog's required fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Adds the host and port of the GS ETLRunner server to the base dialog's main tab.
	/// </summary>
	public class CxServerConnectionDialog : CxAbstractConnectionDialog
	{
		#region Designer fields
		private System.Windows.Forms.Label lbHost;
		private System.Windows.Forms.TextBox edHost;
		private System.Windows.Forms.Label lbPort;
		private System.Windows.Forms.TextBox edPort;
		private System.Windows.Forms.Button btServerProperties;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		public CxServerConnectionDialog()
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
			this.lbHost = new System.Windows.Forms.Label();
			this.edHost = new System.Windows.Forms.TextBox();
			this.lbPort = new System.Windows.Forms.Label();
			this.edPort = new System.Windows.Forms.TextBox();
			this.btServerProperties = new System.Windows.Forms.Button();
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
																				 this.edPort,
																				 this.lbPort,
																				 this.lbHost,
																				 this.edHost});
			this.tpMain.Size = new System.Drawing.Size(349, 216);
			// 
			// tcMain
			// 
			this.tcMain.Size = new System.Drawing.Size(357, 242);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.Add(this.btServerProperties);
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
			// lbHost
			// 
			this.lbHost.AutoSize = true;
			this.lbHost.Location = new System.Drawing.Point(10, 127);
			this.lbHost.Name = "lbHost";
			this.lbHost.Size = new System.Drawing.Size(28, 13);
			this.lbHost.TabIndex = 4;
			this.lbHost.Text = "Host";
			// 
			// edHost
			// 
			this.edHost.Location = new System.Drawing.Point(10, 143);
			this.edHost.Name = "edHost";
			this.edHost.Size = new System.Drawing.Size(329, 20);
			this.edHost.TabIndex = 5;
			this.edHost.Text = "";
			// 
			// lbPort
			// 
			this.lbPort.AutoSize = true;
			this.lbPort.Location = new System.Drawing.Point(10, 168);
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size(26, 13);
			this.lbPort.TabIndex = 6;
			this.lbPort.Text = "Port";
			// 
			// edPort
			// 
			this.edPort.Location = new System.Drawing.Point(10, 184);
			this.edPort.Name = "edPort";
			this.edPort.Size = new System.Drawing.Size(100, 20);
			this.edPort.TabIndex = 7;
			this.edPort.Text = "";
			// 
			// btServerProperties
			// 
			this.btServerProperties.Location = new System.Drawing.Point(86, 9);
			this.btServerProperties.Name = "btServerProperties";
			this.btServerProperties.Size = new System.Drawing.Size(105, 23);
			this.btServerProperties.TabIndex = 3;
			this.btServerProperties.Text = "Server Properties...";
			this.btServerProperties.Click += new System.EventHandler(this.btServerProperties_Click);
			// 
			// CxServerConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 281);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxServerConnectionDialog";
			this.Text = "GS ETLRunner Server Connection Properties";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The properties are those of the server at the host and port as they stand in the
		/// dialog, so a new connection can be set up before it is saved.
		/// </summary>
		private void btServerProperties_Click(object sender, System.EventArgs e)
		{
			CxServerPropertiesDefinition properties = new CxServerPropertiesDefinition();
			// A new definition is filled from the dialog's current fields, so the connection being
			// edited is not changed by this button.
			properties.Connection = new CxServerConnectionDefinition();
			// This copies the typed host and port before any save, so the properties dialog uses
			// them.
			WriteDataToDefinition(properties.Connection);
			properties.Edit();
		}
		#endregion

		// Mandatory
		protected override bool IsMandatory(string name)
		{
			// Host and Port are required here; any other name is left to the base rule.
			return name == "Host" 
				|| name == "Port"
				|| base.IsMandatory(name);
		}
	}
}
