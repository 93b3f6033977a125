/*
 * Bulk connection dialog laid out for MS BCP. The designer code moves the server, user and
 * password boxes and makes the inherited controls visible.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMsBcpConnectionDialog : CxBulkConnectionDialog
	{
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		#region Constructor
		public CxMsBcpConnectionDialog()
			: base()
		{
			InitializeComponent();
		}
		#endregion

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
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbServer
			// 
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
			// 
			// lbUserName
			// 
			this.lbUserName.Visible = true;
			// 
			// edPassword
			// 
			this.edPassword.Location = new System.Drawing.Point(10, 226);
			this.edPassword.Visible = true;
			// 
			// lbPassword
			// 
			this.lbPassword.Visible = true;
			// 
			// edConfirmPassword
			// 
			this.edConfirmPassword.Location = new System.Drawing.Point(180, 226);
			this.edConfirmPassword.Visible = true;
			// 
			// lbConfirmPassword
			// 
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
			// 
			// rtDescription
			// 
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
			// 
			// btOk
			// 
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Visible = true;
			// 
			// CxMsBcpConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 323);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxMsBcpConnectionDialog";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Internal
		/// <summary>
		/// Returns a fixed .htm page name as the form's topic.
		/// </summary>
		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_4_3_4.htm";
		}
		#endregion
	}
}
