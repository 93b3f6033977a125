/*
 * Extends the launch moment list dialog with a choice of what to do when a moment blocks the
 * action, plus a wait timeout in seconds, minutes or hours. The timeout panel is enabled only
 * while the wait option is selected. Single moments are edited with the action-specific moment
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Persistent;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxActionLaunchMomentListDialog.
	/// </summary>
	public class CxActionLaunchMomentListDialog : CxAbstractLaunchMomentListDialog
	{
		protected System.Windows.Forms.GroupBox gbInvalidMomentAction;
		protected System.Windows.Forms.RadioButton rbGoFurther;
		protected System.Windows.Forms.RadioButton rbTreatAsFailed;
		protected System.Windows.Forms.Panel pnWaitTimeout;
		private System.ComponentModel.Container components = null;
		protected DevExpress.XtraEditors.SpinEdit edWaitTimeoutInUnits;
		protected System.Windows.Forms.ComboBox cbWaitTimeoutTimeUnit;
		protected System.Windows.Forms.RadioButton rbWait;

		public CxActionLaunchMomentListDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the controls; the spin edit accepts values up to 1000000, and "Skip action and
		/// continue" starts selected.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources =
				new System.Resources.ResourceManager(
					typeof(CxActionLaunchMomentListDialog));
			this.gbInvalidMomentAction = new System.Windows.Forms.GroupBox();
			this.pnWaitTimeout = new System.Windows.Forms.Panel();
			this.edWaitTimeoutInUnits = new DevExpress.XtraEditors.SpinEdit();
			this.cbWaitTimeoutTimeUnit = new System.Windows.Forms.ComboBox();
			this.rbTreatAsFailed = new System.Windows.Forms.RadioButton();
			this.rbGoFurther = new System.Windows.Forms.RadioButton();
			this.rbWait = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.m_Table)).BeginInit();
			this.tcMain.SuspendLayout();
			this.tpMain.SuspendLayout();
			this.pbBottom1.SuspendLayout();
			this.pnMain1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdMoments)).BeginInit();
			this.gbLaunchMomentType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vwMoments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemo)).BeginInit();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.gbInvalidMomentAction.SuspendLayout();
			this.pnWaitTimeout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edWaitTimeoutInUnits)).BeginInit();
			this.SuspendLayout();
			// 
			// tcMain
			// 
			this.tcMain.ItemSize = new System.Drawing.Size(59, 18);
			this.tcMain.Size = new System.Drawing.Size(419, 393);
			this.tcMain.Visible = true;
			// 
			// tpMain
			// 
			this.tpMain.Size = new System.Drawing.Size(411, 367);
			this.pnTop1.Visible = true;
			this.pbBottom1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gbInvalidMomentAction});
			this.pbBottom1.Location = new System.Drawing.Point(0, 261);
			this.pbBottom1.Size = new System.Drawing.Size(411, 106);
			this.pbBottom1.TabIndex = 1;
			this.pbBottom1.Visible = true;
			// 
			// pnMain1
			// 
			this.pnMain1.Size = new System.Drawing.Size(411, 367);
			this.pnMain1.Visible = true;
			// 
			// gdMoments
			// 
			this.gdMoments.Size = new System.Drawing.Size(391, 154);
			this.gdMoments.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseForeColor, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Window));
			this.gdMoments.Visible = true;
			// 
			// rbAnyMoment
			// 
			this.rbAnyMoment.Visible = true;
			// 
			// rbAllMoments
			// 
			this.rbAllMoments.Visible = true;
			// 
			// gbLaunchMomentType
			// 
			this.gbLaunchMomentType.Location = new System.Drawing.Point(10, 208);
			this.gbLaunchMomentType.Visible = true;
			// 
			// btAddLaunchMoment
			// 
			this.btAddLaunchMoment.Location = new System.Drawing.Point(166, 176);
			this.btAddLaunchMoment.Visible = true;
			// 
			// btEditLaunchMoment
			// 
			this.btEditLaunchMoment.Location = new System.Drawing.Point(246, 176);
			this.btEditLaunchMoment.Visible = true;
			// 
			// btDeleteLaunchMoment
			// 
			this.btDeleteLaunchMoment.Location = new System.Drawing.Point(326, 176);
			this.btDeleteLaunchMoment.Visible = true;
			// 
			// riCheck
			// 
			this.riCheck.Properties.AllowFocused = false;
			this.riCheck.Properties.AutoHeight = false;
			this.riCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.riCheck.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Center;
			this.riCheck.Properties.ValueChecked = "true";
			this.riCheck.Properties.ValueUnchecked = "false";
			// 
			// riMemo
			// 
			this.riMemo.Properties.AllowFocused = false;
			this.riMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 393);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(419, 393);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(254, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(334, 9);
			this.btCancel.Visible = true;
			// 
			// gbInvalidMomentAction
			// 
			this.gbInvalidMomentAction.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnWaitTimeout,
            this.rbTreatAsFailed,
            this.rbGoFurther,
            this.rbWait});
			this.gbInvalidMomentAction.Location = new System.Drawing.Point(10, 2);
			this.gbInvalidMomentAction.Name = "gbInvalidMomentAction";
			this.gbInvalidMomentAction.Size = new System.Drawing.Size(391, 94);
			this.gbInvalidMomentAction.TabIndex = 0;
			this.gbInvalidMomentAction.TabStop = false;
			this.gbInvalidMomentAction.Text = "If action’s launch moment prevents from running it";
			// 
			// pnWaitTimeout
			// 
			this.pnWaitTimeout.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.edWaitTimeoutInUnits,
            this.cbWaitTimeoutTimeUnit});
			this.pnWaitTimeout.Location = new System.Drawing.Point(69, 65);
			this.pnWaitTimeout.Name = "pnWaitTimeout";
			this.pnWaitTimeout.Size = new System.Drawing.Size(162, 27);
			this.pnWaitTimeout.TabIndex = 2;
			// 
			// edWaitTimeoutInUnits
			// 
			this.edWaitTimeoutInUnits.Location = new System.Drawing.Point(4, 3);
			this.edWaitTimeoutInUnits.Name = "edWaitTimeoutInUnits";
			this.edWaitTimeoutInUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edWaitTimeoutInUnits.Properties.Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format")));
			this.edWaitTimeoutInUnits.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.edWaitTimeoutInUnits.Size = new System.Drawing.Size(73, 21);
			this.edWaitTimeoutInUnits.TabIndex = 0;
			this.edWaitTimeoutInUnits.Text = "0";
			// 
			// cbWaitTimeoutTimeUnit
			// 
			this.cbWaitTimeoutTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWaitTimeoutTimeUnit.Items.AddRange(new object[] {
            "seconds",
            "minutes",
            "hours"});
			this.cbWaitTimeoutTimeUnit.Location = new System.Drawing.Point(84, 3);
			this.cbWaitTimeoutTimeUnit.Name = "cbWaitTimeoutTimeUnit";
			this.cbWaitTimeoutTimeUnit.Size = new System.Drawing.Size(72, 21);
			this.cbWaitTimeoutTimeUnit.TabIndex = 1;
			// 
			// rbTreatAsFailed
			// 
			this.rbTreatAsFailed.Location = new System.Drawing.Point(9, 41);
			this.rbTreatAsFailed.Name = "rbTreatAsFailed";
			this.rbTreatAsFailed.Size = new System.Drawing.Size(129, 24);
			this.rbTreatAsFailed.TabIndex = 1;
			this.rbTreatAsFailed.Text = "Treat action as failed";
			// 
			// rbGoFurther
			// 
			this.rbGoFurther.Checked = true;
			this.rbGoFurther.Location = new System.Drawing.Point(10, 17);
			this.rbGoFurther.Name = "rbGoFurther";
			this.rbGoFurther.Size = new System.Drawing.Size(146, 24);
			this.rbGoFurther.TabIndex = 0;
			this.rbGoFurther.TabStop = true;
			this.rbGoFurther.Text = "Skip action and continue";
			// 
			// rbWait
			// 
			this.rbWait.Location = new System.Drawing.Point(10, 65);
			this.rbWait.Name = "rbWait";
			this.rbWait.Size = new System.Drawing.Size(61, 24);
			this.rbWait.TabIndex = 2;
			this.rbWait.Text = "Wait for";
			this.rbWait.CheckedChanged += new System.EventHandler(this.rbWait_CheckedChanged);
			// 
			// CxActionLaunchMomentListDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(419, 432);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnMain,
            this.pnBottom});
			this.Name = "CxActionLaunchMomentListDialog";
			this.Text = "Action Launch Moments";
			((System.ComponentModel.ISupportInitialize)(this.m_Table)).EndInit();
			this.tcMain.ResumeLayout(false);
			this.tpMain.ResumeLayout(false);
			this.pbBottom1.ResumeLayout(false);
			this.pnMain1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gdMoments)).EndInit();
			this.gbLaunchMomentType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.vwMoments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemo)).EndInit();
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.gbInvalidMomentAction.ResumeLayout(false);
			this.pnWaitTimeout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edWaitTimeoutInUnits)).EndInit();
			this.ResumeLayout(false);

		}

		protected override void AlterContents()
		{
			base.AlterContents();
			// Links the unit combo to the timeout spin edit.
			CxTimeConverter.Register( cbWaitTimeoutTimeUnit, edWaitTimeoutInUnits );
		}

		private void rbWait_CheckedChanged(object sender, System.EventArgs e)
		{
			SetWaitTimeoutControlState();
		}

		protected void SetWaitTimeoutControlState()
		{
			// Passing false leaves the panel visible while disabled.
			CxUtils.SetControlEnabled( pnWaitTimeout, this[ "Wait" ] == "true", false );
		}

		protected override void ReadDataFromDefinition( IxDefinition definition )
		{
			base.ReadDataFromDefinition( definition );
			// Runs after the base loads data, so the panel state matches the loaded Wait value.
			SetWaitTimeoutControlState();
		}

		protected override CxAbstractLaunchMomentDialog CreateLaunchMomentDialog()
		{
			return new CxActionLaunchMomentDialog();
		}
	}
}
