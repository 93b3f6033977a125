/*
 * Options dialog for the log viewer, built on an apply-dialog base class. It lays out a server
 * connection combo box, an auto-refresh interval, a number of days of logs to show and a
 * splash-at-startup checkbox. ReadDataFromDefinition registers and fills the combo box before the
 * base class reads the definition, so the list already exists when values are applied.
 * ValidateControls adds integer range checks on top of the base validation.
 */
using System;
using DevExpress.XtraEditors;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer {
    public enum NxLogType { ETL, Action, Step }

    public class CxViewerOptionsDialog : CxAbstractApplyDialog {
        protected System.Windows.Forms.NumericUpDown edTimeout;
        protected System.Windows.Forms.Label lbTimeout;
        protected System.Windows.Forms.Label lbDeepnessStr;
        protected System.Windows.Forms.NumericUpDown edDeepnessStr;
        protected DevExpress.XtraEditors.ComboBox cbConnectionName;
        protected System.Windows.Forms.Label lbConnectionName;
        protected System.Windows.Forms.CheckBox cbShowSplashStr;

        private System.ComponentModel.IContainer components = null;

        public CxViewerOptionsDialog() : base() {
            InitializeComponent();
            // InitializeComponent sets btApply.Visible to true, so the button must be hidden after
            // that call or the setting would be overwritten.
            this.btApply.Visible = false;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.edTimeout = new System.Windows.Forms.NumericUpDown();
            this.lbTimeout = new System.Windows.Forms.Label();
            this.lbDeepnessStr = new System.Windows.Forms.Label();
            this.edDeepnessStr = new System.Windows.Forms.NumericUpDown();
            this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
            this.lbConnectionName = new System.Windows.Forms.Label();
            this.cbShowSplashStr = new System.Windows.Forms.CheckBox();
            this.tpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDeepnessStr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
            this.SuspendLayout();
            // CxViewerOptionsDialog
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(358, 187);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pnMain, this.pnBottom });
            this.Name = "CxViewerOptionsDialog";
            this.Text = "Options";
            // btApply
            //
            this.btApply.Location = new System.Drawing.Point(370, 9);
            this.btApply.Visible = true;
            // tpMain
            //
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbShowSplashStr, this.cbConnectionName, this.lbConnectionName, this.lbDeepnessStr, this.lbTimeout, this.edDeepnessStr, this.edTimeout });
            this.tpMain.Size = new System.Drawing.Size(350, 122);
            // tcMain
            //
            this.tcMain.Size = new System.Drawing.Size(358, 148);
            this.tcMain.Visible = true;
            // pnBottom
            //
            this.pnBottom.Location = new System.Drawing.Point(0, 148);
            this.pnBottom.Size = new System.Drawing.Size(358, 39);
            this.pnBottom.Visible = true;
            // pnMain
            //
            this.pnMain.Size = new System.Drawing.Size(358, 148);
            this.pnMain.Visible = true;
            // btOk
            //
            this.btOk.Location = new System.Drawing.Point(210, 9);
            this.btOk.Visible = true;
            // btCancel
            //
            this.btCancel.Location = new System.Drawing.Point(290, 9);
            this.btCancel.Visible = true;
            // edTimeout
            //
            this.edTimeout.Location = new System.Drawing.Point(10, 68);
            this.edTimeout.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.edTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edTimeout.Name = "edTimeout";
            this.edTimeout.Size = new System.Drawing.Size(160, 20);
            this.edTimeout.TabIndex = 3;
            this.edTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // lbTimeout
            //
            this.lbTimeout.AutoSize = true;
            this.lbTimeout.Location = new System.Drawing.Point(10, 52);
            this.lbTimeout.Name = "lbTimeout";
            this.lbTimeout.Size = new System.Drawing.Size(163, 13);
            this.lbTimeout.TabIndex = 2;
            this.lbTimeout.Text = "Auto Refresh Interval (seconds)";
            // lbDeepnessStr
            //
            this.lbDeepnessStr.AutoSize = true;
            this.lbDeepnessStr.Location = new System.Drawing.Point(180, 52);
            this.lbDeepnessStr.Name = "lbDeepnessStr";
            this.lbDeepnessStr.Size = new System.Drawing.Size(105, 13);
            this.lbDeepnessStr.TabIndex = 4;
            this.lbDeepnessStr.Text = "Show Logs for Days";
            // edDeepnessStr
            //
            this.edDeepnessStr.Location = new System.Drawing.Point(180, 68);
            this.edDeepnessStr.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.edDeepnessStr.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edDeepnessStr.Name = "edDeepnessStr";
            this.edDeepnessStr.Size = new System.Drawing.Size(160, 20);
            this.edDeepnessStr.TabIndex = 5;
            this.edDeepnessStr.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // cbConnectionName
            //
            this.cbConnectionName.Location = new System.Drawing.Point(10, 26);
            this.cbConnectionName.Name = "cbConnectionName";
            this.cbConnectionName.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            this.cbConnectionName.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            this.cbConnectionName.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.cbConnectionName.Properties.CycleOnDblClick = false;
            this.cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.cbConnectionName.Properties.ShowPopupShadow = false;
            this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbConnectionName.Size = new System.Drawing.Size(330, 21);
            this.cbConnectionName.TabIndex = 1;
            // lbConnectionName
            //
            this.lbConnectionName.AutoSize = true;
            this.lbConnectionName.Location = new System.Drawing.Point(10, 10);
            this.lbConnectionName.Name = "lbConnectionName";
            this.lbConnectionName.Size = new System.Drawing.Size(178, 13);
            this.lbConnectionName.TabIndex = 0;
            this.lbConnectionName.Text = "GS ETLRunner Server Connection";
            // cbShowSplashStr
            //
            this.cbShowSplashStr.Location = new System.Drawing.Point(10, 97);
            this.cbShowSplashStr.Name = "cbShowSplashStr";
            this.cbShowSplashStr.Size = new System.Drawing.Size(157, 17);
            this.cbShowSplashStr.TabIndex = 6;
            this.cbShowSplashStr.Text = "Show splash at startup";
            this.tpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDeepnessStr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ConnectionName and Timeout are required; every other name keeps the base class rule.
        /// </summary>
        protected override bool IsMandatory(string name) {
            switch(name) {
                case "ConnectionName":
                case "Timeout":
                    return true;
                default:
                    return base.IsMandatory(name);
            }
        }

        protected override void ValidateControls() {
            base.ValidateControls();
            // The range comes from the spin editor's own Minimum and Maximum (1 to 100000), so
            // changing those limits in InitializeComponent also changes what validation accepts.
            CxUtils.ValidateInteger(this["TimeOut"], this.edTimeout, Convert.ToInt32(this.edTimeout.Minimum), Convert.ToInt32(this.edTimeout.Maximum));
            CxUtils.ValidateInteger(this["DeepnessStr"], this.edDeepnessStr, Convert.ToInt32(this.edDeepnessStr.Minimum), Convert.ToInt32(this.edDeepnessStr.Maximum));
        }

        protected override string GetFormTopic() {
            return "Using GS ETLLogViewer_1_5.htm";
        }

        protected override void ReadDataFromDefinition(IxDefinition definition) {
            CxConnectionComboBoxWrapper.Register(this.cbConnectionName, NxConnectionType.ServerConnection);
            LoadConnections();
            base.ReadDataFromDefinition(definition);
        }

        protected void LoadConnections() {
            // Only server-type connections from the connection manager are offered.
            CxUtils.PopulateDxComboBox(this.cbConnectionName, CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].ConnectionList);
        }
    }
}
