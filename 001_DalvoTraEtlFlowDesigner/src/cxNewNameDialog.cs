/*
 * Small dialog that asks only for a name, with the main panel sized for a single field and no
 * border.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxNewNameDialog : CxAbstractNameDialog
	{
		#region Designer fields
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		public CxNewNameDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 50);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pnMain.Size = new System.Drawing.Size(264, 50);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(99, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(178, 9);
			this.btCancel.Visible = true;
			// 
			// CxNewNameDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 89);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxNewNameDialog";
			this.Text = "Define New Name";
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Mandatory
		protected override bool IsMandatory(string name)
		{
			// No field is mandatory in this dialog, and the base rules are not consulted.
			return false;
		}
	}
}
