/*
 * Edits a comment element: its text, and whether it is free or attached to an action picked from
 * the flow's action list. On Load, the owner list is filled from the definition's flow actions and
 * the current owner is preselected. The radio-button handler then runs, so the list is enabled
 * only while "Comment on action" is checked. IsMandatory always requires the text, and requires
 * the owner only while the comment is on an action.
 */
using System;
using System.Windows.Forms;
using Northwoods.Go;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxCommentDialog.
	/// </summary>
	public class CxCommentDialog : CxAbstractElementDialog
	{
		private System.Windows.Forms.GroupBox gbMain;
		private System.Windows.Forms.RadioButton rbCommentOnAction;
		private System.Windows.Forms.RadioButton rbCommentFree;
		private System.Windows.Forms.RichTextBox rtCommentText;
		private System.Windows.Forms.ComboBox cbOwnerName;
		private System.Windows.Forms.Label lbOwnerName;
		protected System.Windows.Forms.Label lbCommentText;
		private System.Windows.Forms.TextBox edName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CxCommentDialog()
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
				if(components != null)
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
		private void InitializeComponent()
		{
			this.lbCommentText = new System.Windows.Forms.Label();
			this.rtCommentText = new System.Windows.Forms.RichTextBox();
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.lbOwnerName = new System.Windows.Forms.Label();
			this.cbOwnerName = new System.Windows.Forms.ComboBox();
			this.rbCommentOnAction = new System.Windows.Forms.RadioButton();
			this.rbCommentFree = new System.Windows.Forms.RadioButton();
			this.edName = new System.Windows.Forms.TextBox();
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.gbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpMain
			// 
			this.tpMain.Controls.Add(this.edName);
			this.tpMain.Controls.Add(this.gbMain);
			this.tpMain.Controls.Add(this.rtCommentText);
			this.tpMain.Controls.Add(this.lbCommentText);
			this.tpMain.Size = new System.Drawing.Size(349, 300);
			// 
			// tcMain
			// 
			this.tcMain.ItemSize = new System.Drawing.Size(42, 18);
			this.tcMain.Size = new System.Drawing.Size(357, 326);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 326);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(357, 326);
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
			// lbCommentText
			// 
			this.lbCommentText.AutoSize = true;
			this.lbCommentText.Location = new System.Drawing.Point(10, 10);
			this.lbCommentText.Name = "lbCommentText";
			this.lbCommentText.Size = new System.Drawing.Size(53, 13);
			this.lbCommentText.TabIndex = 0;
			this.lbCommentText.Text = "Comment";
			// 
			// rtCommentText
			// 
			this.rtCommentText.Location = new System.Drawing.Point(10, 26);
			this.rtCommentText.Name = "rtCommentText";
			this.rtCommentText.Size = new System.Drawing.Size(329, 184);
			this.rtCommentText.TabIndex = 1;
			this.rtCommentText.Text = "";
			// 
			// gbMain
			// 
			this.gbMain.Controls.Add(this.lbOwnerName);
			this.gbMain.Controls.Add(this.cbOwnerName);
			this.gbMain.Controls.Add(this.rbCommentOnAction);
			this.gbMain.Controls.Add(this.rbCommentFree);
			this.gbMain.Location = new System.Drawing.Point(10, 217);
			this.gbMain.Name = "gbMain";
			this.gbMain.Size = new System.Drawing.Size(329, 73);
			this.gbMain.TabIndex = 10;
			this.gbMain.TabStop = false;
			this.gbMain.Text = "Comment type";
			// 
			// lbOwnerName
			// 
			this.lbOwnerName.Location = new System.Drawing.Point(144, 16);
			this.lbOwnerName.Name = "lbOwnerName";
			this.lbOwnerName.Size = new System.Drawing.Size(100, 13);
			this.lbOwnerName.TabIndex = 7;
			this.lbOwnerName.Text = "Comment on action";
			this.lbOwnerName.Visible = false;
			// 
			// cbOwnerName
			// 
			this.cbOwnerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOwnerName.Location = new System.Drawing.Point(125, 39);
			this.cbOwnerName.Name = "cbOwnerName";
			this.cbOwnerName.Size = new System.Drawing.Size(194, 21);
			this.cbOwnerName.Sorted = true;
			this.cbOwnerName.TabIndex = 6;
			// 
			// rbCommentOnAction
			// 
			this.rbCommentOnAction.Location = new System.Drawing.Point(10, 38);
			this.rbCommentOnAction.Name = "rbCommentOnAction";
			this.rbCommentOnAction.Size = new System.Drawing.Size(123, 24);
			this.rbCommentOnAction.TabIndex = 1;
			this.rbCommentOnAction.Text = "Comment on action";
			this.rbCommentOnAction.CheckedChanged += new System.EventHandler(this.rbCommentOnAction_CheckedChanged);
			// 
			// rbCommentFree
			// 
			this.rbCommentFree.Location = new System.Drawing.Point(10, 16);
			this.rbCommentFree.Name = "rbCommentFree";
			this.rbCommentFree.TabIndex = 0;
			this.rbCommentFree.Text = "Free comment";
			this.rbCommentFree.CheckedChanged += new System.EventHandler(this.rbCommentOnAction_CheckedChanged);
			// 
			// edName
			// 
			this.edName.Location = new System.Drawing.Point(142, 4);
			this.edName.Name = "edName";
			this.edName.Size = new System.Drawing.Size(196, 20);
			this.edName.TabIndex = 11;
			this.edName.Text = "edName";
			this.edName.Visible = false;
			// 
			// CxCommentDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 365);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxCommentDialog";
			this.Text = "Comment Properties";
			this.Load += new System.EventHandler(this.CxCommentDialog_Load);
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.gbMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the owner list from the flow's actions and selects the current owner if there is
		/// one. With no actions, both the list and the "on action" radio are disabled, so only a
		/// free comment can be chosen.
		/// </summary>
		protected void LoadComboBoxItems()
		{
			cbOwnerName.Items.Clear();
			cbOwnerName.Text = "";

			CxCommentDefinition commentDefinition = (CxCommentDefinition)Definition;

			CxUtils.PopulateComboBox(cbOwnerName, commentDefinition.EtlFlowDefinition.ActionList);

			if( cbOwnerName.Items.Count > 0 &&  commentDefinition.Owner != null  )
			{
				// IndexOf gives -1 when the owner is not among the items, which leaves nothing
				// selected.
				cbOwnerName.SelectedIndex = cbOwnerName.Items.IndexOf(commentDefinition.Owner);
			}

			cbOwnerName.Enabled = (cbOwnerName.Items.Count > 0);
			rbCommentOnAction.Enabled = cbOwnerName.Enabled;
		}

		private void CxCommentDialog_Load(object sender, System.EventArgs e)
		{
			LoadComboBoxItems();
			// Runs after loading so the list's enabled state follows the radio buttons, replacing
			// the value LoadComboBoxItems set.
			rbCommentOnAction_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Both radio buttons share this handler. Disabling the list also clears its selection, so
		/// switching to a free comment drops the chosen owner.
		/// </summary>
		private void rbCommentOnAction_CheckedChanged(object sender, System.EventArgs e)
		{
			cbOwnerName.Enabled = rbCommentOnAction.Checked;
			cbOwnerName.SelectedIndex = (cbOwnerName.Enabled) ? cbOwnerName.SelectedIndex : -1;
		}

		protected override bool IsMandatory(string name)
		{
			// Names are compared upper-cased, so "ownerName" and "OWNERNAME" match alike.
			if((this["CommentOnAction"] == "true" && name.ToUpper() == "OWNERNAME") || 
				name.ToUpper() == "COMMENTTEXT")
				return true;

			return base.IsMandatory (name);
		}

		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_1_6_1_2.htm";
		}

	}
}
