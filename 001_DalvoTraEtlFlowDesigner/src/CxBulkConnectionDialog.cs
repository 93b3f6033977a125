/*
 * Connection dialog that adds server, user name, password and confirm-password fields to the main
 * tab of CxAbstractConnectionDialog and shows the inherited name, description and buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxBulkConnectionDialog : CxAbstractConnectionDialog
	{
		protected System.Windows.Forms.Label lbServer;
		protected System.Windows.Forms.TextBox edServer;
		protected System.Windows.Forms.TextBox edUserName;
		protected System.Windows.Forms.Label lbUserName;
		protected System.Windows.Forms.TextBox edPassword;
		protected System.Windows.Forms.Label lbPassword;
		protected System.Windows.Forms.TextBox edConfirmPassword;
		protected System.Windows.Forms.Label lbConfirmPassword;
		private System.ComponentModel.IContainer components = null;

		public CxBulkConnectionDialog(): base()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lbServer = new System.Windows.Forms.Label();
			this.edServer = new System.Windows.Forms.TextBox();
			this.edUserName = new System.Windows.Forms.TextBox();
			this.lbUserName = new System.Windows.Forms.Label();
			this.edPassword = new System.Windows.Forms.TextBox();
			this.lbPassword = new System.Windows.Forms.Label();
			this.edConfirmPassword = new System.Windows.Forms.TextBox();
			this.lbConfirmPassword = new System.Windows.Forms.Label();

			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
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
			// tcMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {this.edConfirmPassword,this.lbConfirmPassword,this.edPassword,this.lbPassword,
																				 this.edUserName, this.lbUserName, this.edServer, 
																				 this.lbServer});
			this.tpMain.Size = new System.Drawing.Size(349, 258);

			this.tcMain.Size = new System.Drawing.Size(357, 284);
			this.tcMain.Visible = true;

			this.pnBottom.Location = new System.Drawing.Point(0, 284);
			this.pnBottom.Visible = true;

			this.pnMain.Size = new System.Drawing.Size(357, 284);
			this.pnMain.Visible = true;

			// 
			// btOk
			// 
			this.btOk.Visible = true;

			// 
			// btCancel
			// 
			this.btCancel.Visible = true;
						
			// 
			// lbServer
			// 
			this.lbServer.AutoSize = true;
            this.lbServer.Location = new System.Drawing.Point(11, 126);
			this.lbServer.Name = "lbServer";
			this.lbServer.Size = new System.Drawing.Size(38, 13);
			this.lbServer.TabIndex = 3;
			this.lbServer.Text = "Server";

			// 
			// edServer
			// 
			this.edServer.Location = new System.Drawing.Point(11, 142);
			this.edServer.Name = "edServer";
			this.edServer.Size = new System.Drawing.Size(329, 20);
			this.edServer.TabIndex = 4;
			this.edServer.Text = "";

			// 
			// edUserName
			// 
			this.edUserName.Location = new System.Drawing.Point(11, 184);
			this.edUserName.Name = "edUserName";
			this.edUserName.Size = new System.Drawing.Size(329, 20);
			this.edUserName.TabIndex = 6;
			this.edUserName.Text = "";

			// 
			// lbUserName
			// 
			this.lbUserName.AutoSize = true;
			this.lbUserName.Location = new System.Drawing.Point(11, 168);
			this.lbUserName.Name = "lbUserName";
			this.lbUserName.Size = new System.Drawing.Size(61, 13);
			this.lbUserName.TabIndex = 5;
			this.lbUserName.Text = "User Name";

			// 
			// edPassword
			// 
			this.edPassword.Location = new System.Drawing.Point(11, 226);
			this.edPassword.Name = "edPassword";
			this.edPassword.PasswordChar = '*';
			this.edPassword.Size = new System.Drawing.Size(159, 20);
			this.edPassword.TabIndex = 8;
			this.edPassword.Text = "";

			// 
			// lbPassword
			// 
			this.lbPassword.AutoSize = true;
			this.lbPassword.Location = new System.Drawing.Point(11, 210);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(54, 13);
			this.lbPassword.TabIndex = 7;
			this.lbPassword.Text = "Password";

			// 
			// edConfirmPassword
			// 
			this.edConfirmPassword.Location = new System.Drawing.Point(181, 226);
			this.edConfirmPassword.Name = "edConfirmPassword";
			this.edConfirmPassword.PasswordChar = '*';
			this.edConfirmPassword.Size = new System.Drawing.Size(159, 20);
			this.edConfirmPassword.TabIndex = 10;
			this.edConfirmPassword.Text = "";

			// 
			// lbConfirmPassword
			// 
			this.lbConfirmPassword.AutoSize = true;
			this.lbConfirmPassword.Location = new System.Drawing.Point(181, 210);
			this.lbConfirmPassword.Name = "lbConfirmPassword";
			this.lbConfirmPassword.Size = new System.Drawing.Size(97, 13);
			this.lbConfirmPassword.TabIndex = 9;
			this.lbConfirmPassword.Text = "Confirm Password";

			// 
			// CxBulkConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 323);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,this.pnBottom});
			this.Name = "CxBulkConnectionDialog";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		protected override bool IsMandatory(string name)
		{
			// Names are compared upper-cased, so any casing of UserName or Server is mandatory;
			// every other name defers to the base.
			return (name.ToUpper() == "USERNAME" || name.ToUpper() == "SERVER")? true : base.IsMandatory(name);
		}

		protected override void ValidateControls()
		{
			base.ValidateControls();

			// Runs after the base checks, and differing password and confirmation values raise an
			// exception that carries the confirmation box.
			if (this["Password"] != this["ConfirmPassword"])
				throw new ExPasswordMismatchException(edConfirmPassword);
		}
	}
}
