/*
 * Name-and-ignore dialog with an extra multiline address box. On save it joins line-separated
 * entries into one semicolon-separated string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMailingListDialog : CxAbstractNameIgnoreDialog
	{
		#region Designer fields
		protected System.Windows.Forms.Label lbAddresses;
		protected System.Windows.Forms.TextBox edAddresses;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		public CxMailingListDialog()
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
			this.lbAddresses = new System.Windows.Forms.Label();
			this.edAddresses = new System.Windows.Forms.TextBox();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbIgnore
			// 
			this.cbIgnore.Visible = true;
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
			this.pnBottom.Location = new System.Drawing.Point(0, 140);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.edAddresses,
																				 this.lbAddresses});
			this.pnMain.Size = new System.Drawing.Size(357, 140);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(194, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Visible = true;
			// 
			// lbAddresses
			// 
			this.lbAddresses.AutoSize = true;
			this.lbAddresses.Location = new System.Drawing.Point(10, 52);
			this.lbAddresses.Name = "lbAddresses";
			this.lbAddresses.Size = new System.Drawing.Size(196, 13);
			this.lbAddresses.TabIndex = 4;
			this.lbAddresses.Text = "Addresses (separated with semicolon)";
			// 
			// edAddresses
			// 
			this.edAddresses.Location = new System.Drawing.Point(10, 68);
			this.edAddresses.Multiline = true;
			this.edAddresses.Name = "edAddresses";
			this.edAddresses.Size = new System.Drawing.Size(335, 58);
			this.edAddresses.TabIndex = 5;
			this.edAddresses.Text = "";
			// 
			// CxMailingListDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 179);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxMailingListDialog";
			this.Text = "Mailing List Properties";
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Internal
		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_5_3_1.htm";
		}
		#endregion

		// Data
		protected override void WriteDataToDefinition(IxDefinition definition)
		{
			base.WriteDataToDefinition(definition);
			// Runs after the base has written the form values, so the Addresses entry already
			// exists. Newlines become semicolons and carriage returns are dropped: "a\r\nb" first
			// becomes "a\r;b" and then "a;b".
			definition["Addresses"] = definition["Addresses"].Replace("\n", ";").Replace("\r", "");
		}
	}
}
