/*
 * Adapts the inherited bulk-connection dialog for a loader connection: it relabels the server
 * field "TNS Alias", places and shows the server, credential, name and description controls and
 * buttons, and makes the password mandatory.
 */
namespace DalvoTra.EtlFlowDesigner 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class CxOracleLoaderConnectionDialog : CxBulkConnectionDialog 
	{
		private System.ComponentModel.IContainer components = null;
		public CxOracleLoaderConnectionDialog()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			tpMain.SuspendLayout();
			tcMain.SuspendLayout();
			pnBottom.SuspendLayout();
			pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbServer
			// 
			this.lbServer.Size = new System.Drawing.Size(55, 13);
			this.lbServer.Text = "TNS Alias";
			this.lbServer.Visible = true;
			// 
			// edServer
			// 
			this.edServer.Location = new System.Drawing.Point(10, 142);
			this.edServer.Visible = true;

			//
			// edUserName
			//
			this.edUserName.Location = new System.Drawing.Point(10, 184);
			this.edUserName.Visible = true;
			this.lbUserName.Visible = true;

			//
			// edPassword
			//
			this.edPassword.Location = new System.Drawing.Point(10, 226);
			this.edPassword.Visible = true;
			this.lbPassword.Visible = true;

			//
			// edConfirmPassword
			//
			this.edConfirmPassword.Location = new System.Drawing.Point(180, 226);
			this.edConfirmPassword.Visible = true;
			this.lbConfirmPassword.Visible = true;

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

			
            this.rtDescription.Location = new System.Drawing.Point(10, 68);
			this.rtDescription.Visible = true;
			
			// 
			// tcMain
			// 
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Visible = true;

            this.btOk.Location = new System.Drawing.Point(196, 9);                
			this.btOk.Visible = true;
			
			this.btCancel.Location = new System.Drawing.Point(275, 9);                
			this.btCancel.Visible = true;

			// 
			// CxOracleLoaderConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 323);
			this.Controls.AddRange(new Control[]{pnMain, pnBottom});
			this.Name = "CxOracleLoaderConnectionDialog";
			tpMain.ResumeLayout(false);
			tcMain.ResumeLayout(false);
			pnBottom.ResumeLayout(false);
			pnMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Is the mandatory.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override bool IsMandatory (string name)
		{
			// The ToUpper comparison makes any casing of "password" mandatory. Every other name
			// defers to the base rule.
			return name.ToUpper() == "PASSWORD" ? true : base.IsMandatory(name);
		}
		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_4_3_5.htm";
		}
	}
}
