/*
 * Holds the application-wide options (undo depth, the server connection and the splash switch) as
 * one shared instance that is created on first use, along with the dialog that edits them.
 * GlobalOptions creates the instance and restores it on first access. Restore reads system-level
 * connections from an XML file and the options from an ini section, and Save writes both back.
 * Edit opens the dialog on this definition and saves only when the user confirms. Option values
 * are kept as strings and parsed when read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraEditors;
using DevExpress.Utils;


namespace DalvoTra.EtlFlowDesigner
{
	public class CxGlobalOptionsDefinition : CxAbstractDefinition
	{
		protected const string SECTION_NAME = "Global Options";
		protected static CxGlobalOptionsDefinition m_GlobalOptions;
		public static CxGlobalOptionsDefinition GlobalOptions
		{
			get
			{	if (m_GlobalOptions == null)
				{
					// The instance is created on first access and restored at once, so callers
					// always get options already loaded from disk.
					m_GlobalOptions = new CxGlobalOptionsDefinition();					
					m_GlobalOptions.Restore();
				}
				return m_GlobalOptions;
			}
		}

		/// <summary>
		/// Values are kept as text; the typed properties below parse them each time they are read.
		/// </summary>
		protected string m_UndoLevelsStr = "20";
		protected CxServerConnectionDefinition m_Connection = null;
		protected string m_ShowSplashStr = true.ToString();


		public CxGlobalOptionsDefinition()
		{
		}

		public string UndoLevelsStr
		{
			get { return m_UndoLevelsStr; }
			set { m_UndoLevelsStr = value; }
		}

		public int UndoLevels
		{
			// The value is parsed on every read, with 20 passed to CxUtils.ParseInt as the
			// default.
			get { return CxUtils.ParseInt(m_UndoLevelsStr, 20); }
		}

		public string ConnectionName
		{
			get { return (Connection != null) ? Connection.Name : ""; }
			// Setting a name looks the connection up among system-level connections; reading the
			// name returns an empty string when no connection is set.
			set	{ Connection = (CxServerConnectionDefinition)(CxEtl.Etl.ConnectionManager.FindConnectionByName(value, NxConnectionTypeLevel.System)); }
		}

		public CxServerConnectionDefinition Connection
		{
			get { return m_Connection; }
			set { m_Connection = value; }
		}

		public string ShowSplashStr
		{
			get { return m_ShowSplashStr; }
			set { m_ShowSplashStr = value; }
		}


		public bool ShowSplash
		{
			// Boolean.Parse accepts only "True" or "False" (any case) and throws FormatException
			// for any other text.
			get { return Boolean.Parse(m_ShowSplashStr); }
		}		

		public static void Init()
		{
			GlobalOptions.Restore();
		}

		public bool Edit()
		{
			using( CxGlobalOptionsDialog dlg = new CxGlobalOptionsDialog () )
			{
				dlg.Definition = this;
				// The using block disposes the dialog after it closes, whether or not the user
				// confirmed.
				bool modalResult = dlg.Edit();

				// auto save clicking on ok over the current definition
				if (modalResult)
					this.Save();

				return modalResult;
			}
		}


		public void Restore()
		{
			// read connection information
			string xmlFileName = CxUtils.GetFamilyXmlFileName();
			// Connections are read only when the XML file exists; the ini options are read either
			// way.
			if (System.IO.File.Exists(xmlFileName))
			{
				XmlDocument xmlDocument = CxXmlUtils.LoadDocument(CxUtils.GetFamilyXmlFileName());
				CxEtl.Etl.ConnectionManager.Read(xmlDocument.DocumentElement, NxConnectionTypeLevel.System);
			}
			// read options
			m_GlobalOptions.ReadIni(SECTION_NAME);
		}

		public void Save()
		{
			this.WriteIni(SECTION_NAME);

			// A fresh document is built on every save, so the file holds exactly the system-level
			// connections known at that moment.
			XmlDocument xmlDocument = CxXmlUtils.CreateDocument("xml");
			CxEtl.Etl.ConnectionManager.Write(xmlDocument.DocumentElement, NxConnectionTypeLevel.System);
			CxXmlUtils.SaveDocument(xmlDocument, CxUtils.GetFamilyXmlFileName(), System.Guid.NewGuid().ToString());
		}

		public void Save(string iniFileName)
		{
			// This overload writes only the option values to the given ini file and leaves the
			// connection XML unchanged.
			this.WriteIni(iniFileName, SECTION_NAME);
		}

	}

	public class CxGlobalOptionsDialog : CxAbstractPropsDialog
	{
		protected System.Windows.Forms.Label lbUndoLevelsStr;
		protected System.Windows.Forms.NumericUpDown edUndoLevelsStr;
		protected DevExpress.XtraEditors.ComboBox cbConnectionName;
		protected System.Windows.Forms.Label lbConnectionName;
		protected System.Windows.Forms.CheckBox cbShowSplashStr;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CxGlobalOptionsDialog()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbUndoLevelsStr = new System.Windows.Forms.Label();
			this.edUndoLevelsStr = new System.Windows.Forms.NumericUpDown();
			this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
			this.lbConnectionName = new System.Windows.Forms.Label();
			this.cbShowSplashStr = new System.Windows.Forms.CheckBox();
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edUndoLevelsStr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
			this.SuspendLayout();
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
															this.cbShowSplashStr,
															this.cbConnectionName,
															this.lbConnectionName,
															this.lbUndoLevelsStr,
															this.edUndoLevelsStr});
			this.tpMain.Size = new System.Drawing.Size(220, 119);
			// 
			// tcMain
			// 
			this.tcMain.ItemSize = new System.Drawing.Size(42, 18);
			this.tcMain.Size = new System.Drawing.Size(228, 145);
			this.tcMain.Visible = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 145);
			this.pnBottom.Size = new System.Drawing.Size(228, 39);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Size = new System.Drawing.Size(228, 145);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(-413, 9);
			this.btOk.Size = new System.Drawing.Size(77, 23);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(-334, 9);
			this.btCancel.Size = new System.Drawing.Size(77, 23);
			this.btCancel.Visible = true;
			// 
			// lbUndoLevelsStr
			// 
			this.lbUndoLevelsStr.AutoSize = true;
			this.lbUndoLevelsStr.Location = new System.Drawing.Point(10, 52);
			this.lbUndoLevelsStr.Name = "lbUndoLevelsStr";
			this.lbUndoLevelsStr.Size = new System.Drawing.Size(67, 13);
			this.lbUndoLevelsStr.TabIndex = 2;
			this.lbUndoLevelsStr.Text = "Undo Levels";
			// 
			// edUndoLevelsStr
			// 
			this.edUndoLevelsStr.Location = new System.Drawing.Point(10, 68);
			this.edUndoLevelsStr.Minimum = new Decimal(new Int32[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.edUndoLevelsStr.Name = "edUndoLevelsStr";
			this.edUndoLevelsStr.Size = new System.Drawing.Size(200, 20);
			this.edUndoLevelsStr.TabIndex = 3;
			this.edUndoLevelsStr.Value = new Decimal(new Int32[] {
																	 1,
																	 0,
																	 0,
																	 0});
			// 
			// cbConnectionName
			// 
			this.cbConnectionName.Location = new System.Drawing.Point(10, 26);
			this.cbConnectionName.Name = "cbConnectionName";
			this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.cbConnectionName.Properties.CycleOnDblClick = false;
			this.cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
			this.cbConnectionName.Properties.ShowPopupShadow = false;
			this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbConnectionName.Size = new System.Drawing.Size(200, 21);
			this.cbConnectionName.TabIndex = 1;
			// 
			// lbConnectionName
			// 
			this.lbConnectionName.AutoSize = true;
			this.lbConnectionName.Location = new System.Drawing.Point(10, 10);
			this.lbConnectionName.Name = "lbConnectionName";
			this.lbConnectionName.Size = new System.Drawing.Size(178, 13);
			this.lbConnectionName.TabIndex = 0;
			this.lbConnectionName.Text = "Orbis ETLRunner Server Connection";
			// 
			// cbShowSplashStr
			// 
			this.cbShowSplashStr.Location = new System.Drawing.Point(10, 97);
			this.cbShowSplashStr.Name = "cbShowSplashStr";
			this.cbShowSplashStr.Size = new System.Drawing.Size(157, 17);
			this.cbShowSplashStr.TabIndex = 4;
			this.cbShowSplashStr.Text = "Show splash at startup";
			// 
			// CxGlobalOptionsDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(228, 184);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
													 this.pnMain,
													 this.pnBottom});
			this.Name = "CxGlobalOptionsDialog";
			this.Text = "Configure";
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edUndoLevelsStr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void ValidateControls()
		{
			base.ValidateControls ();

			// The value must lie within the spinner's range: a minimum of 1 and NumericUpDown's
			// default maximum of 100, because no Maximum is set.
			CxUtils.ValidateInteger(this["UndoLevelsStr"], edUndoLevelsStr, 
				System.Convert.ToInt32(edUndoLevelsStr.Minimum), 
				System.Convert.ToInt32(edUndoLevelsStr.Maximum));
		}

		#region CxAbstractPropsDialog methods
		protected override string GetFormTopic()
		{
			// Returns the help topic shown for this dialog.
			return "Using GS ETLFlowDesigner_5_7.htm";
		}

		protected override void ReadDataFromDefinition(IxDefinition definition)
		{
			// The combo is registered and filled before the base copies the definition's values
			// in, so the list of connections is already present.
			CxConnectionComboBoxWrapper.Register(cbConnectionName, NxConnectionType.ServerConnection);
			LoadConnections();
			base.ReadDataFromDefinition (definition);
		}
		#endregion

		#region private methods
		protected void LoadConnections()
		{
			// The combo lists every connection held under the server-connection type.
			CxUtils.PopulateDxComboBox(cbConnectionName, CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].ConnectionList);
		}

		#endregion
	}
}
