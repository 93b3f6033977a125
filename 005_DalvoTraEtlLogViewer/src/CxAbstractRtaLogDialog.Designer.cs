namespace DalvoTra.EtlLogViewer {
    partial class CxAbstractRtaLogDialog {

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnProps = new System.Windows.Forms.Panel();
            this.lbSample = new System.Windows.Forms.Label();
            this.edSample = new System.Windows.Forms.TextBox();
            this.pnMemos = new System.Windows.Forms.Panel();
            this.lbError_Desc = new System.Windows.Forms.Label();
            this.rtError_Desc = new System.Windows.Forms.RichTextBox();
            this.lbWarning = new System.Windows.Forms.Label();
            this.rtWarning = new System.Windows.Forms.RichTextBox();
            this.pnRight = new System.Windows.Forms.Panel();
            this.btNext = new System.Windows.Forms.Button();
            this.btPrev = new System.Windows.Forms.Button();
            this.btCopy = new System.Windows.Forms.Button();
            this.tpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.pnProps.SuspendLayout();
            this.pnMemos.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpMain
            // 
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnProps,
            this.pnMemos,
            this.pnRight});
            this.tpMain.Size = new System.Drawing.Size(449, 335);
            // 
            // tcMain
            // 
            this.tcMain.Size = new System.Drawing.Size(457, 361);
            // 
            // pnBottom
            // 
            this.pnBottom.Location = new System.Drawing.Point(0, 361);
            this.pnBottom.Size = new System.Drawing.Size(457, 39);
            // 
            // pnMain
            // 
            this.pnMain.Size = new System.Drawing.Size(457, 361);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(294, 9);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(375, 9);
            // 
            // pnProps
            // 
            this.pnProps.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbSample,
            this.edSample});
            this.pnProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnProps.Name = "pnProps";
            this.pnProps.Size = new System.Drawing.Size(359, 155);
            this.pnProps.TabIndex = 0;
            // 
            // lbSample
            // 
            this.lbSample.AutoSize = true;
            this.lbSample.Location = new System.Drawing.Point(10, 10);
            this.lbSample.Name = "lbSample";
            this.lbSample.Size = new System.Drawing.Size(44, 13);
            this.lbSample.TabIndex = 0;
            this.lbSample.Text = "Sample:";
            this.lbSample.Visible = false;
            // 
            // edSample
            // 
            this.edSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edSample.Location = new System.Drawing.Point(60, 10);
            this.edSample.Name = "edSample";
            this.edSample.ReadOnly = true;
            this.edSample.Size = new System.Drawing.Size(100, 13);
            this.edSample.TabIndex = 99;
            this.edSample.Visible = false;
            // 
            // pnMemos
            // 
            this.pnMemos.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbError_Desc,
            this.rtError_Desc,
            this.lbWarning,
            this.rtWarning});
            this.pnMemos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnMemos.Location = new System.Drawing.Point(0, 155);
            this.pnMemos.Name = "pnMemos";
            this.pnMemos.Size = new System.Drawing.Size(359, 180);
            this.pnMemos.TabIndex = 1;
            // 
            // lbError_Desc
            // 
            this.lbError_Desc.AutoSize = true;
            this.lbError_Desc.Location = new System.Drawing.Point(10, 4);
            this.lbError_Desc.Name = "lbError_Desc";
            this.lbError_Desc.Size = new System.Drawing.Size(90, 13);
            this.lbError_Desc.TabIndex = 0;
            this.lbError_Desc.Text = "Error Description";
            // 
            // rtError_Desc
            // 
            this.rtError_Desc.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.rtError_Desc.Location = new System.Drawing.Point(10, 20);
            this.rtError_Desc.Name = "rtError_Desc";
            this.rtError_Desc.Size = new System.Drawing.Size(339, 66);
            this.rtError_Desc.TabIndex = 200;
            this.rtError_Desc.Text = "";
            // 
            // lbWarning
            // 
            this.lbWarning.AutoSize = true;
            this.lbWarning.Location = new System.Drawing.Point(10, 92);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(47, 13);
            this.lbWarning.TabIndex = 2;
            this.lbWarning.Text = "Warning";
            // 
            // rtWarning
            // 
            this.rtWarning.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.rtWarning.Location = new System.Drawing.Point(10, 108);
            this.rtWarning.Name = "rtWarning";
            this.rtWarning.Size = new System.Drawing.Size(339, 66);
            this.rtWarning.TabIndex = 201;
            this.rtWarning.Text = "";
            // 
            // pnRight
            // 
            this.pnRight.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btNext,
            this.btPrev,
            this.btCopy});
            this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnRight.Location = new System.Drawing.Point(359, 0);
            this.pnRight.Name = "pnRight";
            this.pnRight.Size = new System.Drawing.Size(90, 335);
            this.pnRight.TabIndex = 2;
            // 
            // btNext
            // 
            this.btNext.Location = new System.Drawing.Point(8, 10);
            this.btNext.Name = "btNext";
            this.btNext.TabIndex = 300;
            this.btNext.Text = "&Next";
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btPrev
            // 
            this.btPrev.Location = new System.Drawing.Point(8, 40);
            this.btPrev.Name = "btPrev";
            this.btPrev.TabIndex = 301;
            this.btPrev.Text = "&Prev";
            this.btPrev.Click += new System.EventHandler(this.btPrev_Click);
            // 
            // btCopy
            // 
            this.btCopy.Location = new System.Drawing.Point(8, 70);
            this.btCopy.Name = "btCopy";
            this.btCopy.TabIndex = 302;
            this.btCopy.Text = "&Copy";
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // CxAbstractRtaLogDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(457, 400);
            this.Name = "CxAbstractRtaLogDialog";
            this.Text = "CxAbstractRtaLogDialog";
            this.Load += new System.EventHandler(this.CxAbstractRtaLogDialog_Load);
            this.tpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.pnProps.ResumeLayout(false);
            this.pnMemos.ResumeLayout(false);
            this.pnRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
