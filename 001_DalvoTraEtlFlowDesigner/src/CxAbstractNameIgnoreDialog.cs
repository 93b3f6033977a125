/*
 * Extends the name dialog with an Ignore check box in the main panel. The designer code resizes
 * and moves the inherited name field, panels and buttons to make room for it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services.Description;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxAbstractNameIgnoreDialog:CxAbstractNameDialog
	{
		/// <summary>
		/// Protected so derived dialogs can read whether Ignore was ticked. InitializeComponent
		/// adds it to pnMain.
		/// </summary>
		protected System.Windows.Forms.CheckBox cbIgnore;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CxAbstractNameIgnoreDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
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
			this.cbIgnore = new System.Windows.Forms.CheckBox();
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
			this.edName.Size = new System.Drawing.Size(267, 20);
			this.edName.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Size = new System.Drawing.Size(357, 39);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.cbIgnore});
			this.pnMain.Size = new System.Drawing.Size(357, 100);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(197, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(276, 9);
			this.btCancel.Visible = true;
			// 
			// cbIgnore
			// 
			this.cbIgnore.Location = new System.Drawing.Point(289, 24);
			this.cbIgnore.Name = "cbIgnore";
			this.cbIgnore.Size = new System.Drawing.Size(57, 24);
			this.cbIgnore.TabIndex = 3;
			this.cbIgnore.Text = "Ignore";
			// 
			// CxAbstractNameIgnoreDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 139);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxAbstractNameIgnoreDialog";
			this.Text = "CxAbstractNameIgnoreDialog";
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
