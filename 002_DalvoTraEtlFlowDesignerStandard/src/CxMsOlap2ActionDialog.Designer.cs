namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxMsOlap2ActionDialog {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.pnObjects = new System.Windows.Forms.Panel();
			this.cxProcessEntireDatabase = new System.Windows.Forms.CheckBox();
			this.lbDimensions = new System.Windows.Forms.Label();
			this.edDimensions = new System.Windows.Forms.TextBox();
			this.btBrowseForDimensions = new System.Windows.Forms.Button();
			this.lbCubes = new System.Windows.Forms.Label();
			this.edCubes = new System.Windows.Forms.TextBox();
			this.btBrowseForCubes = new System.Windows.Forms.Button();
			this.lbMiningModels = new System.Windows.Forms.Label();
			this.edMiningModels = new System.Windows.Forms.TextBox();
			this.btrowseForMiningModels = new System.Windows.Forms.Button();
			this.btValidate = new System.Windows.Forms.Button();
			this.tpMain.SuspendLayout();
			this.pnObjects.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pnObjects,
				this.btValidate});
			// 
			// pnObjects
			// 
			this.pnObjects.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.cxProcessEntireDatabase,
				this.lbDimensions,
				this.edDimensions,
				this.btBrowseForDimensions,
				this.lbCubes,
				this.edCubes,
				this.btBrowseForCubes,
				this.lbMiningModels,
				this.edMiningModels,
				this.btrowseForMiningModels});
			this.pnObjects.Location = new System.Drawing.Point(10, 174);
			this.pnObjects.Name = "pnObjects";
			this.pnObjects.Size = new System.Drawing.Size(329, 150);
			this.pnObjects.TabIndex = 6;
			// 
			// cxProcessEntireDatabase
			// 
			this.cxProcessEntireDatabase.Location = new System.Drawing.Point(0, 0);
			this.cxProcessEntireDatabase.Name = "cxProcessEntireDatabase";
			this.cxProcessEntireDatabase.Size = new System.Drawing.Size(200, 20);
			this.cxProcessEntireDatabase.TabIndex = 0;
			this.cxProcessEntireDatabase.Text = "Process entire database";
			this.cxProcessEntireDatabase.CheckedChanged += new System.EventHandler(this.cxProcessEntireDatabase_CheckedChanged);
			// 
			// lbDimensions
			// 
			this.lbDimensions.AutoSize = true;
			this.lbDimensions.Location = new System.Drawing.Point(0, 26);
			this.lbDimensions.Name = "lbDimensions";
			this.lbDimensions.Size = new System.Drawing.Size(75, 13);
			this.lbDimensions.TabIndex = 1;
			this.lbDimensions.Text = "Dimensions";
			// 
			// edDimensions
			// 
			this.edDimensions.Location = new System.Drawing.Point(0, 42);
			this.edDimensions.Name = "edDimensions";
			this.edDimensions.Size = new System.Drawing.Size(272, 20);
			this.edDimensions.TabIndex = 2;
			this.edDimensions.Text = "";
			// 
			// btBrowseForDimensions
			// 
			this.btBrowseForDimensions.Location = new System.Drawing.Point(278, 41);
			this.btBrowseForDimensions.Name = "btBrowseForDimensions";
			this.btBrowseForDimensions.Size = new System.Drawing.Size(51, 23);
			this.btBrowseForDimensions.TabIndex = 3;
			this.btBrowseForDimensions.Text = "Select...";
			this.btBrowseForDimensions.Click += new System.EventHandler(this.btBrowseForDimensions_Click);
			// 
			// lbCubes
			// 
			this.lbCubes.AutoSize = true;
			this.lbCubes.Location = new System.Drawing.Point(0, 68);
			this.lbCubes.Name = "lbCubes";
			this.lbCubes.Size = new System.Drawing.Size(75, 13);
			this.lbCubes.TabIndex = 4;
			this.lbCubes.Text = "Cubes";
			// 
			// edCubes
			// 
			this.edCubes.Location = new System.Drawing.Point(0, 84);
			this.edCubes.Name = "edCubes";
			this.edCubes.Size = new System.Drawing.Size(272, 20);
			this.edCubes.TabIndex = 5;
			this.edCubes.Text = "";
			// 
			// btBrowseForCubes
			// 
			this.btBrowseForCubes.Location = new System.Drawing.Point(278, 83);
			this.btBrowseForCubes.Name = "btBrowseForCubes";
			this.btBrowseForCubes.Size = new System.Drawing.Size(51, 23);
			this.btBrowseForCubes.TabIndex = 6;
			this.btBrowseForCubes.Text = "Select...";
			this.btBrowseForCubes.Click += new System.EventHandler(this.btBrowseForCubes_Click);
			// 
			// lbMiningModels
			// 
			this.lbMiningModels.AutoSize = true;
			this.lbMiningModels.Location = new System.Drawing.Point(0, 110);
			this.lbMiningModels.Name = "lbMiningModels";
			this.lbMiningModels.Size = new System.Drawing.Size(75, 13);
			this.lbMiningModels.TabIndex = 7;
			this.lbMiningModels.Text = "Mining Models";
			// 
			// edMiningModels
			// 
			this.edMiningModels.Location = new System.Drawing.Point(0, 126);
			this.edMiningModels.Name = "edMiningModels";
			this.edMiningModels.Size = new System.Drawing.Size(272, 20);
			this.edMiningModels.TabIndex = 8;
			this.edMiningModels.Text = "";
			// 
			// btrowseForMiningModels
			// 
			this.btrowseForMiningModels.Location = new System.Drawing.Point(278, 125);
			this.btrowseForMiningModels.Name = "btrowseForMiningModels";
			this.btrowseForMiningModels.Size = new System.Drawing.Size(51, 23);
			this.btrowseForMiningModels.TabIndex = 9;
			this.btrowseForMiningModels.Text = "Select...";
			this.btrowseForMiningModels.Click += new System.EventHandler(this.btBrowseForMiningModels_Click);
			// 
			// btValidate
			// 
			this.btValidate.Location = new System.Drawing.Point(264, 330);
			this.btValidate.Name = "btValidate";
			this.btValidate.Size = new System.Drawing.Size(75, 23);
			this.btValidate.TabIndex = 7;
			this.btValidate.Text = "Validate";
			this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
			// 
			// CxMsOlap2ActionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 428);
			this.Name = "CxMsOlap2ActionDialog";
			this.Text = "CxMsOlap2ActionDialog";
			this.tpMain.ResumeLayout(false);
			this.pnObjects.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
