/*
 * Connection dialog base that adds a Validate button. ValidateControls extends the base name
 * checks with a duplicate-name check within the edited connection's type level. The button
 * validates a new definition filled from the form, so the one being edited is not changed, and the
 * success message shows only when no step throws.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxAbstractConnectionDialog.
	/// </summary>
	public class CxAbstractConnectionDialog : CxAbstractEntityDialog
	{
		protected System.Windows.Forms.Button btValidate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructor
		
		public CxAbstractConnectionDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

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

		#region INITIALIZE COMPONENT

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btValidate = new System.Windows.Forms.Button();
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
			this.rtDescription.Size = new System.Drawing.Size(329, 54);
			this.rtDescription.Visible = true;
			// 
			// tpMain
			// 
			this.tpMain.Size = new System.Drawing.Size(349, 132);
			// 
			// tcMain
			// 
			this.tcMain.Size = new System.Drawing.Size(357, 158);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.btValidate});
			this.pnBottom.Location = new System.Drawing.Point(0, 158);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(357, 158);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.TabIndex = 1;
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.TabIndex = 2;
			this.btCancel.Visible = true;
			// 
			// btValidate
			// 
			this.btValidate.Location = new System.Drawing.Point(6, 9);
			this.btValidate.Name = "btValidate";
			this.btValidate.TabIndex = 0;
			this.btValidate.Text = "Validate";
			this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
			// 
			// CxAbstractConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 197);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxAbstractConnectionDialog";
			this.Text = "CxAbstractConnectionDialog";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Overriden form functions

		protected override void ValidateControls()
		{
			// check name first
			base.ValidateControls();

			// check for duplicates
			CxAbstractConnectionDefinition check = FindConnectionByName(this["Name"]);

			// The definition being edited may keep its own name, but any other connection with
			// that name raises an error tied to the name editor.
			if (check != null && check != this.Definition)
				throw new ExUniquenessViolationException("Connection", this["Name"], this.edName);
		}

		/// <summary>
		/// The search is limited to the type level derived from the edited definition's Type.
		/// </summary>
		protected virtual CxAbstractConnectionDefinition FindConnectionByName(string name)
		{
			// may be overridden by descendants
			return CxEtl.Etl.ConnectionManager.FindConnectionByName(name, 
				CxConnectionManager.GetConnectionTypeLevel(((CxAbstractConnectionDefinition) this.Definition).Type));
		}

		#endregion		

		#region Event Handlers

		private void btValidate_Click(object sender, System.EventArgs e)
		{
			ValidateConnection();
		}

		protected virtual void ValidateConnection()
		{
			ValidateControls();

			using (new CxBaseForm.CxWaitCursor())
			{
				// validate a fresh copy so the edited definition stays untouched
				CxAbstractConnectionDefinition newConn = 
					(CxAbstractConnectionDefinition) CxUtils.CreateInstance(Definition.GetType());
				WriteDataToDefinition(newConn);

				// The new object has the same concrete type as Definition, so that type's Validate
				// override runs on the form's values.
				newConn.Validate();
			}

			ShowValidationOk();
		}
		#endregion

		
		/// <summary>
		/// Hides the base method of the same name, showing a connection-specific message.
		/// </summary>
		public static new void ShowValidationOk()
		{
			CxUtils.ShowValidationOk(CxUtils.MainForm, "Connection validated successfully.");
		}
	}
}
