/*
 * Extends the runnable dialog with a Timing tab holding execution time, schedule (start delay and
 * launch moments) and timeout settings for an action. AlterContents ties each unit combo to its
 * spin editors and sets the timeout controls' initial state. The Set and Clear buttons change the
 * action definition's launch-moment list directly. StartEditing keeps a deep copy of that list,
 * which RollbackEditing puts back. The timeout checkbox re-runs the same enable logic used at
 * load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxAbstractActionDialog : CxAbstractRunnableDialog, IxActionDialog
		{
			/// <summary>
			/// Snapshot of the launch-moment list taken in StartEditing and restored on rollback,
			/// because Set and Clear change the live list before the dialog is confirmed or
			/// cancelled.
			/// </summary>
			private CxActionLaunchMomentListDefinition m_OldLaunchMoments;

			protected System.Windows.Forms.TabPage tpConditions;
			protected System.Windows.Forms.TabPage tpActionTiming;
			protected System.Windows.Forms.Label lbActualDuration;
			protected System.Windows.Forms.GroupBox gbScheduling;
			protected System.Windows.Forms.Label lbLaunchMoment;
		protected DevExpress.XtraEditors.SpinEdit edEstimatedDurationInUnits;
			protected System.Windows.Forms.Label lbEstimatedDurationInUnits;
			protected System.Windows.Forms.Label lbDelay;
		protected DevExpress.XtraEditors.SpinEdit edDelayInUnits;
			protected System.Windows.Forms.ComboBox cbDelayTimeUnit;
			protected System.Windows.Forms.Label lbStartIn;
			protected System.Windows.Forms.ComboBox cbExecutionTimeUnit;
			protected System.Windows.Forms.GroupBox gbExecutionTime;
		protected DevExpress.XtraEditors.SpinEdit edActualDurationInUnits;
			protected System.Windows.Forms.Button btSetLaunchMoments;
			protected System.Windows.Forms.Button btClearLaunchMoments;
			protected System.Windows.Forms.RichTextBox rtLaunchMomentsDescription;
			protected System.Windows.Forms.GroupBox gbTimeout;
			private System.Windows.Forms.CheckBox cbTimeoutOnOff;
			private System.Windows.Forms.Panel pnTimeoutControls;
        protected DevExpress.XtraEditors.SpinEdit edTimeoutInUnits;
			protected System.Windows.Forms.ComboBox cbTimeoutTimeUnit;
			protected System.Windows.Forms.ComboBox cbStopType;
			private System.ComponentModel.IContainer components = null;

		#region Constructor

		public CxAbstractActionDialog()
			{
					// Dies ist f?r die Windows Form-Designerunterst?tzung erforderlich.
					InitializeComponent();
				}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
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

		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxAbstractActionDialog));
			this.tpConditions = new System.Windows.Forms.TabPage();
			this.tpActionTiming = new System.Windows.Forms.TabPage();
			this.gbTimeout = new System.Windows.Forms.GroupBox();
			this.pnTimeoutControls = new System.Windows.Forms.Panel();
			this.edTimeoutInUnits = new DevExpress.XtraEditors.SpinEdit();
            this.cbStopType = new System.Windows.Forms.ComboBox();
			this.cbTimeoutTimeUnit = new System.Windows.Forms.ComboBox();
			this.cbTimeoutOnOff = new System.Windows.Forms.CheckBox();
			this.gbScheduling = new System.Windows.Forms.GroupBox();
			this.lbStartIn = new System.Windows.Forms.Label();
			this.lbDelay = new System.Windows.Forms.Label();
			this.edDelayInUnits = new DevExpress.XtraEditors.SpinEdit();
			this.cbDelayTimeUnit = new System.Windows.Forms.ComboBox();
			this.rtLaunchMomentsDescription = new System.Windows.Forms.RichTextBox();
			this.btSetLaunchMoments = new System.Windows.Forms.Button();
			this.lbLaunchMoment = new System.Windows.Forms.Label();
			this.btClearLaunchMoments = new System.Windows.Forms.Button();
			this.gbExecutionTime = new System.Windows.Forms.GroupBox();
			this.edActualDurationInUnits = new DevExpress.XtraEditors.SpinEdit();
			this.edEstimatedDurationInUnits = new DevExpress.XtraEditors.SpinEdit();
			this.cbExecutionTimeUnit = new System.Windows.Forms.ComboBox();
			this.lbActualDuration = new System.Windows.Forms.Label();
			this.lbEstimatedDurationInUnits = new System.Windows.Forms.Label();
			this.tpPreScript.SuspendLayout();
			this.tpPostScript.SuspendLayout();
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.tpActionTiming.SuspendLayout();
			this.gbTimeout.SuspendLayout();
			this.pnTimeoutControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edTimeoutInUnits)).BeginInit();
			this.gbScheduling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edDelayInUnits)).BeginInit();
			this.gbExecutionTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edActualDurationInUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edEstimatedDurationInUnits)).BeginInit();
			this.SuspendLayout();
			// 
			// cbIgnore
			// 
			this.cbIgnore.Visible = true;
			// 
			// lbPreScript
			// 
			this.lbPreScript.Visible = true;
			// 
			// lbPostScript
			// 
			this.lbPostScript.Visible = true;
			// 
			// rtPreScript
			// 
			this.rtPreScript.Size = new System.Drawing.Size(329, 270);
			this.rtPreScript.Visible = true;
			// 
			// llValidatePostScript
			// 
			this.llValidatePostScript.Visible = true;
			// 
			// llValidatePreScript
			// 
			this.llValidatePreScript.Visible = true;
			// 
			// rtPostScript
			// 
			this.rtPostScript.Size = new System.Drawing.Size(329, 206);
			this.rtPostScript.Visible = true;
			// 
			// lbName
			// 
			this.lbName.Visible = true;
			// 
			// edName
			// 
			this.edName.MaxLength = 100;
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
			this.tpMain.Size = new System.Drawing.Size(349, 303);
			// 
			// tcMain
			// 
			this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.tpActionTiming});
			this.tcMain.Size = new System.Drawing.Size(357, 329);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 329);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(357, 329);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(192, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(272, 9);
			this.btCancel.Visible = true;
			// 
			// tpConditions
			// 
			this.tpConditions.Name = "tpConditions";
			this.tpConditions.TabIndex = 0;
			// 
			// tpActionTiming
			// 
			this.tpActionTiming.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.gbTimeout,
					this.gbScheduling,
					this.gbExecutionTime});
			this.tpActionTiming.Location = new System.Drawing.Point(4, 22);
			this.tpActionTiming.Name = "tpActionTiming";
			this.tpActionTiming.Size = new System.Drawing.Size(349, 196);
			this.tpActionTiming.TabIndex = 4;
			this.tpActionTiming.Text = "Timing";
			// 
			// gbTimeout
			// 
			this.gbTimeout.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.pnTimeoutControls,
					this.cbTimeoutOnOff});
			this.gbTimeout.Location = new System.Drawing.Point(10, 217);
			this.gbTimeout.Name = "gbTimeout";
			this.gbTimeout.Size = new System.Drawing.Size(329, 74);
			this.gbTimeout.TabIndex = 2;
			this.gbTimeout.TabStop = false;
			this.gbTimeout.Text = "Timeout";
			this.gbTimeout.Visible = false;
			// 
			// pnTimeoutControls
			// 
			this.pnTimeoutControls.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.edTimeoutInUnits,
					this.cbStopType,
					this.cbTimeoutTimeUnit});
			this.pnTimeoutControls.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnTimeoutControls.Location = new System.Drawing.Point(3, 35);
			this.pnTimeoutControls.Name = "pnTimeoutControls";
			this.pnTimeoutControls.Size = new System.Drawing.Size(323, 36);
			this.pnTimeoutControls.TabIndex = 1;
			// 
			// edTimeoutInUnits
			// 
			this.edTimeoutInUnits.Location = new System.Drawing.Point(7, 6);
			this.edTimeoutInUnits.Name = "edTimeoutInUnits";
			this.edTimeoutInUnits.Properties.Buttons.Add(new EditorButton());
			((DevExpress.XtraEditors.Persistent.PersistentBaseEdit)(this.edTimeoutInUnits.Properties)).Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format")));
			this.edTimeoutInUnits.Properties.MaxValue = new System.Decimal(new int[] {
																						 1000000,
																						 0,
																						 0,
																						 0});
			this.edTimeoutInUnits.Size = new System.Drawing.Size(80, 21);
			this.edTimeoutInUnits.TabIndex = 0;
			this.edTimeoutInUnits.Text = "1";
			// 
			// cbStopType
			// 
			this.cbStopType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStopType.Items.AddRange(new object[] {
					"stop it immediately",
					"try to stop it"});
			this.cbStopType.Location = new System.Drawing.Point(184, 6);
			this.cbStopType.Name = "cbStopType";
			this.cbStopType.Size = new System.Drawing.Size(132, 21);
			this.cbStopType.TabIndex = 2;
			// 
			// cbTimeoutTimeUnit
			// 
			this.cbTimeoutTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTimeoutTimeUnit.Items.AddRange(new object[] {
					"seconds",
					"minutes",
					"hours"});
			this.cbTimeoutTimeUnit.Location = new System.Drawing.Point(95, 6);
			this.cbTimeoutTimeUnit.Name = "cbTimeoutTimeUnit";
			this.cbTimeoutTimeUnit.Size = new System.Drawing.Size(81, 21);
			this.cbTimeoutTimeUnit.TabIndex = 1;
			// 
			// cbTimeoutOnOff
			// 
			this.cbTimeoutOnOff.Location = new System.Drawing.Point(10, 20);
			this.cbTimeoutOnOff.Name = "cbTimeoutOnOff";
			this.cbTimeoutOnOff.Size = new System.Drawing.Size(148, 15);
			this.cbTimeoutOnOff.TabIndex = 0;
			this.cbTimeoutOnOff.Text = "If action runs more than";
			this.cbTimeoutOnOff.CheckedChanged += new System.EventHandler(this.cbTimeoutOnOff_CheckedChanged);
			// 
			// gbScheduling
			// 
			this.gbScheduling.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.lbStartIn,
					this.lbDelay,
					this.edDelayInUnits,
					this.cbDelayTimeUnit,
					this.rtLaunchMomentsDescription,
					this.btSetLaunchMoments,
					this.lbLaunchMoment,
					this.btClearLaunchMoments});
			this.gbScheduling.Location = new System.Drawing.Point(10, 81);
			this.gbScheduling.Name = "gbScheduling";
			this.gbScheduling.Size = new System.Drawing.Size(329, 129);
			this.gbScheduling.TabIndex = 1;
			this.gbScheduling.TabStop = false;
			this.gbScheduling.Text = "Schedule";
			// 
			// lbStartIn
			// 
			this.lbStartIn.AutoSize = true;
			this.lbStartIn.Location = new System.Drawing.Point(10, 24);
			this.lbStartIn.Name = "lbStartIn";
			this.lbStartIn.Size = new System.Drawing.Size(40, 13);
			this.lbStartIn.TabIndex = 0;
			this.lbStartIn.Text = "Start in";
			// 
			// lbDelay
			// 
			this.lbDelay.AutoSize = true;
			this.lbDelay.Location = new System.Drawing.Point(208, 24);
			this.lbDelay.Name = "lbDelay";
			this.lbDelay.Size = new System.Drawing.Size(76, 13);
			this.lbDelay.TabIndex = 3;
			this.lbDelay.Text = "after ETL start";
			// 
			// edDelayInUnits
			// 
			this.edDelayInUnits.Location = new System.Drawing.Point(53, 20);
			this.edDelayInUnits.Name = "edDelayInUnits";
			this.edDelayInUnits.Properties.Buttons.Add(new EditorButton());
			((DevExpress.XtraEditors.Persistent.PersistentBaseEdit)(this.edDelayInUnits.Properties)).Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format1")));
			this.edDelayInUnits.Properties.MaxValue = new System.Decimal(new int[] {
																					   1000000,
																					   0,
																					   0,
																					   0});
			this.edDelayInUnits.Size = new System.Drawing.Size(73, 21);
			this.edDelayInUnits.TabIndex = 1;
			this.edDelayInUnits.Text = "0";
			// 
			// cbDelayTimeUnit
			// 
			this.cbDelayTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDelayTimeUnit.Items.AddRange(new object[] {
					"seconds",
					"minutes",
					"hours"});
			this.cbDelayTimeUnit.Location = new System.Drawing.Point(133, 20);
			this.cbDelayTimeUnit.Name = "cbDelayTimeUnit";
			this.cbDelayTimeUnit.Size = new System.Drawing.Size(72, 21);
			this.cbDelayTimeUnit.TabIndex = 2;
			// 
			// rtLaunchMomentsDescription
			// 
			this.rtLaunchMomentsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtLaunchMomentsDescription.BackColor = System.Drawing.SystemColors.Control;
			this.rtLaunchMomentsDescription.DetectUrls = false;
			this.rtLaunchMomentsDescription.Location = new System.Drawing.Point(10, 67);
			this.rtLaunchMomentsDescription.Name = "rtLaunchMomentsDescription";
			this.rtLaunchMomentsDescription.ReadOnly = true;
			this.rtLaunchMomentsDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.rtLaunchMomentsDescription.Size = new System.Drawing.Size(248, 51);
			this.rtLaunchMomentsDescription.TabIndex = 5;
			this.rtLaunchMomentsDescription.Text = "1\n2";
			// 
			// btSetLaunchMoments
			// 
			this.btSetLaunchMoments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btSetLaunchMoments.Location = new System.Drawing.Point(266, 67);
			this.btSetLaunchMoments.Name = "btSetLaunchMoments";
			this.btSetLaunchMoments.Size = new System.Drawing.Size(52, 23);
			this.btSetLaunchMoments.TabIndex = 6;
			this.btSetLaunchMoments.Text = "Set...";
			this.btSetLaunchMoments.Click += new System.EventHandler(this.btSetLaunchMoments_Click);
			// 
			// lbLaunchMoment
			// 
			this.lbLaunchMoment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lbLaunchMoment.AutoSize = true;
			this.lbLaunchMoment.Location = new System.Drawing.Point(10, 49);
			this.lbLaunchMoment.Name = "lbLaunchMoment";
			this.lbLaunchMoment.Size = new System.Drawing.Size(68, 13);
			this.lbLaunchMoment.TabIndex = 4;
			this.lbLaunchMoment.Text = "Launch Only";
			// 
			// btClearLaunchMoments
			// 
			this.btClearLaunchMoments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btClearLaunchMoments.Location = new System.Drawing.Point(266, 95);
			this.btClearLaunchMoments.Name = "btClearLaunchMoments";
			this.btClearLaunchMoments.Size = new System.Drawing.Size(52, 23);
			this.btClearLaunchMoments.TabIndex = 7;
			this.btClearLaunchMoments.Text = "Clear";
			this.btClearLaunchMoments.Click += new System.EventHandler(this.btClearLaunchMoments_Click);
			// 
			// gbExecutionTime
			// 
			this.gbExecutionTime.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.edActualDurationInUnits,
					this.edEstimatedDurationInUnits,
					this.cbExecutionTimeUnit,
					this.lbActualDuration,
					this.lbEstimatedDurationInUnits});
			this.gbExecutionTime.Location = new System.Drawing.Point(10, 7);
			this.gbExecutionTime.Name = "gbExecutionTime";
			this.gbExecutionTime.Size = new System.Drawing.Size(329, 67);
			this.gbExecutionTime.TabIndex = 0;
			this.gbExecutionTime.TabStop = false;
			this.gbExecutionTime.Text = "Execution Time";
			// 
			// edActualDurationInUnits
			// 
			this.edActualDurationInUnits.Location = new System.Drawing.Point(213, 33);
			this.edActualDurationInUnits.Name = "edActualDurationInUnits";
			((DevExpress.XtraEditors.Persistent.PersistentBaseEdit)(this.edActualDurationInUnits.Properties)).ReadOnly = true;
			((DevExpress.XtraEditors.Persistent.PersistentBaseEdit)(this.edActualDurationInUnits.Properties)).Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.UseAll, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText);
			this.edActualDurationInUnits.Size = new System.Drawing.Size(105, 21);
			this.edActualDurationInUnits.TabIndex = 4;
			this.edActualDurationInUnits.Text = "0";
			// 
			// edEstimatedDurationInUnits
			// 
			this.edEstimatedDurationInUnits.Location = new System.Drawing.Point(10, 33);
			this.edEstimatedDurationInUnits.Name = "edEstimatedDurationInUnits";
			this.edEstimatedDurationInUnits.Properties.Buttons.Add(new EditorButton());
			((DevExpress.XtraEditors.Persistent.PersistentBaseEdit)(this.edEstimatedDurationInUnits.Properties)).Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format2")));
			this.edEstimatedDurationInUnits.Size = new System.Drawing.Size(105, 21);
			this.edEstimatedDurationInUnits.TabIndex = 1;
			this.edEstimatedDurationInUnits.Text = "0";
			// 
			// cbExecutionTimeUnit
			// 
			this.cbExecutionTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExecutionTimeUnit.Items.AddRange(new object[] {
					"seconds",
					"minutes",
					"hours"});
			this.cbExecutionTimeUnit.Location = new System.Drawing.Point(122, 33);
			this.cbExecutionTimeUnit.Name = "cbExecutionTimeUnit";
			this.cbExecutionTimeUnit.Size = new System.Drawing.Size(83, 21);
			this.cbExecutionTimeUnit.TabIndex = 2;
			// 
			// lbActualDuration
			// 
			this.lbActualDuration.AutoSize = true;
			this.lbActualDuration.Location = new System.Drawing.Point(213, 17);
			this.lbActualDuration.Name = "lbActualDuration";
			this.lbActualDuration.Size = new System.Drawing.Size(36, 13);
			this.lbActualDuration.TabIndex = 3;
			this.lbActualDuration.Text = "Actual";
			// 
			// lbEstimatedDurationInUnits
			// 
			this.lbEstimatedDurationInUnits.AutoSize = true;
			this.lbEstimatedDurationInUnits.Location = new System.Drawing.Point(10, 17);
			this.lbEstimatedDurationInUnits.Name = "lbEstimatedDurationInUnits";
			this.lbEstimatedDurationInUnits.Size = new System.Drawing.Size(55, 13);
			this.lbEstimatedDurationInUnits.TabIndex = 0;
			this.lbEstimatedDurationInUnits.Text = "Estimated";
			// 
			// CxAbstractActionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 368);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
					this.pnMain,
					this.pnBottom});
			this.Name = "CxAbstractActionDialog";
			this.Text = "CxAbstractActionDialog";
			this.tpPreScript.ResumeLayout(false);
			this.tpPostScript.ResumeLayout(false);
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.tpActionTiming.ResumeLayout(false);
			this.gbTimeout.ResumeLayout(false);
			this.pnTimeoutControls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edTimeoutInUnits)).EndInit();
			this.gbScheduling.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edDelayInUnits)).EndInit();
			this.gbExecutionTime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edActualDurationInUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edEstimatedDurationInUnits)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		#region Convenience accessors

		public CxAction Action
			{
					get {return (CxAction)m_Element;}
					// m_Element must be assigned first: the Definition assignment reads it back
					// through the Action getter.
					set {m_Element = value; Definition = Action.ActionDefinition;}
				}

		#endregion

		#region Validation

		protected override void ValidateControls()
			{
					base.ValidateControls();

					// Looks up any action already using the name typed in the form; null means the
					// name is free.
					CxAction lAction = CxEtl.Etl.FindActionByName(this["Name"]);

					// Finding the edited action itself is allowed, so keeping an unchanged name
					// passes; any other match is a clash.
					if (lAction != null && lAction != Action) throw new ExUniquenessViolationException("Action", this["Name"], edName);
				}

		#endregion

		#region Help

		protected override string GetFormTopic()
			{
					// The main tab uses the action type's own topic, both script tabs share one
					// page, and any other tab gets an empty topic.
					if (tcMain.SelectedTab == tpMain) return Action.ActionType.HelpTopic;
					else if (tcMain.SelectedTab == tpPostScript) return "Using GS ETLFlowDesigner_1_3_1.htm";
					else if (tcMain.SelectedTab == tpPreScript) return "Using GS ETLFlowDesigner_1_3_1.htm";
					else if (tcMain.SelectedTab == tpActionTiming) return "Using GS ETLFlowDesigner_1_3_3.htm";
					else return "";
				}

		protected override string GetHelpUrl()
			{
					return SelectHelpFileLocation(Action.ActionType.HelpFileName);
				}

		#endregion

		#region Dialog initialization and finalization

		protected string GetActualDuration() 
			{
					// Falls back to "0" when no action or definition is attached yet, so the
					// converter below always receives a value.
					return (Action == null || Action.ActionDefinition == null) ? "0" : Action.ActionDefinition.ActualDuration;
				}

		protected override void AlterContents()
			{
					base.AlterContents();

					// The estimated and the read-only actual editors share one unit combo; delay
					// and timeout each pair one editor with their own unit combo.
					CxTimeConverter.Register(cbExecutionTimeUnit, edEstimatedDurationInUnits, edActualDurationInUnits, GetActualDuration() );
					CxTimeConverter.Register(cbDelayTimeUnit, edDelayInUnits);
					CxTimeConverter.Register(cbTimeoutTimeUnit, edTimeoutInUnits);

					CxUtils.DeleteExtraButtons(edTimeoutInUnits, 1);

					// CheckedChanged fires only on a change, so the state loaded into the checkbox
					// is applied here once.
					SetTimeoutControlState();
				}

		#endregion

		#region Launch moments and condition lists management

		private void btSetLaunchMoments_Click(object sender, System.EventArgs e)
			{
					SetLaunchMoments();
				}

		private void btClearLaunchMoments_Click(object sender, System.EventArgs e)
			{
					ClearLaunchMoments();
				}

		protected void RefreshLaunchMomentsDescription()
			{
					// Copies the definition's description text into the form field so the
					// read-only box shows the current launch moments.
					this["LaunchMomentsDescription"] = Action.ActionDefinition["LaunchMomentsDescription"];
				}

		protected void ClearLaunchMoments()
			{
					// Clears the live list immediately; Cancel undoes it only through
					// RollbackEditing.
					Action.ActionDefinition.ClearLaunchMoments();

					RefreshLaunchMomentsDescription();
				}

		protected void SetLaunchMoments()
			{
					using (CxActionLaunchMomentListDialog lDlg = new CxActionLaunchMomentListDialog())
					{
							lDlg.Definition = Action.ActionDefinition.LaunchMoments;

							// The dialog works on the definition's own list object; the
							// description is refreshed only when Edit returns true.
							if (lDlg.Edit()) RefreshLaunchMomentsDescription();
						}
				}

		#endregion

		#region Rollback management

		protected override void StartEditing()
			{
					base.StartEditing();

					// Deep copy, so later edits to the live list leave the snapshot untouched.
					m_OldLaunchMoments = (CxActionLaunchMomentListDefinition)Action.ActionDefinition.LaunchMoments.DeepCopy();
				}

		protected override void RollbackEditing()
			{
					base.RollbackEditing();

					// Runs after the base rollback and swaps the saved list back into the
					// definition.
					Action.ActionDefinition.LaunchMoments = m_OldLaunchMoments;
				}

		#endregion

		#region Fixes

		protected override void FixVsNetBugs()
			{
					base.FixVsNetBugs();

					CxUtils.DeleteExtraButtons(edEstimatedDurationInUnits, 1);
					CxUtils.DeleteExtraButtons(edDelayInUnits, 1);
					CxUtils.DeleteExtraButtons(edActualDurationInUnits, 1);
				}

		#endregion

		#region Timeout Methods

		protected void SetTimeoutControlState()
			{
					// The timeout panel is enabled only when the TimeoutOnOff field is exactly
					// "true".
					CxUtils.SetControlEnabled(pnTimeoutControls, this["TimeoutOnOff"] == "true", false);
					// The &= keeps the stop-type combo disabled whenever the panel is disabled;
					// when it is enabled, the combo is also turned off if the definition reports
					// that a safe stop is not possible.
					if (Action != null && Action.ActionDefinition != null) (cbStopType).Enabled &= Action.ActionDefinition.IsSafeStopEnable();
				}

		private void cbTimeoutOnOff_CheckedChanged(object sender, System.EventArgs e)
			{
					SetTimeoutControlState();
				}

		#endregion

		#endregion
	}
}
