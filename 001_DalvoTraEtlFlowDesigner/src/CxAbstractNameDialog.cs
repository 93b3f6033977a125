/*
 * Dialog for editing a definition's name. It checks that the name is unique within the
 * definition's own list and is a valid XML node name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace DalvoTra.EtlFlowDesigner {
	public class CxAbstractNameDialog : CxAbstractDialog {
		protected Label lbName;
		protected TextBox edName;
		private System.ComponentModel.IContainer components = null;

		public CxAbstractNameDialog() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.lbName = new System.Windows.Forms.Label();
			this.edName = new System.Windows.Forms.TextBox();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 100);
			this.pnBottom.Size = new System.Drawing.Size(264, 39);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lbName,
																				 this.edName});
			this.pnMain.Size = new System.Drawing.Size(264, 100);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(104, 9);
			this.btOk.Size = new System.Drawing.Size(77, 23);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(183, 9);
			this.btCancel.Size = new System.Drawing.Size(76, 23);
			this.btCancel.Visible = true;
			// 
			// lbName
			// 
			this.lbName.AutoSize = true;
			this.lbName.Location = new System.Drawing.Point(10, 10);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(34, 13);
			this.lbName.TabIndex = 2;
			this.lbName.Text = "Name";
			// 
			// edName
			// 
			this.edName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.edName.Location = new System.Drawing.Point(10, 26);
			this.edName.Name = "edName";
			this.edName.Size = new System.Drawing.Size(244, 20);
			this.edName.TabIndex = 1;
			this.edName.Text = "";
			// 
			// CxAbstractNameDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 139);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxAbstractNameDialog";
			this.Text = "CxAbstractNameDialog";
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Uniqueness is checked first, against the owning DefinitionList, which is also passed
		/// this definition. An empty name skips the XML name check.
		/// </summary>
		protected override void ValidateControls() {
			base.ValidateControls();
			string s = this["Name"];
			if (((CxAbstractNameDefinition) Definition).DefinitionList.AlreadyExists(s, Definition))
				throw new ExUniquenessViolationException(Definition.GetViewTitle(), s, edName);
			if (CxUtils.NotEmpty(s) && ! CxXmlUtils.IsValidNodeName(s))
				throw new ExValidationException("String \"" + s + "\" is invalid name", edName);
		}

		/// <summary>
		///	  Is field with name "name" required ?
		///	  </summary>
		///	  <param name="name"> xml attribute/element.
		///	  </param>
		/// <returns>
		///	  true if the field is mandatory.
		///	  </returns>
		protected override bool IsMandatory(string name) {
			// Matches "name" in any case, such as "Name" or "NAME"; any other field defers to the
			// base rule.
			return name.ToUpper() == "NAME" || base.IsMandatory(name);
		}
	}
}
