using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DalvoTra {
	namespace EtlFlowDesigner {
		public class CxSchedulerLaunchMomentListDialog : CxAbstractLaunchMomentListDialog {
			protected TabPage tpProperties;
			protected GroupBox gbPeriodicity;
			protected RadioButton rbRunOnce;
			protected RadioButton rbRunAtTime;
			protected Panel pnRunAtTimeControls;
			protected Panel pnRunOnceControls;
			protected DateTimePicker dtRunOnceTime;
			protected DevExpress.XtraEditors.DateEdit deRunOnceDate;
			protected Panel pnRunPeriodicallyControls;
			protected DevExpress.XtraEditors.SpinEdit edRepeatPeriodInUnits;
			protected ComboBox cbRepeatPeriodTimeUnit;
			protected DateTimePicker dtRunAtTimeTime;
			protected RadioButton rbRunPeriodically;
			protected Button btBrowseForEtlFile;
			protected TextBox edTASK_NAME;
			protected Label lbTASK_NAME;
			protected Label lbTASK_DESC;
			protected TextBox edTASK_DESC;
			protected Label lbETL_FILE;
			protected TextBox edETL_FILE;
			protected CheckBox cxIGNORE;
			protected TabPage tpTimeout;
			protected GroupBox gbTimeout;
			private Panel pnTimeoutControls;
			protected DevExpress.XtraEditors.SpinEdit edTimeoutInUnits;
			protected ComboBox cbStopType;
			protected ComboBox cbTimeoutTimeUnit;
			private CheckBox cbTimeoutOnOff;
			protected CheckBox cxSkipEtlFailure;

			protected int m_LaunchMomentNo = -1;

			private System.ComponentModel.Container components = null;
			public CxSchedulerLaunchMomentListDialog() {
				//This call is required by the Windows Form Designer.
				InitializeComponent();
			}

			protected override void Dispose(bool disposing) {
				if (disposing) {
					if ((components != null)) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}

			private void InitializeComponent() {
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxSchedulerLaunchMomentListDialog));
				this.tpProperties = new System.Windows.Forms.TabPage();
				this.gbPeriodicity = new System.Windows.Forms.GroupBox();
				this.pnRunAtTimeControls = new System.Windows.Forms.Panel();
				this.dtRunAtTimeTime = new System.Windows.Forms.DateTimePicker();
				this.rbRunPeriodically = new System.Windows.Forms.RadioButton();
				this.rbRunAtTime = new System.Windows.Forms.RadioButton();
				this.rbRunOnce = new System.Windows.Forms.RadioButton();
				this.pnRunOnceControls = new System.Windows.Forms.Panel();
				this.deRunOnceDate = new DevExpress.XtraEditors.DateEdit();
				this.dtRunOnceTime = new System.Windows.Forms.DateTimePicker();
				this.pnRunPeriodicallyControls = new System.Windows.Forms.Panel();
				this.edRepeatPeriodInUnits = new DevExpress.XtraEditors.SpinEdit();
				this.cbRepeatPeriodTimeUnit = new System.Windows.Forms.ComboBox();
				this.btBrowseForEtlFile = new System.Windows.Forms.Button();
				this.cxIGNORE = new System.Windows.Forms.CheckBox();
				this.edTASK_NAME = new System.Windows.Forms.TextBox();
				this.lbTASK_NAME = new System.Windows.Forms.Label();
				this.lbTASK_DESC = new System.Windows.Forms.Label();
				this.edTASK_DESC = new System.Windows.Forms.TextBox();
				this.lbETL_FILE = new System.Windows.Forms.Label();
				this.edETL_FILE = new System.Windows.Forms.TextBox();
				this.cxSkipEtlFailure = new System.Windows.Forms.CheckBox();
				this.tpTimeout = new System.Windows.Forms.TabPage();
				this.gbTimeout = new System.Windows.Forms.GroupBox();
				this.pnTimeoutControls = new System.Windows.Forms.Panel();
				this.edTimeoutInUnits = new DevExpress.XtraEditors.SpinEdit();
				this.cbStopType = new System.Windows.Forms.ComboBox();
				this.cbTimeoutTimeUnit = new System.Windows.Forms.ComboBox();
				this.cbTimeoutOnOff = new System.Windows.Forms.CheckBox();
				((System.ComponentModel.ISupportInitialize)this.m_Table).BeginInit();
				this.tcMain.SuspendLayout();
				this.tpMain.SuspendLayout();
				this.pnMain1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.gdMoments).BeginInit();
				this.gbLaunchMomentType.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.vwMoments).BeginInit();
				((System.ComponentModel.ISupportInitialize)this.riCheck).BeginInit();
				((System.ComponentModel.ISupportInitialize)this.riMemo).BeginInit();
				this.pnBottom.SuspendLayout();
				this.pnMain.SuspendLayout();
				this.tpProperties.SuspendLayout();
				this.gbPeriodicity.SuspendLayout();
				this.pnRunAtTimeControls.SuspendLayout();
				this.pnRunOnceControls.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.deRunOnceDate).BeginInit();
				this.pnRunPeriodicallyControls.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.edRepeatPeriodInUnits).BeginInit();
				this.tpTimeout.SuspendLayout();
				this.gbTimeout.SuspendLayout();
				this.pnTimeoutControls.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.edTimeoutInUnits).BeginInit();
				this.SuspendLayout();
				// 
				// tcMain
				// 
				this.tcMain.Controls.AddRange(new Control[] {
		    this.tpProperties,
		    this.tpTimeout
		});
				this.tcMain.ItemSize = new System.Drawing.Size(57, 18);
				this.tcMain.Size = new System.Drawing.Size(419, 349);
				this.tcMain.Visible = true;
				// 
				// tpMain
				// 
				this.tpMain.Size = new System.Drawing.Size(411, 323);
				this.tpMain.Text = "Schedule";
				// 
				// pnTop1
				// 
				this.pnTop1.Visible = true;
				// 
				// pbBottom1
				// 
				this.pbBottom1.Location = new System.Drawing.Point(0, 323);
				this.pbBottom1.Visible = true;
				// 
				// pnMain1
				// 
				this.pnMain1.Size = new System.Drawing.Size(411, 323);
				this.pnMain1.Visible = true;
				// 
				// gdMoments
				// 
				this.gdMoments.Size = new System.Drawing.Size(391, 215);
				this.gdMoments.Styles.AddReplace("EvenRow", new DevExpress.Utils.ViewStyle("EvenRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null,System.Drawing.Color.OldLace, System.Drawing.SystemColors.WindowText));
				this.gdMoments.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.StyleEnabled) 
		    | DevExpress.Utils.StyleOptions.UseForeColor)), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlText));
				this.gdMoments.Styles.AddReplace("MemoStyle", new DevExpress.Utils.ViewStyle("MemoStyle", "", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseWordWrap))), true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
				this.gdMoments.Styles.AddReplace("HorzLine", new DevExpress.Utils.ViewStyle("HorzLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((DevExpress.Utils.StyleOptions.ReadOnlyStyle | DevExpress.Utils.StyleOptions.UseBackColor) | DevExpress.Utils.StyleOptions.UseForeColor) 
		    | DevExpress.Utils.StyleOptions.UseFont))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight));
				this.gdMoments.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.StyleEnabled) 
		    | DevExpress.Utils.StyleOptions.UseForeColor)), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Info, System.Drawing.SystemColors.ControlText));
				this.gdMoments.Styles.AddReplace("VertLine", new DevExpress.Utils.ViewStyle("VertLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((DevExpress.Utils.StyleOptions.ReadOnlyStyle | DevExpress.Utils.StyleOptions.UseBackColor) | DevExpress.Utils.StyleOptions.UseForeColor) 
		    | DevExpress.Utils.StyleOptions.UseFont))), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight));
				this.gdMoments.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.StyleEnabled) 
		    | DevExpress.Utils.StyleOptions.UseForeColor)), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Window));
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
				this.gbLaunchMomentType.Location = new System.Drawing.Point(10, 264);
				this.gbLaunchMomentType.Text = "Launch task when ";
				this.gbLaunchMomentType.Visible = true;
				// 
				// btAddLaunchMoment
				// 
				this.btAddLaunchMoment.Location = new System.Drawing.Point(166, 235);
				this.btAddLaunchMoment.Visible = true;
				// 
				// btEditLaunchMoment
				// 
				this.btEditLaunchMoment.Location = new System.Drawing.Point(246, 235);
				this.btEditLaunchMoment.Visible = true;
				// 
				// btDeleteLaunchMoment
				// 
				this.btDeleteLaunchMoment.Location = new System.Drawing.Point(326, 235);
				this.btDeleteLaunchMoment.Visible = true;
				// 
				// vwMoments
				// 
				this.vwMoments.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
				// 
				// riCheck
				// 
				this.riCheck.Properties.AllowFocused = false;
				this.riCheck.Properties.AutoHeight = false;
				this.riCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
				this.riCheck.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Left;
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
				this.pnBottom.Location = new System.Drawing.Point(0, 349);
				this.pnBottom.Visible = true;
				// 
				// pnMain
				// 
				this.pnMain.Size = new System.Drawing.Size(419, 349);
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
				// tpProperties
				// 
				this.tpProperties.Controls.AddRange(new Control[] {
		    this.gbPeriodicity,
		    this.btBrowseForEtlFile,
		    this.cxIGNORE,
		    this.edTASK_NAME,
		    this.lbTASK_NAME,
		    this.lbTASK_DESC,
		    this.edTASK_DESC,
		    this.lbETL_FILE,
		    this.edETL_FILE,
		    this.cxSkipEtlFailure
		});
				this.tpProperties.Location = new System.Drawing.Point(4, 22);
				this.tpProperties.Name = "tpProperties";
				this.tpProperties.Size = new System.Drawing.Size(411, 361);
				this.tpProperties.TabIndex = 1;
				this.tpProperties.Text = "Properties";
				// 
				// gbPeriodicity
				// 
				this.gbPeriodicity.Controls.AddRange(new Control[] {
		    this.pnRunAtTimeControls,
		    this.rbRunPeriodically,
		    this.rbRunAtTime,
		    this.rbRunOnce,
		    this.pnRunOnceControls,
		    this.pnRunPeriodicallyControls
		});
				this.gbPeriodicity.Location = new System.Drawing.Point(10, 191);
				this.gbPeriodicity.Name = "gbPeriodicity";
				this.gbPeriodicity.Size = new System.Drawing.Size(391, 121);
				this.gbPeriodicity.TabIndex = 9;
				this.gbPeriodicity.TabStop = false;
				this.gbPeriodicity.Text = "Launch periodicity";
				// 
				// pnRunAtTimeControls
				// 
				this.pnRunAtTimeControls.Controls.AddRange(new Control[] {
		    this.dtRunAtTimeTime
		});
				this.pnRunAtTimeControls.Location = new System.Drawing.Point(117, 51);
				this.pnRunAtTimeControls.Name = "pnRunAtTimeControls";
				this.pnRunAtTimeControls.Size = new System.Drawing.Size(93, 26);
				this.pnRunAtTimeControls.TabIndex = 201;
				// 
				// dtRunAtTimeTime
				// 
				this.dtRunAtTimeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
				this.dtRunAtTimeTime.Location = new System.Drawing.Point(2, 3);
				this.dtRunAtTimeTime.Name = "dtRunAtTimeTime";
				this.dtRunAtTimeTime.ShowUpDown = true;
				this.dtRunAtTimeTime.Size = new System.Drawing.Size(88, 20);
				this.dtRunAtTimeTime.TabIndex = 202;
				this.dtRunAtTimeTime.Value = new System.DateTime(2003, 7, 8, 16, 0, 29, 348);
				// 
				// rbRunPeriodically
				// 
				this.rbRunPeriodically.Location = new System.Drawing.Point(10, 84);
				this.rbRunPeriodically.Name = "rbRunPeriodically";
				this.rbRunPeriodically.Size = new System.Drawing.Size(107, 24);
				this.rbRunPeriodically.TabIndex = 300;
				this.rbRunPeriodically.Text = "Run every ";
				this.rbRunPeriodically.CheckedChanged += new System.EventHandler(this.RunPeriodicity_CheckedChanged);
				// 
				// rbRunAtTime
				// 
				this.rbRunAtTime.Location = new System.Drawing.Point(10, 52);
				this.rbRunAtTime.Name = "rbRunAtTime";
				this.rbRunAtTime.Size = new System.Drawing.Size(107, 24);
				this.rbRunAtTime.TabIndex = 200;
				this.rbRunAtTime.Text = "Run every day at";
				this.rbRunAtTime.CheckedChanged += new System.EventHandler(this.RunPeriodicity_CheckedChanged);
				// 
				// rbRunOnce
				// 
				this.rbRunOnce.Location = new System.Drawing.Point(10, 20);
				this.rbRunOnce.Name = "rbRunOnce";
				this.rbRunOnce.Size = new System.Drawing.Size(107, 24);
				this.rbRunOnce.TabIndex = 100;
				this.rbRunOnce.Text = "Run once at";
				this.rbRunOnce.CheckedChanged += new System.EventHandler(this.RunPeriodicity_CheckedChanged);
				// 
				// pnRunOnceControls
				// 
				this.pnRunOnceControls.Controls.AddRange(new Control[] {
		    this.deRunOnceDate,
		    this.dtRunOnceTime
		});
				this.pnRunOnceControls.Location = new System.Drawing.Point(117, 19);
				this.pnRunOnceControls.Name = "pnRunOnceControls";
				this.pnRunOnceControls.Size = new System.Drawing.Size(188, 26);
				this.pnRunOnceControls.TabIndex = 101;
				// 
				// deRunOnceDate
				// 
				this.deRunOnceDate.DateTime = new System.DateTime(2003, 6, 12, 0, 0, 0, 0);
				this.deRunOnceDate.Location = new System.Drawing.Point(2, 3);
				this.deRunOnceDate.Name = "deRunOnceDate";
				this.deRunOnceDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
				this.deRunOnceDate.Size = new System.Drawing.Size(88, 21);
				this.deRunOnceDate.TabIndex = 102;
				// 
				// dtRunOnceTime
				// 
				this.dtRunOnceTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
				this.dtRunOnceTime.Location = new System.Drawing.Point(98, 3);
				this.dtRunOnceTime.Name = "dtRunOnceTime";
				this.dtRunOnceTime.ShowUpDown = true;
				this.dtRunOnceTime.Size = new System.Drawing.Size(88, 20);
				this.dtRunOnceTime.TabIndex = 103;
				this.dtRunOnceTime.Value = new System.DateTime(2003, 7, 8, 16, 0, 29, 348);
				// 
				// pnRunPeriodicallyControls
				// 
				this.pnRunPeriodicallyControls.Controls.AddRange(new Control[] {
		    this.edRepeatPeriodInUnits,
		    this.cbRepeatPeriodTimeUnit
		});
				this.pnRunPeriodicallyControls.Location = new System.Drawing.Point(117, 83);
				this.pnRunPeriodicallyControls.Name = "pnRunPeriodicallyControls";
				this.pnRunPeriodicallyControls.Size = new System.Drawing.Size(188, 26);
				this.pnRunPeriodicallyControls.TabIndex = 301;
				// 
				// edRepeatPeriodInUnits
				// 
				this.edRepeatPeriodInUnits.Location = new System.Drawing.Point(2, 3);
				this.edRepeatPeriodInUnits.Name = "edRepeatPeriodInUnits";
				this.edRepeatPeriodInUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		    new DevExpress.XtraEditors.Controls.EditorButton()
		});
				this.edRepeatPeriodInUnits.Properties.Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format")));
				this.edRepeatPeriodInUnits.Properties.MaxValue = new decimal(new int[] {
		    1000000,
		    0,
		    0,
		    0
		});
				this.edRepeatPeriodInUnits.Size = new System.Drawing.Size(88, 21);
				this.edRepeatPeriodInUnits.TabIndex = 302;
				this.edRepeatPeriodInUnits.Text = "1";
				// 
				// cbRepeatPeriodTimeUnit
				// 
				this.cbRepeatPeriodTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbRepeatPeriodTimeUnit.Items.AddRange(new object[] {
		    "seconds",
		    "minutes",
		    "hours",
		    "days",
		    "weeks",
		    "months",
		    "years"
		});
				this.cbRepeatPeriodTimeUnit.Location = new System.Drawing.Point(98, 3);
				this.cbRepeatPeriodTimeUnit.Name = "cbRepeatPeriodTimeUnit";
				this.cbRepeatPeriodTimeUnit.Size = new System.Drawing.Size(88, 21);
				this.cbRepeatPeriodTimeUnit.TabIndex = 303;
				// 
				// btBrowseForEtlFile
				// 
				this.btBrowseForEtlFile.Location = new System.Drawing.Point(326, 121);
				this.btBrowseForEtlFile.Name = "btBrowseForEtlFile";
				this.btBrowseForEtlFile.TabIndex = 7;
				this.btBrowseForEtlFile.Text = "Browse...";
				this.btBrowseForEtlFile.Click += new System.EventHandler(this.btBrowseForEtlFile_Click);
				// 
				// cxIGNORE
				// 
				this.cxIGNORE.Location = new System.Drawing.Point(334, 24);
				this.cxIGNORE.Name = "cxIGNORE";
				this.cxIGNORE.Size = new System.Drawing.Size(67, 24);
				this.cxIGNORE.TabIndex = 2;
				this.cxIGNORE.Text = "Disabled";
				// 
				// edTASK_NAME
				// 
				this.edTASK_NAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				this.edTASK_NAME.Location = new System.Drawing.Point(10, 26);
				this.edTASK_NAME.MaxLength = 50;
				this.edTASK_NAME.Name = "edTASK_NAME";
				this.edTASK_NAME.Size = new System.Drawing.Size(314, 20);
				this.edTASK_NAME.TabIndex = 0;
				this.edTASK_NAME.Text = "";
				// 
				// lbTASK_NAME
				// 
				this.lbTASK_NAME.AutoSize = true;
				this.lbTASK_NAME.Location = new System.Drawing.Point(10, 10);
				this.lbTASK_NAME.Name = "lbTASK_NAME";
				this.lbTASK_NAME.Size = new System.Drawing.Size(62, 13);
				this.lbTASK_NAME.TabIndex = 0;
				this.lbTASK_NAME.Text = "Task Name";
				// 
				// lbTASK_DESC
				// 
				this.lbTASK_DESC.AutoSize = true;
				this.lbTASK_DESC.Location = new System.Drawing.Point(10, 52);
				this.lbTASK_DESC.Name = "lbTASK_DESC";
				this.lbTASK_DESC.Size = new System.Drawing.Size(61, 13);
				this.lbTASK_DESC.TabIndex = 3;
				this.lbTASK_DESC.Text = "Description";
				// 
				// edTASK_DESC
				// 
				this.edTASK_DESC.Location = new System.Drawing.Point(10, 68);
				this.edTASK_DESC.MaxLength = 200;
				this.edTASK_DESC.Multiline = true;
				this.edTASK_DESC.Name = "edTASK_DESC";
				this.edTASK_DESC.Size = new System.Drawing.Size(391, 32);
				this.edTASK_DESC.TabIndex = 4;
				this.edTASK_DESC.Text = "1\r\n2\r\n3\r\n4";
				// 
				// lbETL_FILE
				// 
				this.lbETL_FILE.AutoSize = true;
				this.lbETL_FILE.Location = new System.Drawing.Point(10, 105);
				this.lbETL_FILE.Name = "lbETL_FILE";
				this.lbETL_FILE.Size = new System.Drawing.Size(81, 13);
				this.lbETL_FILE.TabIndex = 5;
				this.lbETL_FILE.Text = "Command Line";
				// 
				// edETL_FILE
				// 
				this.edETL_FILE.Location = new System.Drawing.Point(10, 121);
				this.edETL_FILE.MaxLength = 500;
				this.edETL_FILE.Multiline = true;
				this.edETL_FILE.Name = "edETL_FILE";
				this.edETL_FILE.Size = new System.Drawing.Size(308, 32);
				this.edETL_FILE.TabIndex = 6;
				this.edETL_FILE.Text = "1\r\n2\r\n3\r\n4\r\n5";
				this.edETL_FILE.TextChanged += new System.EventHandler(this.edETL_FILE_TextChanged);
				// 
				// cxSkipEtlFailure
				// 
				this.cxSkipEtlFailure.Location = new System.Drawing.Point(10, 159);
				this.cxSkipEtlFailure.Name = "cxSkipEtlFailure";
				this.cxSkipEtlFailure.Size = new System.Drawing.Size(213, 24);
				this.cxSkipEtlFailure.TabIndex = 8;
				this.cxSkipEtlFailure.Text = "Run ETL even if previous one failed";
				// 
				// tpTimeout
				// 
				this.tpTimeout.Controls.AddRange(new Control[] {
		    this.gbTimeout
		});
				this.tpTimeout.Location = new System.Drawing.Point(4, 22);
				this.tpTimeout.Name = "tpTimeout";
				this.tpTimeout.Size = new System.Drawing.Size(411, 323);
				this.tpTimeout.TabIndex = 2;
				this.tpTimeout.Text = "Timeout";
				// 
				// gbTimeout
				// 
				this.gbTimeout.Controls.AddRange(new Control[] {
		    this.pnTimeoutControls,
		    this.cbTimeoutOnOff
		});
				this.gbTimeout.Location = new System.Drawing.Point(10, 10);
				this.gbTimeout.Name = "gbTimeout";
				this.gbTimeout.Size = new System.Drawing.Size(391, 74);
				this.gbTimeout.TabIndex = 3;
				this.gbTimeout.TabStop = false;
				this.gbTimeout.Text = "Timeout";
				// 
				// pnTimeoutControls
				// 
				this.pnTimeoutControls.Controls.AddRange(new Control[] {
		    this.edTimeoutInUnits,
		    this.cbStopType,
		    this.cbTimeoutTimeUnit
		});
				this.pnTimeoutControls.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.pnTimeoutControls.Location = new System.Drawing.Point(3, 35);
				this.pnTimeoutControls.Name = "pnTimeoutControls";
				this.pnTimeoutControls.Size = new System.Drawing.Size(385, 36);
				this.pnTimeoutControls.TabIndex = 1;
				// 
				// edTimeoutInUnits
				// 
				this.edTimeoutInUnits.Location = new System.Drawing.Point(7, 6);
				this.edTimeoutInUnits.Name = "edTimeoutInUnits";
				this.edTimeoutInUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		    new DevExpress.XtraEditors.Controls.EditorButton()
		});
				this.edTimeoutInUnits.Properties.Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format1")));
				this.edTimeoutInUnits.Properties.MaxValue = new decimal(new int[] {
		    1000000,
		    0,
		    0,
		    0
		});
				this.edTimeoutInUnits.Size = new System.Drawing.Size(100, 21);
				this.edTimeoutInUnits.TabIndex = 0;
				this.edTimeoutInUnits.Text = "1";
				// 
				// cbStopType
				// 
				this.cbStopType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbStopType.Items.AddRange(new object[] {
		    "stop it immediately",
		    "try to stop it"
		});
				this.cbStopType.Location = new System.Drawing.Point(217, 6);
				this.cbStopType.Name = "cbStopType";
				this.cbStopType.Size = new System.Drawing.Size(160, 21);
				this.cbStopType.TabIndex = 2;
				// 
				// cbTimeoutTimeUnit
				// 
				this.cbTimeoutTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbTimeoutTimeUnit.Items.AddRange(new object[] {
		    "seconds",
		    "minutes",
		    "hours"
		});
				this.cbTimeoutTimeUnit.Location = new System.Drawing.Point(112, 6);
				this.cbTimeoutTimeUnit.Name = "cbTimeoutTimeUnit";
				this.cbTimeoutTimeUnit.Size = new System.Drawing.Size(100, 21);
				this.cbTimeoutTimeUnit.TabIndex = 1;
				// 
				// cbTimeoutOnOff
				// 
				this.cbTimeoutOnOff.Location = new System.Drawing.Point(10, 20);
				this.cbTimeoutOnOff.Name = "cbTimeoutOnOff";
				this.cbTimeoutOnOff.Size = new System.Drawing.Size(148, 15);
				this.cbTimeoutOnOff.TabIndex = 0;
				this.cbTimeoutOnOff.Text = "If task runs more than";
				this.cbTimeoutOnOff.CheckedChanged += new System.EventHandler(this.cbTimeoutOnOff_CheckedChanged);
				// 
				// CxSchedulerLaunchMomentListDialog
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(419, 388);
				this.Controls.AddRange(new Control[] {
		    this.pnMain,
		    this.pnBottom
		});
				this.Name = "CxSchedulerLaunchMomentListDialog";
				this.Text = "Task Properties";
				((System.ComponentModel.ISupportInitialize)this.m_Table).EndInit();
				this.tcMain.ResumeLayout(false);
				this.tpMain.ResumeLayout(false);
				this.pnMain1.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)this.gdMoments).EndInit();
				this.gbLaunchMomentType.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)this.vwMoments).EndInit();
				((System.ComponentModel.ISupportInitialize)this.riCheck).EndInit();
				((System.ComponentModel.ISupportInitialize)this.riMemo).EndInit();
				this.pnBottom.ResumeLayout(false);
				this.pnMain.ResumeLayout(false);
				this.tpProperties.ResumeLayout(false);
				this.gbPeriodicity.ResumeLayout(false);
				this.pnRunAtTimeControls.ResumeLayout(false);
				this.pnRunOnceControls.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)this.deRunOnceDate).EndInit();
				this.pnRunPeriodicallyControls.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)this.edRepeatPeriodInUnits).EndInit();
				this.tpTimeout.ResumeLayout(false);
				this.gbTimeout.ResumeLayout(false);
				this.pnTimeoutControls.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)this.edTimeoutInUnits).EndInit();
				this.ResumeLayout(false);

			}

			#region Ordinary methods

			public int LaunchMomentNo {
				get { return m_LaunchMomentNo; }
				set { m_LaunchMomentNo = value; }
			}

			protected override void FixVsNetBugs() {
				base.FixVsNetBugs();

				//Corecting z-order is necessary since we cannot edit TabControl contents 
				//in Visual Studio editor
				CxUtils.InsertTabPage(this.tpProperties, null);

				CxUtils.InsertTabPage(this.tpTimeout, this.tpMain);

				if (LaunchMomentNo != -1) {
					this.tcMain.SelectedTab = this.tpMain;
					vwMoments.FocusedRowHandle = m_LaunchMomentNo;
				}
			}

			protected override bool IsMandatory(string name) {
				if (name.ToUpper() == "TASK_NAME" || name.ToUpper() == "ETL_FILE" || name.ToUpper() == "RUNONCEDATE") {
					return true;
				} else {
					return base.IsMandatory(name);
				}
			}

			private void btBrowseForEtlFile_Click(object sender, System.EventArgs e) {
				string filePath = this["ETL_FILE"];
				filePath = filePath.TrimEnd('\"').TrimStart('\"');
				if (CxOpenRemoteFileForm.ShowOpenFileDialog(ref filePath, "Executable Files (*.exe;*.com;*.cmd;*.bat;*.sh)|*.exe;*.com;*.cmd;*.bat;*.sh|ETL files (*.etlx;*.etl)|*.etlx;*.etl|All Files (*.*)|*.*", "", "Browse for Remote ETL or Executable File to Run", CxGlobalOptionsDefinition.GlobalOptions.Connection, false, true, "")) {
					//Insert the filepath in quotes in case we have spaces
					if (filePath.IndexOf(' ') != -1 && !filePath.StartsWith("\"") && !filePath.EndsWith("\"")) {
						this["ETL_FILE"] = "\"" + filePath + "\"";
					} else {
						this["ETL_FILE"] = filePath;
					}
				}
			}

			private void RunPeriodicity_CheckedChanged(object sender, System.EventArgs e) {
				SetPeriodicityControlState();
			}

			protected void SetPeriodicityControlState() {
				//just display proper controls in dependance from what radiobutton is checked
				CxUtils.SetControlEnabled(this.pnRunOnceControls, this["RunOnce"] == "true", false);
				CxUtils.SetControlEnabled(this.pnRunAtTimeControls, this["RunAtTime"] == "true", false);
				CxUtils.SetControlEnabled(this.pnRunPeriodicallyControls, this["RunPeriodically"] == "true", false);
			}

			protected override void AlterContents() {
				base.AlterContents();
				CxTimeConverter.Register(cbRepeatPeriodTimeUnit, edRepeatPeriodInUnits);
				CxTimeConverter.Register(cbTimeoutTimeUnit, edTimeoutInUnits);
				SetTimeoutControlState();
			}

			protected override CxAbstractLaunchMomentDialog CreateLaunchMomentDialog() {
				return new CxSchedulerLaunchMomentDialog();
			}

			protected override void ReadDataFromDefinition(IxDefinition definition) {
				base.ReadDataFromDefinition(definition);
				//Task name cannot be changed
				edTASK_NAME.Enabled = CxUtils.IsEmpty(this["TASK_NAME"]);
			}

			protected override void DoOkActions() {
				base.DoOkActions();
				using (new CxBaseForm.CxWaitCursor()) {
					WriteDataToDefinition(Definition);
					((CxSchedulerLaunchMomentListDefinition)Definition).WriteToDatabase();
				}
			}

			protected void SetTimeoutControlState() {
				CxUtils.SetControlEnabled(this.pnTimeoutControls, this["TimeoutOnOff"] == "true", false);
				SetCmdLineDependentControlState();
			}

			private void cbTimeoutOnOff_CheckedChanged(object sender, System.EventArgs e) {
				SetTimeoutControlState();
			}

			private void edETL_FILE_TextChanged(object sender, System.EventArgs e) {
				SetCmdLineDependentControlState();
			}

			protected void SetCmdLineDependentControlState() {
				string filePath = this["ETL_FILE"];
				bool isEtlFile = CxUtils.IsEtlFile(filePath.TrimEnd('\"'));
				CxUtils.SetControlEnabled(new ArrayList(new Control[] { this.cxSkipEtlFailure }), isEtlFile, true);

				this.cbStopType.Enabled = isEtlFile;
				if (!this.InDataTransferring)
					this.cbStopType.SelectedIndex = isEtlFile ? 1 : 0;
			}

			#endregion

			#region CxAbstractEditForm implementation

			protected override void SetFocusOnTheFirstControl() {
				CxUtils.SetFocus(this.edTASK_NAME.Enabled ? this.edTASK_NAME : this.edTASK_DESC);
			}

			protected override string GetFormTopic() {
				return ("Using GS ETLLogViewer_2_3.htm");
			}


			#endregion
		}
	}
}
