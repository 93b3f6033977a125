namespace DalvoTra.EtlFlowDesigner
{
    public class CxAbstractRunnableDialog : CxAbstractEntityDialog
    {
		protected System.Windows.Forms.CheckBox cbIgnore;
		protected System.Windows.Forms.TabPage tpPreScript;
		protected System.Windows.Forms.Label lbPreScript;
		protected System.Windows.Forms.TabPage tpPostScript;
		protected System.Windows.Forms.Label lbPostScript;
		protected System.Windows.Forms.RichTextBox rtPreScript;
		protected System.Windows.Forms.LinkLabel llValidatePostScript;
		protected System.Windows.Forms.LinkLabel llValidatePreScript;
		protected System.Windows.Forms.RichTextBox rtPostScript;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CxAbstractRunnableDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbIgnore = new System.Windows.Forms.CheckBox();
            this.tpPreScript = new System.Windows.Forms.TabPage();
            this.llValidatePreScript = new System.Windows.Forms.LinkLabel();
            this.rtPreScript = new System.Windows.Forms.RichTextBox();
            this.lbPreScript = new System.Windows.Forms.Label();
            this.tpPostScript = new System.Windows.Forms.TabPage();
            this.rtPostScript = new System.Windows.Forms.RichTextBox();
            this.llValidatePostScript = new System.Windows.Forms.LinkLabel();
            this.lbPostScript = new System.Windows.Forms.Label();
            this.tpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.tpPreScript.SuspendLayout();
            this.tpPostScript.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Visible = true;
            // 
            // edName
            // 
            this.edName.Size = new System.Drawing.Size(272, 20);
            this.edName.Visible = true;
            // 
            // lbDescription
            // 
            this.lbDescription.Visible = true;
            // 
            // rtDescription
            // 
            this.rtDescription.Visible = true;
            this.rtDescription.WordWrap = true;
            // 
            // tpMain
            // 
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbIgnore});
            // 
            // tcMain
            // 
            this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tpPreScript,
            this.tpPostScript});
            this.tcMain.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(196, 9);
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Visible = true;
            // 
            // cbIgnore
            // 
            this.cbIgnore.Location = new System.Drawing.Point(289, 24);
            this.cbIgnore.Name = "cbIgnore";
            this.cbIgnore.Size = new System.Drawing.Size(57, 24);
            this.cbIgnore.TabIndex = 1;
            this.cbIgnore.Text = "Ignore";
            // 
            // tpPreScript
            // 
            this.tpPreScript.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.llValidatePreScript,
            this.rtPreScript,
            this.lbPreScript});
            this.tpPreScript.Location = new System.Drawing.Point(4, 22);
            this.tpPreScript.Name = "tpPreScript";
            this.tpPreScript.Size = new System.Drawing.Size(349, 196);
            this.tpPreScript.TabIndex = 2;
            this.tpPreScript.Text = "Pre-Script";
            // 
            // llValidatePreScript
            // 
            this.llValidatePreScript.ActiveLinkColor = System.Drawing.Color.Blue;
            this.llValidatePreScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llValidatePreScript.AutoSize = true;
            this.llValidatePreScript.Location = new System.Drawing.Point(294, 10);
            this.llValidatePreScript.Name = "llValidatePreScript";
            this.llValidatePreScript.Size = new System.Drawing.Size(45, 13);
            this.llValidatePreScript.TabIndex = 5;
            this.llValidatePreScript.TabStop = true;
            this.llValidatePreScript.Text = "Validate";
            this.llValidatePreScript.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llValidatePreScript.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llValidatePreScript_LinkClicked);
            // 
            // rtPreScript
            // 
            this.rtPreScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtPreScript.DetectUrls = false;
            this.rtPreScript.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.rtPreScript.Location = new System.Drawing.Point(10, 26);
            this.rtPreScript.Name = "rtPreScript";
            this.rtPreScript.Size = new System.Drawing.Size(329, 158);
            this.rtPreScript.TabIndex = 1;
            this.rtPreScript.Text = "";
            this.rtPreScript.WordWrap = false;
            // 
            // lbPreScript
            // 
            this.lbPreScript.AutoSize = true;
            this.lbPreScript.Location = new System.Drawing.Point(10, 10);
            this.lbPreScript.Name = "lbPreScript";
            this.lbPreScript.Size = new System.Drawing.Size(139, 13);
            this.lbPreScript.TabIndex = 0;
            this.lbPreScript.Text = "Script to Execute BEFORE";
            // 
            // tpPostScript
            // 
            this.tpPostScript.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rtPostScript,
            this.llValidatePostScript,
            this.lbPostScript});
            this.tpPostScript.Location = new System.Drawing.Point(4, 22);
            this.tpPostScript.Name = "tpPostScript";
            this.tpPostScript.Size = new System.Drawing.Size(349, 196);
            this.tpPostScript.TabIndex = 3;
            this.tpPostScript.Text = "Post-Script";
            // 
            // rtPostScript
            // 
            this.rtPostScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtPostScript.DetectUrls = false;
            this.rtPostScript.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.rtPostScript.Location = new System.Drawing.Point(10, 26);
            this.rtPostScript.Name = "rtPostScript";
            this.rtPostScript.Size = new System.Drawing.Size(329, 158);
            this.rtPostScript.TabIndex = 1;
            this.rtPostScript.Text = "";
            this.rtPostScript.WordWrap = false;
            // 
            // llValidatePostScript
            // 
            this.llValidatePostScript.ActiveLinkColor = System.Drawing.Color.Blue;
            this.llValidatePostScript.AutoSize = true;
            this.llValidatePostScript.Location = new System.Drawing.Point(294, 10);
            this.llValidatePostScript.Name = "llValidatePostScript";
            this.llValidatePostScript.Size = new System.Drawing.Size(45, 13);
            this.llValidatePostScript.TabIndex = 2;
            this.llValidatePostScript.TabStop = true;
            this.llValidatePostScript.Text = "Validate";
            this.llValidatePostScript.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llValidatePostScript.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llValidatePostScript_LinkClicked);
            // 
            // lbPostScript
            // 
            this.lbPostScript.AutoSize = true;
            this.lbPostScript.Location = new System.Drawing.Point(10, 10);
            this.lbPostScript.Name = "lbPostScript";
            this.lbPostScript.Size = new System.Drawing.Size(130, 13);
            this.lbPostScript.TabIndex = 0;
            this.lbPostScript.Text = "Script to Execute AFTER";
            // 
            // CxAbstractRunnableDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(357, 261);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnMain,
            this.pnBottom});
            this.Name = "CxAbstractRunnableDialog";
            this.Text = "CxAbstractRunnableDialog";
            this.tpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.tpPreScript.ResumeLayout(false);
            this.tpPostScript.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Event Handlers
		private void llValidatePreScript_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ValidateScript(this["PreScript"]);
		}

		private void llValidatePostScript_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ValidateScript(this["PostScript"]);
		}
		#endregion

		#region Protected methods
		protected void ValidateScript(string script)
		{
			if (CxUtils.IsEmpty(CxUtils.TrimSpace(script)))
				return;

			using (new CxBaseForm.CxWaitCursor())
			{
				CxValidator.ValidateScript(
					CxGlobalOptionsDefinition.GlobalOptions.Connection, script, new string[0]);
			}
            CxUtils.ShowValidationOk(this,
                "Script *syntax* validated successfully. But keep in mind it " +
                "does not guarantee it will work properly.");
		}

		protected override void FixVsNetBugs()
		{
			base.FixVsNetBugs ();

			this.rtPreScript.Height = this.rtPreScript.Parent.Height - this.rtPreScript.Top - 10;
			this.rtPostScript.Height = this.rtPostScript.Parent.Height - this.rtPostScript.Top - 10;
		}
		#endregion
	}
}
