namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxMonitoredSqlActionDialog {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tpMonitoring = new System.Windows.Forms.TabPage();
			this.cxMonitoring = new System.Windows.Forms.CheckBox();
			this.lvTables = new System.Windows.Forms.ListView();
			this.chOwner = new System.Windows.Forms.ColumnHeader();
			this.chTableName = new System.Windows.Forms.ColumnHeader();
			this.btAddTable = new System.Windows.Forms.Button();
			this.btDeleteTable = new System.Windows.Forms.Button();
			this.tcMain.SuspendLayout();
			this.tpMonitoring.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcMain
			// 
			this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tpMonitoring});
			// 
			// tpMonitoring
			// 
			this.tpMonitoring.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.cxMonitoring,
				this.lvTables,
				this.btAddTable,
				this.btDeleteTable});
			this.tpMonitoring.Location = new System.Drawing.Point(4, 22);
			this.tpMonitoring.Name = "tpMonitoring";
			this.tpMonitoring.Size = new System.Drawing.Size(349, 423);
			this.tpMonitoring.TabIndex = 5;
			this.tpMonitoring.Text = "Monitoring";
			// 
			// cxMonitoring
			// 
			this.cxMonitoring.Location = new System.Drawing.Point(10, 10);
			this.cxMonitoring.Name = "cxMonitoring";
			this.cxMonitoring.Size = new System.Drawing.Size(200, 20);
			this.cxMonitoring.TabIndex = 0;
			this.cxMonitoring.Text = "Monitor the tables listed below";
			// 
			// lvTables
			// 
			this.lvTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.chOwner,
				this.chTableName});
			this.lvTables.FullRowSelect = true;
			this.lvTables.HideSelection = false;
			this.lvTables.Location = new System.Drawing.Point(10, 36);
			this.lvTables.MultiSelect = false;
			this.lvTables.Name = "lvTables";
			this.lvTables.Size = new System.Drawing.Size(329, 342);
			this.lvTables.TabIndex = 1;
			this.lvTables.View = System.Windows.Forms.View.Details;
			// 
			// chOwner
			// 
			this.chOwner.Text = "Owner";
			this.chOwner.Width = 110;
			// 
			// chTableName
			// 
			this.chTableName.Text = "Table Name";
			this.chTableName.Width = 195;
			// 
			// btAddTable
			// 
			this.btAddTable.Location = new System.Drawing.Point(183, 388);
			this.btAddTable.Name = "btAddTable";
			this.btAddTable.Size = new System.Drawing.Size(75, 23);
			this.btAddTable.TabIndex = 2;
			this.btAddTable.Text = "Add...";
			this.btAddTable.Click += new System.EventHandler(this.btAddTable_Click);
			// 
			// btDeleteTable
			// 
			this.btDeleteTable.Location = new System.Drawing.Point(264, 388);
			this.btDeleteTable.Name = "btDeleteTable";
			this.btDeleteTable.Size = new System.Drawing.Size(75, 23);
			this.btDeleteTable.TabIndex = 3;
			this.btDeleteTable.Text = "Delete";
			this.btDeleteTable.Click += new System.EventHandler(this.btDeleteTable_Click);
			// 
			// CxMonitoredSqlActionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Name = "CxMonitoredSqlActionDialog";
			this.Text = "CxMonitoredSqlActionDialog";
			this.tcMain.ResumeLayout(false);
			this.tpMonitoring.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
