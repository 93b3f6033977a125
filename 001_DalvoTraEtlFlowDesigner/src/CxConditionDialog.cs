/*
 * Edits one condition between two actions. The predecessor and owner names sit in read-only boxes,
 * and a button swaps them. Radio buttons pick whether the owner runs when the predecessor
 * succeeds, fails or completes. A delay is counted from the predecessor's end or its start. Values
 * are read and written through the base dialog's string indexer, and AlterContents links the delay
 * time-unit combo to the delay spin editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Dialog for editing the properties of a condition.
	/// </summary>
	public class CxConditionDialog : CxAbstractElementDialog 
	{
		protected System.Windows.Forms.Label lbOwnerName;
		protected System.Windows.Forms.Label lbPredecessorName;
		protected System.Windows.Forms.TextBox edOwnerName;
		protected System.Windows.Forms.TextBox edPredecessorName;
		protected System.Windows.Forms.Button btRevertDirection;
		protected System.Windows.Forms.RadioButton rbOnSuccess;
		protected System.Windows.Forms.RadioButton rbOnComplete;
		protected System.Windows.Forms.GroupBox gbMain;
		protected System.Windows.Forms.RadioButton rbOnFailure;
    protected System.Windows.Forms.GroupBox gbDelay;
    protected System.Windows.Forms.ComboBox cbDelayTimeUnit;
    protected System.Windows.Forms.ComboBox cbDelayType;
    protected System.Windows.Forms.Label lbDelay;
    protected SpinEdit edDelayInUnits;
    protected System.Windows.Forms.TextBox edDelay;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CxConditionDialog()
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxConditionDialog));
      this.lbOwnerName = new System.Windows.Forms.Label();
      this.lbPredecessorName = new System.Windows.Forms.Label();
      this.edOwnerName = new System.Windows.Forms.TextBox();
      this.edPredecessorName = new System.Windows.Forms.TextBox();
      this.btRevertDirection = new System.Windows.Forms.Button();
      this.gbMain = new System.Windows.Forms.GroupBox();
      this.rbOnComplete = new System.Windows.Forms.RadioButton();
      this.rbOnFailure = new System.Windows.Forms.RadioButton();
      this.rbOnSuccess = new System.Windows.Forms.RadioButton();
      this.gbDelay = new System.Windows.Forms.GroupBox();
      this.edDelay = new System.Windows.Forms.TextBox();
      this.cbDelayType = new System.Windows.Forms.ComboBox();
      this.lbDelay = new System.Windows.Forms.Label();
      this.edDelayInUnits = new SpinEdit();
      this.cbDelayTimeUnit = new System.Windows.Forms.ComboBox();
      this.tpMain.SuspendLayout();
      this.tcMain.SuspendLayout();
      this.pnBottom.SuspendLayout();
      this.pnMain.SuspendLayout();
      this.gbMain.SuspendLayout();
      this.gbDelay.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edDelayInUnits)).BeginInit();
      this.SuspendLayout();
      // 
      // tpMain
      // 
      this.tpMain.Controls.AddRange(new Control[] {
                                                    this.gbDelay,
                                                    this.gbMain,
                                                    this.btRevertDirection,
                                                    this.edPredecessorName,
                                                    this.edOwnerName,
                                                    this.lbPredecessorName,
                                                    this.lbOwnerName});
      this.tpMain.Size = new System.Drawing.Size(362, 220);
      // 
      // tcMain
      // 
      this.tcMain.ItemSize = new System.Drawing.Size(42, 18);
      this.tcMain.Size = new System.Drawing.Size(370, 246);
      this.tcMain.Visible = true;
      // 
      // pnBottom
      // 
      this.pnBottom.Location = new System.Drawing.Point(0, 246);
      this.pnBottom.Size = new System.Drawing.Size(370, 39);
      this.pnBottom.TabIndex = 0;
      this.pnBottom.Visible = true;
      // 
      // pnMain
      // 
      this.pnMain.Size = new System.Drawing.Size(370, 246);
      this.pnMain.Visible = true;
      // 
      // btOk
      // 
      this.btOk.Location = new System.Drawing.Point(276, 8);
      this.btOk.Size = new System.Drawing.Size(72, 23);
      this.btOk.Visible = true;
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(356, 8);
      this.btCancel.Size = new System.Drawing.Size(72, 23);
      this.btCancel.Visible = true;
      // 
      // lbOwnerName
      // 
      this.lbOwnerName.Location = new System.Drawing.Point(10, 51);
      this.lbOwnerName.Name = "lbOwnerName";
      this.lbOwnerName.Size = new System.Drawing.Size(40, 13);
      this.lbOwnerName.TabIndex = 2;
      this.lbOwnerName.Text = "Owner";
      // 
      // lbPredecessorName
      // 
      this.lbPredecessorName.Location = new System.Drawing.Point(10, 10);
      this.lbPredecessorName.Name = "lbPredecessorName";
      this.lbPredecessorName.Size = new System.Drawing.Size(100, 13);
      this.lbPredecessorName.TabIndex = 0;
      this.lbPredecessorName.Text = "Predecessor";
      // 
      // edOwnerName
      // 
      this.edOwnerName.Enabled = false;
      this.edOwnerName.Location = new System.Drawing.Point(10, 67);
      this.edOwnerName.Name = "edOwnerName";
      this.edOwnerName.Size = new System.Drawing.Size(238, 20);
      this.edOwnerName.TabIndex = 3;
      this.edOwnerName.TabStop = false;
      this.edOwnerName.Text = "";
      // 
      // edPredecessorName
      // 
      this.edPredecessorName.Enabled = false;
      this.edPredecessorName.Location = new System.Drawing.Point(10, 26);
      this.edPredecessorName.Name = "edPredecessorName";
      this.edPredecessorName.Size = new System.Drawing.Size(238, 20);
      this.edPredecessorName.TabIndex = 1;
      this.edPredecessorName.TabStop = false;
      this.edPredecessorName.Text = "";
      // 
      // btRevertDirection
      // 
      this.btRevertDirection.Location = new System.Drawing.Point(258, 66);
      this.btRevertDirection.Name = "btRevertDirection";
      this.btRevertDirection.Size = new System.Drawing.Size(93, 23);
      this.btRevertDirection.TabIndex = 4;
      this.btRevertDirection.Text = "Revert Direction";
      this.btRevertDirection.Click += new System.EventHandler(this.btRevertDirection_Click);
      // 
      // gbMain
      // 
      this.gbMain.Controls.AddRange(new Control[] {
            this.rbOnComplete,
            this.rbOnFailure,
            this.rbOnSuccess});
      this.gbMain.Location = new System.Drawing.Point(10, 160);
      this.gbMain.Name = "gbMain";
      this.gbMain.Size = new System.Drawing.Size(342, 48);
      this.gbMain.TabIndex = 6;
      this.gbMain.TabStop = false;
      this.gbMain.Text = "Execute when previous action";
      // 
      // rbOnComplete
      // 
      this.rbOnComplete.Location = new System.Drawing.Point(168, 16);
      this.rbOnComplete.Name = "rbOnComplete";
      this.rbOnComplete.Size = new System.Drawing.Size(80, 24);
      this.rbOnComplete.TabIndex = 2;
      this.rbOnComplete.Text = "Completed";
      // 
      // rbOnFailure
      // 
      this.rbOnFailure.Location = new System.Drawing.Point(104, 16);
      this.rbOnFailure.Name = "rbOnFailure";
      this.rbOnFailure.Size = new System.Drawing.Size(56, 24);
      this.rbOnFailure.TabIndex = 1;
      this.rbOnFailure.Text = "Failed";
      // 
      // rbOnSuccess
      // 
      this.rbOnSuccess.Location = new System.Drawing.Point(10, 16);
      this.rbOnSuccess.Name = "rbOnSuccess";
      this.rbOnSuccess.Size = new System.Drawing.Size(86, 24);
      this.rbOnSuccess.TabIndex = 0;
      this.rbOnSuccess.Text = "Succeeded";
      // 
      // gbDelay
      // 
      this.gbDelay.Controls.AddRange(new Control[] {
            this.edDelay,
            this.cbDelayType,
            this.lbDelay,
            this.edDelayInUnits,
            this.cbDelayTimeUnit});
      this.gbDelay.Location = new System.Drawing.Point(10, 96);
      this.gbDelay.Name = "gbDelay";
      this.gbDelay.Size = new System.Drawing.Size(342, 53);
      this.gbDelay.TabIndex = 5;
      this.gbDelay.TabStop = false;
      this.gbDelay.Text = "Start in";
      // 
      // edDelay
      // 
      this.edDelay.Enabled = false;
      this.edDelay.Location = new System.Drawing.Point(325, 20);
      this.edDelay.Name = "edDelay";
      this.edDelay.Size = new System.Drawing.Size(42, 20);
      this.edDelay.TabIndex = 8;
      this.edDelay.TabStop = false;
      this.edDelay.Text = "";
      this.edDelay.Visible = false;
      // 
      // cbDelayType
      // 
      this.cbDelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbDelayType.Items.AddRange(new object[] {
            "end",
            "start"});
      this.cbDelayType.Location = new System.Drawing.Point(256, 21);
      this.cbDelayType.Name = "cbDelayType";
      this.cbDelayType.Size = new System.Drawing.Size(58, 21);
      this.cbDelayType.TabIndex = 3;
      this.cbDelayType.SelectedIndexChanged += new System.EventHandler(this.cbDelayType_SelectedIndexChanged);
      // 
      // lbDelay
      // 
      this.lbDelay.AutoSize = true;
      this.lbDelay.Location = new System.Drawing.Point(164, 25);
      this.lbDelay.Name = "lbDelay";
      this.lbDelay.Size = new System.Drawing.Size(92, 13);
      this.lbDelay.TabIndex = 2;
      this.lbDelay.Text = "after predecessor";
      // 
      // edDelayInUnits
      // 
      this.edDelayInUnits.Location = new System.Drawing.Point(10, 21);
      this.edDelayInUnits.Name = "edDelayInUnits";
      this.edDelayInUnits.Properties.Buttons.Add(new EditorButton());
      this.edDelayInUnits.Properties.Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format")));
      this.edDelayInUnits.Properties.MaxValue = new decimal(new int[] {
                                                                        1000000,
                                                                        0,
                                                                        0,
                                                                        0});
      this.edDelayInUnits.Size = new System.Drawing.Size(73, 21);
      this.edDelayInUnits.TabIndex = 0;
      this.edDelayInUnits.Text = "0";
      // 
      // cbDelayTimeUnit
      // 
      this.cbDelayTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbDelayTimeUnit.Items.AddRange(new object[] {
            "seconds",
            "minutes",
            "hours"});
      this.cbDelayTimeUnit.Location = new System.Drawing.Point(88, 21);
      this.cbDelayTimeUnit.Name = "cbDelayTimeUnit";
      this.cbDelayTimeUnit.Size = new System.Drawing.Size(72, 21);
      this.cbDelayTimeUnit.TabIndex = 1;
      // 
      // CxConditionDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(370, 285);
      this.Controls.AddRange(new Control[] {
                                            this.pnMain,
                                            this.pnBottom});
      this.Name = "CxConditionDialog";
      this.Text = "Condition Properties";
      this.tpMain.ResumeLayout(false);
      this.tcMain.ResumeLayout(false);
      this.pnBottom.ResumeLayout(false);
      this.pnMain.ResumeLayout(false);
      this.gbMain.ResumeLayout(false);
      this.gbDelay.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edDelayInUnits)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

		/// <summary>
		/// Swaps only the texts of the two disabled name boxes, turning the condition's direction
		/// around in the form.
		/// </summary>
		private void btRevertDirection_Click(object sender, System.EventArgs e)
		{
			string tempName = edOwnerName.Text;
			edOwnerName.Text = edPredecessorName.Text;
			edPredecessorName.Text = tempName;
    }

		protected override string GetFormTopic()
		{
			return("Using GS ETLFlowDesigner_2_3.htm");
    }

		private void cbDelayType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ToggleConditionType();
		}

    /// <summary>
    /// The outcome choice applies only when the delay counts from the predecessor's end. For
    /// example, DelayType "Start" lowercases to "start", so isOnEnd is false, the radio group is
    /// disabled and OnSuccess is forced to "true". "End" in any case re-enables the group.
    /// </summary>
    protected void ToggleConditionType()
    {
      bool isOnEnd = (this["DelayType"].ToLower() == "end");
      CxUtils.SetControlEnabled(gbMain, isOnEnd, false);
      if (!isOnEnd)
        this["OnSuccess"] = "true";
    }

    /// <summary>
    /// The base contents are set up first, then the unit combo and the spin editor are registered
    /// together.
    /// </summary>
    protected override void AlterContents()
    {
      base.AlterContents();
      CxTimeConverter.Register(cbDelayTimeUnit, edDelayInUnits);
    }
	}
}
