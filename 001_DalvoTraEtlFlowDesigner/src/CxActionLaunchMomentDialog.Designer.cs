namespace DalvoTra.EtlFlowDesigner
{
	partial class CxActionLaunchMomentDialog
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnConnection = new System.Windows.Forms.Panel();
			this.lbConnectionName = new System.Windows.Forms.Label();
			this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
			this.pnMain2.SuspendLayout();
			this.pnConnection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
			this.SuspendLayout();
			// 
			// pnMain2
			// 
			this.pnMain2.Controls.Add(this.pnConnection);
			// 
			// pnConnection
			// 
			this.pnConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lbConnectionName,
																					   this.cbConnectionName});
			this.pnConnection.Location = new System.Drawing.Point(215, 10);
			this.pnConnection.Name = "pnConnection";
			this.pnConnection.Size = new System.Drawing.Size(157, 47);
			this.pnConnection.TabIndex = 2;
			// 
			// lbConnectionName
			// 
			this.lbConnectionName.AutoSize = true;
			this.lbConnectionName.Location = new System.Drawing.Point(0, 7);
			this.lbConnectionName.Name = "lbConnectionName";
			this.lbConnectionName.Size = new System.Drawing.Size(61, 13);
			this.lbConnectionName.TabIndex = 0;
			this.lbConnectionName.Text = "Connection";
			// 
			// cbConnectionName
			// 
			this.cbConnectionName.Location = new System.Drawing.Point(0, 24);
			this.cbConnectionName.Name = "cbConnectionName";
			this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbConnectionName.Size = new System.Drawing.Size(157, 21);
			this.cbConnectionName.TabIndex = 1;
			// 
			// CxActionLaunchMomentDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Name = "CxActionLaunchMomentDialog";
			this.Text = "CxActionLaunchMomentDialog";
			this.pnMain2.ResumeLayout(false);
			this.pnConnection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
