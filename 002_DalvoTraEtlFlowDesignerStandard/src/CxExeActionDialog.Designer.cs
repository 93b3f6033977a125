namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxExeActionDialog{
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent(){
   this.lbCmdLine = new System.Windows.Forms.Label();
   this.rtCmdLine = new System.Windows.Forms.RichTextBox();
   this.gbReturnCodes = new System.Windows.Forms.GroupBox();
   this.rbValidCode = new System.Windows.Forms.RadioButton();
   this.lbValidCodeList = new System.Windows.Forms.Label();
   this.edValidCodeList = new System.Windows.Forms.TextBox();
   this.rbInvalidCode = new System.Windows.Forms.RadioButton();
   this.lbInvalidCodeList = new System.Windows.Forms.Label();
   this.edInvalidCodeList = new System.Windows.Forms.TextBox();
   this.tpMain.SuspendLayout();
   this.gbReturnCodes.SuspendLayout();
   this.SuspendLayout();
   // 
   // tpMain
   // 
   this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.lbCmdLine,
    this.rtCmdLine,
    this.gbReturnCodes});
   // 
   // lbCmdLine
   // 
   this.lbCmdLine.AutoSize = true;
   this.lbCmdLine.Location = new System.Drawing.Point(10, 130);
   this.lbCmdLine.Name = "lbCmdLine";
   this.lbCmdLine.Size = new System.Drawing.Size(73, 13);
   this.lbCmdLine.TabIndex = 4;
   this.lbCmdLine.Text = "Command Line";
   // 
   // rtCmdLine
   // 
   this.rtCmdLine.DetectUrls = false;
   this.rtCmdLine.Location = new System.Drawing.Point(10, 146);
   this.rtCmdLine.Name = "rtCmdLine";
   this.rtCmdLine.Size = new System.Drawing.Size(329, 60);
   this.rtCmdLine.TabIndex = 5;
   this.rtCmdLine.Text = "";
   // 
   // gbReturnCodes
   // 
   this.gbReturnCodes.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.rbValidCode,
    this.lbValidCodeList,
    this.edValidCodeList,
    this.rbInvalidCode,
    this.lbInvalidCodeList,
    this.edInvalidCodeList});
   this.gbReturnCodes.Location = new System.Drawing.Point(10, 214);
   this.gbReturnCodes.Name = "gbReturnCodes";
   this.gbReturnCodes.Size = new System.Drawing.Size(329, 76);
   this.gbReturnCodes.TabIndex = 6;
   this.gbReturnCodes.TabStop = false;
   this.gbReturnCodes.Text = "Exit Codes (comma-separated)";
   // 
   // rbValidCode
   // 
   this.rbValidCode.Location = new System.Drawing.Point(8, 18);
   this.rbValidCode.Name = "rbValidCode";
   this.rbValidCode.Size = new System.Drawing.Size(16, 20);
   this.rbValidCode.TabIndex = 0;
   this.rbValidCode.CheckedChanged += new System.EventHandler(this.rbOkCode_CheckedChanged);
   // 
   // lbValidCodeList
   // 
   this.lbValidCodeList.AutoSize = true;
   this.lbValidCodeList.Location = new System.Drawing.Point(28, 22);
   this.lbValidCodeList.Name = "lbValidCodeList";
   this.lbValidCodeList.Size = new System.Drawing.Size(83, 13);
   this.lbValidCodeList.TabIndex = 1;
   this.lbValidCodeList.Text = "Valid exit codes";
   // 
   // edValidCodeList
   // 
   this.edValidCodeList.Location = new System.Drawing.Point(124, 18);
   this.edValidCodeList.Name = "edValidCodeList";
   this.edValidCodeList.Size = new System.Drawing.Size(197, 20);
   this.edValidCodeList.TabIndex = 2;
   this.edValidCodeList.Text = "";
   // 
   // rbInvalidCode
   // 
   this.rbInvalidCode.Location = new System.Drawing.Point(8, 46);
   this.rbInvalidCode.Name = "rbInvalidCode";
   this.rbInvalidCode.Size = new System.Drawing.Size(16, 20);
   this.rbInvalidCode.TabIndex = 3;
   this.rbInvalidCode.CheckedChanged += new System.EventHandler(this.rbOkCode_CheckedChanged);
   // 
   // lbInvalidCodeList
   // 
   this.lbInvalidCodeList.AutoSize = true;
   this.lbInvalidCodeList.Location = new System.Drawing.Point(28, 50);
   this.lbInvalidCodeList.Name = "lbInvalidCodeList";
   this.lbInvalidCodeList.Size = new System.Drawing.Size(91, 13);
   this.lbInvalidCodeList.TabIndex = 4;
   this.lbInvalidCodeList.Text = "Invalid exit codes";
   // 
   // edInvalidCodeList
   // 
   this.edInvalidCodeList.Location = new System.Drawing.Point(124, 46);
   this.edInvalidCodeList.Name = "edInvalidCodeList";
   this.edInvalidCodeList.Size = new System.Drawing.Size(197, 20);
   this.edInvalidCodeList.TabIndex = 5;
   this.edInvalidCodeList.Text = "";
   // 
   // CxExeActionDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.Name = "CxExeActionDialog";
   this.Text = "CxExeActionDialog";
   this.tpMain.ResumeLayout(false);
   this.gbReturnCodes.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion
 }
}
