namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxInfaActionDialog {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lbFolder = new System.Windows.Forms.Label();
			this.cbFolder = new System.Windows.Forms.ComboBox();
			this.lbSession = new System.Windows.Forms.Label();
			this.cbSession = new System.Windows.Forms.ComboBox();
			this.btValidate = new System.Windows.Forms.Button();
			this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lbFolder,
				this.cbFolder,
				this.lbSession,
				this.cbSession,
				this.btValidate});
			// 
			// cbConnection
			// 
			this.cbConnection.SelectedItemChanged += new System.EventHandler(this.cbConnection_SelectedIndexChanged);
			// 
			// lbFolder
			// 
			this.lbFolder.AutoSize = true;
			this.lbFolder.Location = new System.Drawing.Point(10, 174);
			this.lbFolder.Name = "lbFolder";
			this.lbFolder.Size = new System.Drawing.Size(35, 13);
			this.lbFolder.TabIndex = 6;
			this.lbFolder.Text = "Folder";
			// 
			// cbFolder
			// 
			this.cbFolder.Location = new System.Drawing.Point(10, 190);
			this.cbFolder.Name = "cbFolder";
			this.cbFolder.Size = new System.Drawing.Size(329, 21);
			this.cbFolder.TabIndex = 7;
			this.cbFolder.SelectedIndexChanged += new System.EventHandler(this.cbFolder_SelectedIndexChanged);
			this.cbFolder.Validated += new System.EventHandler(this.cbFolder_Validated);
			// 
			// lbSession
			// 
			this.lbSession.AutoSize = true;
			this.lbSession.Location = new System.Drawing.Point(10, 218);
			this.lbSession.Name = "lbSession";
			this.lbSession.Size = new System.Drawing.Size(43, 13);
			this.lbSession.TabIndex = 8;
			this.lbSession.Text = "Session";
			// 
			// cbSession
			// 
			this.cbSession.Location = new System.Drawing.Point(10, 234);
			this.cbSession.Name = "cbSession";
			this.cbSession.Size = new System.Drawing.Size(329, 21);
			this.cbSession.TabIndex = 9;
			// 
			// btValidate
			// 
			this.btValidate.Location = new System.Drawing.Point(264, 264);
			this.btValidate.Name = "btValidate";
			this.btValidate.Size = new System.Drawing.Size(75, 23);
			this.btValidate.TabIndex = 10;
			this.btValidate.Text = "Validate";
			this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
			// 
			// CxInfaActionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Name = "CxInfaActionDialog";
			this.Text = "CxInfaActionDialog";
			this.tpMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
