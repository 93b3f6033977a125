/*
 * Dialog for a DecisionStream connection definition that adds catalog connection, driver type,
 * connection string and binaries folder fields to the base connection dialog. When the definition
 * is read, the catalog combo is filled with the ETL's database connections. Picking one of them
 * fills the driver type and connection string from that connection's JDBC driver. All four added
 * fields are marked mandatory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxDecisionStreamConnectionDialog : DalvoTra.EtlFlowDesigner.CxAbstractConnectionDialog
	{
		protected DevExpress.XtraEditors.ComboBox cbConnectionName;
		protected System.Windows.Forms.Label lbConnectionName;
		protected System.Windows.Forms.Label lbBinDirectory;
		protected System.Windows.Forms.Button btBrowseBinDirectory;
		protected System.Windows.Forms.TextBox edBinDirectory;
		protected System.Windows.Forms.Label lbCatalogType;
		protected System.Windows.Forms.ComboBox cbCatalogType;
		protected System.Windows.Forms.TextBox edConnectionString;
		protected System.Windows.Forms.Label lbConnectionString;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CxDecisionStreamConnectionDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
			this.lbConnectionName = new System.Windows.Forms.Label();
			this.lbBinDirectory = new System.Windows.Forms.Label();
			this.btBrowseBinDirectory = new System.Windows.Forms.Button();
			this.edBinDirectory = new System.Windows.Forms.TextBox();
			this.lbCatalogType = new System.Windows.Forms.Label();
			this.cbCatalogType = new System.Windows.Forms.ComboBox();
			this.edConnectionString = new System.Windows.Forms.TextBox();
			this.lbConnectionString = new System.Windows.Forms.Label();
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
			this.SuspendLayout();
			// 
			// btValidate
			// 
			this.btValidate.Visible = true;
			// 
			// lbName
			// 
			this.lbName.Visible = true;
			// 
			// edName
			// 
			this.edName.Visible = true;
			// 
			// lbDescription
			// 
			this.lbDescription.Visible = true;
			// 
			// rtDescription
			// 
			this.rtDescription.Visible = true;
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.cbCatalogType,
																				 this.cbConnectionName,
																				 this.lbConnectionName,
																				 this.lbBinDirectory,
																				 this.btBrowseBinDirectory,
																				 this.edBinDirectory,
																				 this.lbCatalogType,
																				 this.edConnectionString,
																				 this.lbConnectionString});
			this.tpMain.Size = new System.Drawing.Size(349, 320);
			// 
			// tcMain
			// 
			this.tcMain.Size = new System.Drawing.Size(357, 346);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 346);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(357, 346);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(192, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(272, 9);
			this.btCancel.Visible = true;
			// 
			// cbConnectionName
			// 
			this.cbConnectionName.Location = new System.Drawing.Point(10, 143);
			this.cbConnectionName.Name = "cbConnectionName";
			this.cbConnectionName.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
			this.cbConnectionName.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close));
			this.cbConnectionName.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
			this.cbConnectionName.Properties.CycleOnDblClick = false;
			this.cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
			this.cbConnectionName.Properties.ShowPopupShadow = false;
			this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbConnectionName.Size = new System.Drawing.Size(329, 21);
			this.cbConnectionName.TabIndex = 5;
			this.cbConnectionName.SelectedItemChanged += new System.EventHandler(this.cbConnectionName_SelectedItemChanged);
			// 
			// lbConnectionName
			// 
			this.lbConnectionName.AutoSize = true;
			this.lbConnectionName.Location = new System.Drawing.Point(10, 127);
			this.lbConnectionName.Name = "lbConnectionName";
			this.lbConnectionName.Size = new System.Drawing.Size(155, 13);
			this.lbConnectionName.TabIndex = 4;
			this.lbConnectionName.Text = "Catalog Database Connection";
			// 
			// lbBinDirectory
			// 
			this.lbBinDirectory.AutoSize = true;
			this.lbBinDirectory.Location = new System.Drawing.Point(10, 273);
			this.lbBinDirectory.Name = "lbBinDirectory";
			this.lbBinDirectory.Size = new System.Drawing.Size(187, 13);
			this.lbBinDirectory.TabIndex = 10;
			this.lbBinDirectory.Text = "Folder with DecisionStream Binaries";
			// 
			// btBrowseBinDirectory
			// 
			this.btBrowseBinDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btBrowseBinDirectory.Location = new System.Drawing.Point(264, 288);
			this.btBrowseBinDirectory.Name = "btBrowseBinDirectory";
			this.btBrowseBinDirectory.TabIndex = 12;
			this.btBrowseBinDirectory.Text = "Browse...";
			this.btBrowseBinDirectory.Click += new System.EventHandler(this.btBrowseBinDirectory_Click);
			// 
			// edBinDirectory
			// 
			this.edBinDirectory.Location = new System.Drawing.Point(10, 289);
			this.edBinDirectory.Name = "edBinDirectory";
			this.edBinDirectory.Size = new System.Drawing.Size(248, 20);
			this.edBinDirectory.TabIndex = 11;
			this.edBinDirectory.Text = "";
			// 
			// lbCatalogType
			// 
			this.lbCatalogType.AutoSize = true;
			this.lbCatalogType.Location = new System.Drawing.Point(10, 171);
			this.lbCatalogType.Name = "lbCatalogType";
			this.lbCatalogType.Size = new System.Drawing.Size(105, 13);
			this.lbCatalogType.TabIndex = 6;
			this.lbCatalogType.Text = "Catalog Driver Type";
			// 
			// cbCatalogType
			// 
			this.cbCatalogType.Items.AddRange(new object[] {
															   "ORACLE",
															   "OLEDB",
															   "ODBC"});
			this.cbCatalogType.Location = new System.Drawing.Point(10, 187);
			this.cbCatalogType.Name = "cbCatalogType";
			this.cbCatalogType.Size = new System.Drawing.Size(329, 21);
			this.cbCatalogType.TabIndex = 7;
			// 
			// edConnectionString
			// 
			this.edConnectionString.Location = new System.Drawing.Point(10, 231);
			this.edConnectionString.Multiline = true;
			this.edConnectionString.Name = "edConnectionString";
			this.edConnectionString.Size = new System.Drawing.Size(329, 34);
			this.edConnectionString.TabIndex = 9;
			this.edConnectionString.Text = "1\r\n2";
			// 
			// lbConnectionString
			// 
			this.lbConnectionString.AutoSize = true;
			this.lbConnectionString.Location = new System.Drawing.Point(10, 215);
			this.lbConnectionString.Name = "lbConnectionString";
			this.lbConnectionString.Size = new System.Drawing.Size(136, 13);
			this.lbConnectionString.TabIndex = 8;
			this.lbConnectionString.Text = "Catalog Connection String";
			// 
			// CxDecisionStreamConnectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 385);
			this.Controls.Add(this.pnMain);
			this.Controls.Add(this.pnBottom);
			this.Name = "CxDecisionStreamConnectionDialog";
			this.Text = "Cognos DecisionStream Connection Properties";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void ReadDataFromDefinition(IxDefinition definition)
		{
			// The combo is registered and filled before the base call, so its list holds every
			// database connection when the definition's values are put into the controls.
			CxConnectionComboBoxWrapper.Register(cbConnectionName, NxConnectionType.DbConnection);
			LoadConnections();

			base.ReadDataFromDefinition (definition);
		}

		protected void LoadConnections()
		{
			CxUtils.PopulateDxComboBox(cbConnectionName, 
				CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].ConnectionList);
		}

		protected override bool IsMandatory(string name)
		{
			return name == "ConnectionName"
				|| name == "CatalogType"
				|| name == "ConnectionString"
				|| name == "BinDirectory"
				|| base.IsMandatory (name);
		}
		
		private void btBrowseBinDirectory_Click(object sender, System.EventArgs e)
		{
			CxUtils.BrowseForFolder(edBinDirectory, 
				"Select folder with DecisionStream binaries");
		}

		private void cbConnectionName_SelectedItemChanged(object sender, System.EventArgs e)
		{
			SetCatalogProps();
		}

		protected void SetCatalogProps()
		{
			// With no selection, for example after the combo is cleared, the fields keep their
			// current values.
			if (cbConnectionName.SelectedItem == null)
				return;

			// Each combo item carries its connection definition in Description.
			CxDbConnectionDefinition con	= (CxDbConnectionDefinition) cbConnectionName.SelectedItem.Description;

			// Oracle OCI or thin drivers map to ORACLE and SQL Server to OLEDB, both values in
			// cbCatalogType's list. For any other driver type both fields keep what they had, so
			// an ODBC setup must be chosen by the user.
			if (con.JdbcDriverTypeEn == NxJdbcDriverType.OracleOci || con.JdbcDriverTypeEn == NxJdbcDriverType.OracleThin)
			{
				this["CatalogType"]		= "ORACLE";
				this["ConnectionString"]= con.GetOracleConnectionString();
			}
			else if (con.JdbcDriverTypeEn == NxJdbcDriverType.SqlServer)
			{
				this["CatalogType"]		= "OLEDB";
				this["ConnectionString"]= con.GetSqlServerConnectionString();
			}
		}

		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_4_3_7.htm";
		}
	}
}
