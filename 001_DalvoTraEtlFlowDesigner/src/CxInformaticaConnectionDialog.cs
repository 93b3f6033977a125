/*
 * A Windows Forms dialog, built on the shared connection dialog, that edits an Informatica
 * connection definition. InitializeComponent adds fields for the repository connection, user,
 * password and confirmation, server, port, PmCmd path and log folder to the inherited tab page.
 * The property indexer this["Name"] connects these fields to the definition's properties. Before
 * the base class reads the definition, the repository combo box is filled with the existing
 * database connections. ValidateControls and IsMandatory then enforce input rules before saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Persistent;


namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Dialog for editing Informatica connection information
	/// </summary>
	public class CxInformaticaConnectionDialog : CxAbstractConnectionDialog
	{
		private Button btBrowseSessionLogDir;
		private Button btBrowsePmCmd;
		protected Label lbConnectionName;
		private Label lbSession_Log_Dir;
		protected TextBox edCommand;
		private Label lbCommand;
		protected Label lbPort;
		protected TextBox edConfirmPassword;
		protected Label lbConfirmPassword;
		protected TextBox edPassword;
		protected Label lbPassword;
		protected Label lbUser_Name;
		protected Label lbServer_Name;
		protected TextBox edPort;
		protected TextBox edServer_Name;
		protected TextBox edSession_Log_Dir;
		protected TextBox edUser_Name;
		protected DevExpress.XtraEditors.ComboBox cbConnectionName;
		private System.ComponentModel.IContainer components = null;


		public CxInformaticaConnectionDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Suspends layout on the inherited containers as well as the form, so that all the added
		/// controls are placed before layout is resumed.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbConnectionName = new Label();
			this.btBrowseSessionLogDir = new Button();
			this.edSession_Log_Dir = new TextBox();
			this.lbSession_Log_Dir = new Label();
			this.btBrowsePmCmd = new Button();
			this.edCommand = new TextBox();
			this.lbCommand = new Label();
			this.edPort = new TextBox();
			this.lbPort = new Label();
			this.edConfirmPassword = new TextBox();
			this.lbConfirmPassword = new Label();
			this.edPassword = new TextBox();
			this.lbPassword = new Label();
			this.edUser_Name = new TextBox();
			this.lbUser_Name = new Label();
			this.edServer_Name = new TextBox();
			this.lbServer_Name = new Label();
			this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
			this.tpMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.cbConnectionName)).BeginInit();
			this.SuspendLayout();

			//==================
			// this
			//==================
			this.Name = "CxInformaticaConnectionDialog";
			this.Text = "Informatica Connection Properties";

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
			this.tpMain.Controls.AddRange(new Control[] {
									  this.cbConnectionName,
									  this.lbConnectionName,
									  this.lbSession_Log_Dir,
									  this.lbPort,
									  this.lbConfirmPassword,
									  this.lbPassword,
									  this.lbUser_Name,
									  this.lbServer_Name,
									  this.btBrowseSessionLogDir,
									  this.edSession_Log_Dir,
									  this.btBrowsePmCmd,
									  this.edCommand,
									  this.lbCommand,
									  this.edPort,
									  this.edConfirmPassword,
									  this.edPassword,
									  this.edUser_Name,
									  this.edServer_Name});
			this.tpMain.Size = new System.Drawing.Size(349, 375);

			//
			// tcMain
			//
			this.tcMain.Size = new System.Drawing.Size(357, 401);
			this.tcMain.Visible = true;

			//
			// pnBottom
			//
			this.pnBottom.Location = new System.Drawing.Point(0, 401);
			this.pnBottom.Visible = true;

			//
			// pnMain
			//
			this.pnMain.Size = new System.Drawing.Size(357, 401);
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
			// lbConnectionName
			//
			this.lbConnectionName.AutoSize = true;
			this.lbConnectionName.Location = new System.Drawing.Point(10, 127);
			this.lbConnectionName.Name = "lbConnectionName";
			this.lbConnectionName.Size = new System.Drawing.Size(170, 13);
			this.lbConnectionName.TabIndex = 4;
			this.lbConnectionName.Text = "Repository Database Connection";

			// 
			// btBrowseSessionLogDir
			// 
			this.btBrowseSessionLogDir.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btBrowseSessionLogDir.Location = new System.Drawing.Point(264, 342);
			this.btBrowseSessionLogDir.Name = "btBrowseSessionLogDir";
			this.btBrowseSessionLogDir.TabIndex = 21;
			this.btBrowseSessionLogDir.Text = "Browse...";
			this.btBrowseSessionLogDir.Click += new System.EventHandler(this.btBrowseSessionLogDir_Click);

			// 
			// edSession_Log_Dir
			// 
			this.edSession_Log_Dir.Location = new System.Drawing.Point(10, 343);
			this.edSession_Log_Dir.Name = "edSession_Log_Dir";
			this.edSession_Log_Dir.Size = new System.Drawing.Size(248, 20);
			this.edSession_Log_Dir.TabIndex = 20;
			this.edSession_Log_Dir.Text = "";

			// 
			// lbSession_Log_Dir
			// 
			this.lbSession_Log_Dir.AutoSize = true;
			this.lbSession_Log_Dir.Location = new System.Drawing.Point(10, 327);
			this.lbSession_Log_Dir.Name = "lbSession_Log_Dir";
			this.lbSession_Log_Dir.Size = new System.Drawing.Size(193, 13);
			this.lbSession_Log_Dir.TabIndex = 19;
			this.lbSession_Log_Dir.Text = "Folder with Informatica Session Logs ";

			// 
			// btBrowsePmCmd
			// 
			this.btBrowsePmCmd.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btBrowsePmCmd.Location = new System.Drawing.Point(264, 302);
			this.btBrowsePmCmd.Name = "btBrowsePmCmd";
			this.btBrowsePmCmd.TabIndex = 18;
			this.btBrowsePmCmd.Text = "Browse...";
			this.btBrowsePmCmd.Click += new System.EventHandler(this.btBrowsePmCmd_Click);

			// 
			// edCommand
			// 
			this.edCommand.Location = new System.Drawing.Point(10, 303);
			this.edCommand.Name = "edCommand";
			this.edCommand.Size = new System.Drawing.Size(248, 20);
			this.edCommand.TabIndex = 17;
			this.edCommand.Text = "";

			// 
			// lbCommand
			// 
			this.lbCommand.Location = new System.Drawing.Point(10, 287);
			this.lbCommand.Name = "lbCommand";
			this.lbCommand.Size = new System.Drawing.Size(131, 15);
			this.lbCommand.TabIndex = 16;
			this.lbCommand.Text = "Path to PmCmd.EXE";

			// 
			// edPort
			// 
			this.edPort.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.edPort.Location = new System.Drawing.Point(264, 263);
			this.edPort.Name = "edPort";
			this.edPort.Size = new System.Drawing.Size(75, 20);
			this.edPort.TabIndex = 15;
			this.edPort.Text = "";

			// 
			// lbPort
			// 
			this.lbPort.AutoSize = true;
			this.lbPort.Location = new System.Drawing.Point(264, 247);
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size(25, 13);
			this.lbPort.TabIndex = 14;
			this.lbPort.Text = "Port";

			// 
			// edConfirmPassword
			// 
			this.edConfirmPassword.Location = new System.Drawing.Point(179, 223);
			this.edConfirmPassword.Name = "edConfirmPassword";
			this.edConfirmPassword.PasswordChar = '*';
			this.edConfirmPassword.Size = new System.Drawing.Size(160, 20);
			this.edConfirmPassword.TabIndex = 11;
			this.edConfirmPassword.Text = "";

			// 
			// lbConfirmPassword
			// 
			this.lbConfirmPassword.AutoSize = true;
			this.lbConfirmPassword.Location = new System.Drawing.Point(179, 207);
			this.lbConfirmPassword.Name = "lbConfirmPassword";
			this.lbConfirmPassword.Size = new System.Drawing.Size(154, 13);
			this.lbConfirmPassword.TabIndex = 10;
			this.lbConfirmPassword.Text = "Confirm Repository Password";

			// 
			// edPassword
			// 
			this.edPassword.Location = new System.Drawing.Point(10, 223);
			this.edPassword.Name = "edPassword";
			this.edPassword.PasswordChar = '*';
			this.edPassword.Size = new System.Drawing.Size(160, 20);
			this.edPassword.TabIndex = 9;
			this.edPassword.Text = "";

			// 
			// lbPassword
			// 
			this.lbPassword.AutoSize = true;
			this.lbPassword.Location = new System.Drawing.Point(10, 207);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(111, 13);
			this.lbPassword.TabIndex = 8;
			this.lbPassword.Text = "Repository Password";

			// 
			// edUser_Name
			// 
			this.edUser_Name.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.edUser_Name.Location = new System.Drawing.Point(10, 183);
			this.edUser_Name.Name = "edUser_Name";
			this.edUser_Name.Size = new System.Drawing.Size(329, 20);
			this.edUser_Name.TabIndex = 7;
			this.edUser_Name.Text = "";

			// 
			// lbUser_Name
			// 
			this.lbUser_Name.AutoSize = true;
			this.lbUser_Name.Location = new System.Drawing.Point(10, 167);
			this.lbUser_Name.Name = "lbUser_Name";
			this.lbUser_Name.Size = new System.Drawing.Size(119, 13);
			this.lbUser_Name.TabIndex = 6;
			this.lbUser_Name.Text = "Repository User Name";

			// 
			// edServer_Name
			// 
			this.edServer_Name.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.edServer_Name.Location = new System.Drawing.Point(10, 263);
			this.edServer_Name.Name = "edServer_Name";
			this.edServer_Name.Size = new System.Drawing.Size(248, 20);
			this.edServer_Name.TabIndex = 13;
			this.edServer_Name.Text = "";

			// 
			// lbServer_Name
			// 
			this.lbServer_Name.AutoSize = true;
			this.lbServer_Name.Location = new System.Drawing.Point(10, 247);
			this.lbServer_Name.Name = "lbServer_Name";
			this.lbServer_Name.Size = new System.Drawing.Size(38, 13);
			this.lbServer_Name.TabIndex = 12;
			this.lbServer_Name.Text = "Server";

			// 
			// cbConnectionName
			// 
			this.cbConnectionName.Location = new System.Drawing.Point(10, 143);
			this.cbConnectionName.Name = "cbConnectionName";
			this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
																													 new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
																													 new EditorButton()});
			this.cbConnectionName.Properties.CycleOnDblClick = false;
			this.cbConnectionName.Properties.ShowDropDown = ShowDropDown.SingleClick;
			this.cbConnectionName.Properties.ShowPopupShadow = false;
			this.cbConnectionName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cbConnectionName.Size = new System.Drawing.Size(329, 21);
			this.cbConnectionName.TabIndex = 5;
			
			
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 440);
			this.Controls.AddRange(new Control[] {this.pnMain,
									  this.pnBottom});
			this.tpMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.cbConnectionName)).EndInit();
			this.ResumeLayout(false);

		}
		

		/// <summary>
		/// Shows the file selection dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btBrowsePmCmd_Click(object sender, System.EventArgs e)
		{
			CxUtils.BrowseForOpenFileName(edCommand, @"PmCmd.exe|PmCmd.exe;|Executable Files (*.exe;*.com)|*.exe;*.com|All Files (*.*)|*.*", "", "Browse for PmCmd.exe", null);
			// Fills in the log folder only when the user has not already set one. For example,
			// "C:\Pm\Bin\pmcmd.exe" gives the folder "C:\Pm\Bin". That ends in "\bin" when
			// compared without case, so its last four characters are removed and "C:\Pm\SessLogs"
			// is proposed.
			if (CxUtils.IsEmpty(this["Session_Log_Dir"]))
			{
				string dir = CxUtils.Nvl(CxUtils.GetFileDirectory(this["Command"]));
				if (dir.ToLower().EndsWith("\\bin"))
				{
					dir = dir.Substring(0, dir.Length - 4) + "\\SessLogs";
					this["Session_Log_Dir"] = dir;
				}
			}
		}

		/// <summary>
		/// Shows the folder selection dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btBrowseSessionLogDir_Click(object sender, System.EventArgs e)
		{
			CxUtils.BrowseForFolder(edSession_Log_Dir, "Select Informatica session log folder");
		}

		protected override void ReadDataFromDefinition(IxDefinition definition)
		{
			// This runs before the base call so the combo box is registered and filled by the time
			// the definition's values are read into the controls.
			CxConnectionComboBoxWrapper.Register(cbConnectionName, NxConnectionType.DbConnection);
			LoadConnections();
			base.ReadDataFromDefinition (definition);
		}

		protected void LoadConnections()
		{
			CxUtils.PopulateDxComboBox(cbConnectionName, CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].ConnectionList);
		}

		protected override void ValidateControls()
		{
			base.ValidateControls ();
			// The port must be an integer from 0 to 65535. A password mismatch is then reported
			// against the confirmation field.
			CxUtils.ValidateInteger(this ["Port"], edPort, 0, 65535);
			if (this["Password"] != this["ConfirmPassword"])
				throw new ExPasswordMismatchException(edConfirmPassword);
		}

		protected override bool IsMandatory(string name)
		{
			// Session_Log_Dir and Port are not mandatory here. This matches Validate, which skips
			// an empty log folder.
			if (name == "ConnectionName" || name == "User_Name" || name == "Password" || name == "Server_Name" || name == "Command")
				return true;
			return base.IsMandatory (name);
		}
		
		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_4_3_6.htm";
		}
	}
}
