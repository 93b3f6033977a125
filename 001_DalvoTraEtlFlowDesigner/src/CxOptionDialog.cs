/*
 * Adds a Value label and text box under the name fields of the base dialog's main panel. The text
 * box is anchored left and right, so it widens with the dialog. GetFormTopic supplies the help
 * page name for this dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Name and value of a user-defined option.
	/// </summary>
	public class CxOptionDialog : CxAbstractNameDialog
	{
		#region Designer fields
		protected System.Windows.Forms.Label lbValue;
		protected System.Windows.Forms.TextBox edValue;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		public CxOptionDialog()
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
			this.lbValue = new System.Windows.Forms.Label();
			this.edValue = new System.Windows.Forms.TextBox();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.edValue,
																				 this.lbValue});
			// 
			// lbValue
			// 
			this.lbValue.AutoSize = true;
			this.lbValue.Location = new System.Drawing.Point(10, 52);
			this.lbValue.Name = "lbValue";
			this.lbValue.Size = new System.Drawing.Size(33, 13);
			this.lbValue.TabIndex = 3;
			this.lbValue.Text = "Value";
			// 
			// edValue
			// 
			this.edValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.edValue.Location = new System.Drawing.Point(10, 68);
			this.edValue.Name = "edValue";
			this.edValue.Size = new System.Drawing.Size(244, 20);
			this.edValue.TabIndex = 4;
			this.edValue.Text = "";
			// 
			// CxOptionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 139);
			this.Name = "CxOptionDialog";
			this.Text = "Option Properties";
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Internal
		/// <summary>
		/// This overrides the base dialog's help topic.
		/// </summary>
		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_5_6.htm";
		}
		#endregion
	}
}
