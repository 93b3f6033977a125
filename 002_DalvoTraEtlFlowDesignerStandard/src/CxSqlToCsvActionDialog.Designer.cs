namespace DalvoTra.EtlFlowDesigner._Standard
    {
    public partial class CxSqlToCsvActionDialog
        {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.lbOutputFileName = new System.Windows.Forms.Label();
            this.edOutputFileName = new System.Windows.Forms.TextBox();
            this.btBrowseOutput = new System.Windows.Forms.Button();
            this.tpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpMain
            // 
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lbOutputFileName,
                this.edOutputFileName,
                this.btBrowseOutput});
            // 
            // lbOutputFileName
            // 
            this.lbOutputFileName.AutoSize = true;
            this.lbOutputFileName.Location = new System.Drawing.Point(10, 404);
            this.lbOutputFileName.Name = "lbOutputFileName";
            this.lbOutputFileName.Size = new System.Drawing.Size(82, 13);
            this.lbOutputFileName.TabIndex = 13;
            this.lbOutputFileName.Text = "Output CSV File";
            // 
            // edOutputFileName
            // 
            this.edOutputFileName.Location = new System.Drawing.Point(10, 420);
            this.edOutputFileName.Name = "edOutputFileName";
            this.edOutputFileName.Size = new System.Drawing.Size(272, 20);
            this.edOutputFileName.TabIndex = 14;
            this.edOutputFileName.Text = "";
            // 
            // btBrowseOutput
            // 
            this.btBrowseOutput.Location = new System.Drawing.Point(288, 419);
            this.btBrowseOutput.Name = "btBrowseOutput";
            this.btBrowseOutput.Size = new System.Drawing.Size(51, 23);
            this.btBrowseOutput.TabIndex = 15;
            this.btBrowseOutput.Text = "Browse...";
            this.btBrowseOutput.Click += new System.EventHandler(this.btBrowseOutput_Click);
            // 
            // CxSqlToCsvActionDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(357, 516);
            this.Name = "CxSqlToCsvActionDialog";
            this.Text = "CxSqlToCsvActionDialog";
            this.tpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            }
        #endregion
        }
    }
