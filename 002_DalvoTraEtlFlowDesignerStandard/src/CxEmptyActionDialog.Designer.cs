namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxEmptyActionDialog{
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent(){
   this.gbConditionType = new System.Windows.Forms.GroupBox();
   this.rbAllConditions = new System.Windows.Forms.RadioButton();
   this.rbAnyCondition = new System.Windows.Forms.RadioButton();
   this.gbFailure = new System.Windows.Forms.GroupBox();
   this.rbContinue = new System.Windows.Forms.RadioButton();
   this.pnSleep = new System.Windows.Forms.Panel();
   this.edSleepTimeInUnits = new DevExpress.XtraEditors.SpinEdit();
   this.cbSleepTimeUnit = new System.Windows.Forms.ComboBox();
   this.rbFail = new System.Windows.Forms.RadioButton();
   this.edFailureReason = new System.Windows.Forms.TextBox();
   this.tpMain.SuspendLayout();
   this.gbConditionType.SuspendLayout();
   this.gbFailure.SuspendLayout();
   this.pnSleep.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.edSleepTimeInUnits)).BeginInit();
   this.SuspendLayout();
   // 
   // tpMain
   // 
   this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.gbConditionType,
    this.gbFailure});
   // 
   // gbConditionType
   // 
   this.gbConditionType.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.rbAllConditions,
    this.rbAnyCondition});
   this.gbConditionType.Location = new System.Drawing.Point(10, 128);
   this.gbConditionType.Name = "gbConditionType";
   this.gbConditionType.Size = new System.Drawing.Size(329, 44);
   this.gbConditionType.TabIndex = 4;
   this.gbConditionType.TabStop = false;
   this.gbConditionType.Text = "Start when";
   // 
   // rbAllConditions
   // 
   this.rbAllConditions.Location = new System.Drawing.Point(8, 16);
   this.rbAllConditions.Name = "rbAllConditions";
   this.rbAllConditions.Size = new System.Drawing.Size(150, 20);
   this.rbAllConditions.TabIndex = 0;
   this.rbAllConditions.Text = "All conditions are met";
   // 
   // rbAnyCondition
   // 
   this.rbAnyCondition.Location = new System.Drawing.Point(166, 16);
   this.rbAnyCondition.Name = "rbAnyCondition";
   this.rbAnyCondition.Size = new System.Drawing.Size(150, 20);
   this.rbAnyCondition.TabIndex = 1;
   this.rbAnyCondition.Text = "Any condition is met";
   // 
   // gbFailure
   // 
   this.gbFailure.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.rbContinue,
    this.pnSleep,
    this.rbFail,
    this.edFailureReason});
   this.gbFailure.Location = new System.Drawing.Point(10, 178);
   this.gbFailure.Name = "gbFailure";
   this.gbFailure.Size = new System.Drawing.Size(329, 118);
   this.gbFailure.TabIndex = 5;
   this.gbFailure.TabStop = false;
   this.gbFailure.Text = "Then";
   // 
   // rbContinue
   // 
   this.rbContinue.Location = new System.Drawing.Point(8, 16);
   this.rbContinue.Name = "rbContinue";
   this.rbContinue.Size = new System.Drawing.Size(200, 20);
   this.rbContinue.TabIndex = 0;
   this.rbContinue.Text = "Wait and continue";
   this.rbContinue.CheckedChanged += new System.EventHandler(this.ContinueFail_CheckedChanged);
   // 
   // pnSleep
   // 
   this.pnSleep.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.edSleepTimeInUnits,
    this.cbSleepTimeUnit});
   this.pnSleep.Location = new System.Drawing.Point(26, 38);
   this.pnSleep.Name = "pnSleep";
   this.pnSleep.Size = new System.Drawing.Size(200, 24);
   this.pnSleep.TabIndex = 1;
   // 
   // edSleepTimeInUnits
   // 
   this.edSleepTimeInUnits.Location = new System.Drawing.Point(0, 0);
   this.edSleepTimeInUnits.Name = "edSleepTimeInUnits";
   this.edSleepTimeInUnits.Properties.MaxValue = new System.Decimal(new int[] {
    1000000,
    0,
    0,
    0});
   this.edSleepTimeInUnits.Size = new System.Drawing.Size(80, 21);
   this.edSleepTimeInUnits.TabIndex = 0;
   this.edSleepTimeInUnits.Text = "0";
   // 
   // cbSleepTimeUnit
   // 
   this.cbSleepTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cbSleepTimeUnit.Items.AddRange(new object[] {
    "seconds",
    "minutes",
    "hours"});
   this.cbSleepTimeUnit.Location = new System.Drawing.Point(88, 0);
   this.cbSleepTimeUnit.Name = "cbSleepTimeUnit";
   this.cbSleepTimeUnit.Size = new System.Drawing.Size(81, 21);
   this.cbSleepTimeUnit.TabIndex = 1;
   // 
   // rbFail
   // 
   this.rbFail.Location = new System.Drawing.Point(8, 66);
   this.rbFail.Name = "rbFail";
   this.rbFail.Size = new System.Drawing.Size(200, 20);
   this.rbFail.TabIndex = 2;
   this.rbFail.Text = "Fail with the reason";
   this.rbFail.CheckedChanged += new System.EventHandler(this.ContinueFail_CheckedChanged);
   // 
   // edFailureReason
   // 
   this.edFailureReason.Location = new System.Drawing.Point(26, 88);
   this.edFailureReason.Name = "edFailureReason";
   this.edFailureReason.Size = new System.Drawing.Size(295, 20);
   this.edFailureReason.TabIndex = 3;
   this.edFailureReason.Text = "";
   // 
   // CxEmptyActionDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.Name = "CxEmptyActionDialog";
   this.Text = "CxEmptyActionDialog";
   this.tpMain.ResumeLayout(false);
   this.gbConditionType.ResumeLayout(false);
   this.gbFailure.ResumeLayout(false);
   this.pnSleep.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.edSleepTimeInUnits)).EndInit();
   this.ResumeLayout(false);
  }
  #endregion
 }
}
