/*
 * Edits a database connection, where a combo box of JDBC driver types decides which of four field
 * panels is shown. LoadDbTypes fills the combo with entries that each pair a caption, a panel, a
 * driver type and default property values. On load, SetDefaultDriverType selects the entry
 * matching the hidden driver-type text box, falling back to an ini setting. SetCurrentPanel then
 * shows that panel, fills blank defaults and sizes the form to fit. IsMandatory and
 * ValidateControls branch on the hidden text box, not on the combo, so that text decides which
 * fields are required and checked.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
  using System.Collections;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using Northwoods.Go;

  /// <summary>
  /// Summary description for DbConnectionDialog.
  /// </summary>
  public class CxDbConnectionDialog : CxAbstractConnectionDialog {
    /// <summary>
    /// Form height before the selected panel is added; SetCurrentPanel adds the panel's height, so
    /// the SQL Server panel (165) gives 268 + 165 = 433.
    /// </summary>
    private const int HEIGHT_EMPTY_FORM = 268;
    /// <summary>
    /// Matches the 365-pixel width of every driver panel; the constructor applies it after
    /// InitializeComponent has set a 359 client width.
    /// </summary>
    private const int WIDTH_FORM = 365;


    private Label lbDbType;
    protected Panel pnOraThick;
    protected Panel pnOther;

    private Label lbJdbcDriverName;
    private TextBox edJdbcDriverName;

    private Label lbJdbcUrl;
    private TextBox edJdbcUrl;

    protected Panel pnSqlServer;

    protected System.Windows.Forms.TextBox edOraThickUser;
    private System.Windows.Forms.Label lbOraThickUser;
    private System.Windows.Forms.Label lbOraThickPassword;
    protected System.Windows.Forms.TextBox edOraThickPassword;
    private System.Windows.Forms.Label lbOraThickTns;
    protected System.Windows.Forms.TextBox edOraThickTns;
    protected System.Windows.Forms.Panel pnOraThin;
    protected System.Windows.Forms.TextBox edOraThinHost;
    private System.Windows.Forms.Label lbOraThinHost;
    protected System.Windows.Forms.TextBox edOraThinPassword;
    private System.Windows.Forms.Label lbOraThinPassword;
    protected System.Windows.Forms.TextBox edOraThinUser;
    private System.Windows.Forms.Label lbOraThinUser;
    private System.Windows.Forms.Label lbMsSqlHost;
    protected System.Windows.Forms.TextBox edMsSqlHost;
    private System.Windows.Forms.Label lbMsSqlPort;
    protected System.Windows.Forms.TextBox edMsSqlPort;
    private System.Windows.Forms.Label lbMsSqlUser;
    protected System.Windows.Forms.TextBox edMsSqlUser;
    private System.Windows.Forms.Label lbMsSqlPassword;
    protected System.Windows.Forms.TextBox edMsSqlPassword;
    private System.Windows.Forms.Label lbMsSqlDatabase;
    private System.Windows.Forms.TextBox edMsSqlDatabase;
    protected System.Windows.Forms.TextBox edPassword;
    private System.Windows.Forms.Label lbPassword;
    protected System.Windows.Forms.TextBox edUserName;
    private System.Windows.Forms.Label lbUserName;
    protected System.Windows.Forms.TextBox edOraThinPort;
    protected System.Windows.Forms.TextBox edOraThinSid;
    protected System.Windows.Forms.ComboBox cbJdbcDriverType1;

    /// <summary>
    /// Hidden holder of the current driver-type string; SetCurrentPanel compares it with the
    /// selected entry to detect a real change of driver.
    /// </summary>
    private TextBox edJdbcDriverType;
    private Label lbOraThinSid;
    private Label lbOraThinConfirmPassword;
    protected System.Windows.Forms.TextBox edOraThinConfirmPassword;
    protected System.Windows.Forms.TextBox edOraThickConfirmPassword;
    private System.Windows.Forms.Label lbOraThickConfirmPassword;
    private System.Windows.Forms.Label lbMsSqlConfirmPassword;
    protected System.Windows.Forms.TextBox edMsSqlConfirmPassword;
    private Label lbConfirmPassword;
    protected TextBox edConfirmPassword;
    protected RichTextBox rtPreSql;
    protected Label lbPreSql;
    private System.Windows.Forms.TabPage tpOptions;
    private System.Windows.Forms.Label lbOraThinPort;

    /// <summary>
    ///    Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public CxDbConnectionDialog()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      Width = WIDTH_FORM;

      // Only fills the combo; nothing is selected until the Load handler runs.
      LoadDbTypes();
    }

    /// <summary>
    ///    Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if ( disposing && components != null )
        components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    ///    Required method for Designer support - do not modify
    ///    the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbJdbcDriverType1 = new System.Windows.Forms.ComboBox();
      this.lbDbType = new System.Windows.Forms.Label();
      this.pnOraThick = new System.Windows.Forms.Panel();
      this.lbOraThickConfirmPassword = new System.Windows.Forms.Label();
      this.edOraThickConfirmPassword = new System.Windows.Forms.TextBox();
      this.edOraThickTns = new System.Windows.Forms.TextBox();
      this.lbOraThickTns = new System.Windows.Forms.Label();
      this.edOraThickPassword = new System.Windows.Forms.TextBox();
      this.lbOraThickPassword = new System.Windows.Forms.Label();
      this.edOraThickUser = new System.Windows.Forms.TextBox();
      this.lbOraThickUser = new System.Windows.Forms.Label();
      this.pnOther = new System.Windows.Forms.Panel();
      this.lbConfirmPassword = new System.Windows.Forms.Label();
      this.edConfirmPassword = new System.Windows.Forms.TextBox();
      this.edPassword = new System.Windows.Forms.TextBox();
      this.lbPassword = new System.Windows.Forms.Label();
      this.edUserName = new System.Windows.Forms.TextBox();
      this.lbUserName = new System.Windows.Forms.Label();
      this.edJdbcUrl = new System.Windows.Forms.TextBox();
      this.lbJdbcUrl = new System.Windows.Forms.Label();
      this.lbJdbcDriverName = new System.Windows.Forms.Label();
      this.edJdbcDriverName = new System.Windows.Forms.TextBox();
      this.pnSqlServer = new System.Windows.Forms.Panel();
      this.lbMsSqlConfirmPassword = new System.Windows.Forms.Label();
      this.edMsSqlConfirmPassword = new System.Windows.Forms.TextBox();
      this.edMsSqlDatabase = new System.Windows.Forms.TextBox();
      this.lbMsSqlDatabase = new System.Windows.Forms.Label();
      this.edMsSqlPassword = new System.Windows.Forms.TextBox();
      this.lbMsSqlPassword = new System.Windows.Forms.Label();
      this.edMsSqlUser = new System.Windows.Forms.TextBox();
      this.lbMsSqlUser = new System.Windows.Forms.Label();
      this.edMsSqlPort = new System.Windows.Forms.TextBox();
      this.lbMsSqlPort = new System.Windows.Forms.Label();
      this.edMsSqlHost = new System.Windows.Forms.TextBox();
      this.lbMsSqlHost = new System.Windows.Forms.Label();
      this.pnOraThin = new System.Windows.Forms.Panel();
      this.lbOraThinConfirmPassword = new System.Windows.Forms.Label();
      this.edOraThinConfirmPassword = new System.Windows.Forms.TextBox();
      this.edOraThinSid = new System.Windows.Forms.TextBox();
      this.lbOraThinSid = new System.Windows.Forms.Label();
      this.edOraThinPort = new System.Windows.Forms.TextBox();
      this.lbOraThinPort = new System.Windows.Forms.Label();
      this.edOraThinHost = new System.Windows.Forms.TextBox();
      this.lbOraThinHost = new System.Windows.Forms.Label();
      this.edOraThinPassword = new System.Windows.Forms.TextBox();
      this.lbOraThinPassword = new System.Windows.Forms.Label();
      this.edOraThinUser = new System.Windows.Forms.TextBox();
      this.lbOraThinUser = new System.Windows.Forms.Label();
      this.edJdbcDriverType = new System.Windows.Forms.TextBox();
      this.tpOptions = new System.Windows.Forms.TabPage();
      this.rtPreSql = new System.Windows.Forms.RichTextBox();
      this.lbPreSql = new System.Windows.Forms.Label();
      this.tpMain.SuspendLayout();
      this.tcMain.SuspendLayout();
      this.pnBottom.SuspendLayout();
      this.pnMain.SuspendLayout();
      this.pnOraThick.SuspendLayout();
      this.pnOther.SuspendLayout();
      this.pnSqlServer.SuspendLayout();
      this.pnOraThin.SuspendLayout();
      this.tpOptions.SuspendLayout();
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
      this.rtDescription.Size = new System.Drawing.Size(335, 54);
      this.rtDescription.Visible = true;
      // 
      // tpMain
      // 
      this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                         this.edJdbcDriverType,
                                                                         this.pnSqlServer,
                                                                         this.pnOther,
                                                                         this.pnOraThick,
                                                                         this.lbDbType,
                                                                         this.cbJdbcDriverType1,
                                                                         this.pnOraThin});
      this.tpMain.Size = new System.Drawing.Size(351, 460);
      // 
      // tcMain
      // 
      this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                         this.tpOptions});
      this.tcMain.Size = new System.Drawing.Size(359, 486);
      this.tcMain.Visible = true;
      // 
      // pnBottom
      // 
      this.pnBottom.Location = new System.Drawing.Point(0, 486);
      this.pnBottom.Size = new System.Drawing.Size(359, 39);
      this.pnBottom.Visible = true;
      // 
      // pnMain
      // 
      this.pnMain.Size = new System.Drawing.Size(359, 486);
      this.pnMain.Visible = true;
      // 
      // btOk
      // 
      this.btOk.Location = new System.Drawing.Point(204, 8);
      this.btOk.Visible = true;
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(283, 8);
      this.btCancel.Visible = true;
      // 
      // cbJdbcDriverType1
      // 
      this.cbJdbcDriverType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbJdbcDriverType1.Location = new System.Drawing.Point(10, 143);
      this.cbJdbcDriverType1.Name = "cbJdbcDriverType1";
      this.cbJdbcDriverType1.Size = new System.Drawing.Size(329, 21);
      this.cbJdbcDriverType1.TabIndex = 3;
      this.cbJdbcDriverType1.SelectedIndexChanged += new System.EventHandler(this.cbDatabaseType_SelectedIndexChanged);
      // 
      // lbDbType
      // 
      this.lbDbType.Location = new System.Drawing.Point(10, 127);
      this.lbDbType.Name = "lbDbType";
      this.lbDbType.Size = new System.Drawing.Size(105, 13);
      this.lbDbType.TabIndex = 4;
      this.lbDbType.Text = "JDBC Driver Type";
      // 
      // pnOraThick
      // 
      this.pnOraThick.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                             this.lbOraThickConfirmPassword,
                                                                             this.edOraThickConfirmPassword,
                                                                             this.edOraThickTns,
                                                                             this.lbOraThickTns,
                                                                             this.edOraThickPassword,
                                                                             this.lbOraThickPassword,
                                                                             this.edOraThickUser,
                                                                             this.lbOraThickUser});
      this.pnOraThick.Location = new System.Drawing.Point(77, 319);
      this.pnOraThick.Name = "pnOraThick";
      this.pnOraThick.Size = new System.Drawing.Size(365, 128);
      this.pnOraThick.TabIndex = 5;
      // 
      // lbOraThickConfirmPassword
      // 
      this.lbOraThickConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbOraThickConfirmPassword.Location = new System.Drawing.Point(180, 49);
      this.lbOraThickConfirmPassword.Name = "lbOraThickConfirmPassword";
      this.lbOraThickConfirmPassword.Size = new System.Drawing.Size(100, 13);
      this.lbOraThickConfirmPassword.TabIndex = 4;
      this.lbOraThickConfirmPassword.Text = "Confirm Password";
      // 
      // edOraThickConfirmPassword
      // 
      this.edOraThickConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edOraThickConfirmPassword.Location = new System.Drawing.Point(180, 65);
      this.edOraThickConfirmPassword.Name = "edOraThickConfirmPassword";
      this.edOraThickConfirmPassword.PasswordChar = '*';
      this.edOraThickConfirmPassword.Size = new System.Drawing.Size(159, 20);
      this.edOraThickConfirmPassword.TabIndex = 5;
      this.edOraThickConfirmPassword.Text = "";
      // 
      // edOraThickTns
      // 
      this.edOraThickTns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edOraThickTns.Location = new System.Drawing.Point(10, 107);
      this.edOraThickTns.Name = "edOraThickTns";
      this.edOraThickTns.Size = new System.Drawing.Size(329, 20);
      this.edOraThickTns.TabIndex = 7;
      this.edOraThickTns.Text = "";
      // 
      // lbOraThickTns
      // 
      this.lbOraThickTns.Location = new System.Drawing.Point(10, 91);
      this.lbOraThickTns.Name = "lbOraThickTns";
      this.lbOraThickTns.Size = new System.Drawing.Size(100, 13);
      this.lbOraThickTns.TabIndex = 6;
      this.lbOraThickTns.Text = "TNS Name";
      // 
      // edOraThickPassword
      // 
      this.edOraThickPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edOraThickPassword.Location = new System.Drawing.Point(10, 65);
      this.edOraThickPassword.Name = "edOraThickPassword";
      this.edOraThickPassword.PasswordChar = '*';
      this.edOraThickPassword.Size = new System.Drawing.Size(159, 20);
      this.edOraThickPassword.TabIndex = 3;
      this.edOraThickPassword.Text = "";
      // 
      // lbOraThickPassword
      // 
      this.lbOraThickPassword.Location = new System.Drawing.Point(10, 49);
      this.lbOraThickPassword.Name = "lbOraThickPassword";
      this.lbOraThickPassword.Size = new System.Drawing.Size(100, 13);
      this.lbOraThickPassword.TabIndex = 2;
      this.lbOraThickPassword.Text = "Password";
      // 
      // edOraThickUser
      // 
      this.edOraThickUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edOraThickUser.Location = new System.Drawing.Point(10, 23);
      this.edOraThickUser.Name = "edOraThickUser";
      this.edOraThickUser.Size = new System.Drawing.Size(329, 20);
      this.edOraThickUser.TabIndex = 1;
      this.edOraThickUser.Text = "";
      // 
      // lbOraThickUser
      // 
      this.lbOraThickUser.Location = new System.Drawing.Point(10, 7);
      this.lbOraThickUser.Name = "lbOraThickUser";
      this.lbOraThickUser.Size = new System.Drawing.Size(100, 13);
      this.lbOraThickUser.TabIndex = 0;
      this.lbOraThickUser.Text = "User Name";
      // 
      // pnOther
      // 
      this.pnOther.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lbConfirmPassword,
                                                                          this.edConfirmPassword,
                                                                          this.edPassword,
                                                                          this.lbPassword,
                                                                          this.edUserName,
                                                                          this.lbUserName,
                                                                          this.edJdbcUrl,
                                                                          this.lbJdbcUrl,
                                                                          this.lbJdbcDriverName,
                                                                          this.edJdbcDriverName});
      this.pnOther.Location = new System.Drawing.Point(142, 207);
      this.pnOther.Name = "pnOther";
      this.pnOther.Size = new System.Drawing.Size(365, 170);
      this.pnOther.TabIndex = 7;
      // 
      // lbConfirmPassword
      // 
      this.lbConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbConfirmPassword.Location = new System.Drawing.Point(180, 133);
      this.lbConfirmPassword.Name = "lbConfirmPassword";
      this.lbConfirmPassword.Size = new System.Drawing.Size(100, 13);
      this.lbConfirmPassword.TabIndex = 8;
      this.lbConfirmPassword.Text = "Confirm Password";
      // 
      // edConfirmPassword
      // 
      this.edConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edConfirmPassword.Location = new System.Drawing.Point(180, 149);
      this.edConfirmPassword.Name = "edConfirmPassword";
      this.edConfirmPassword.PasswordChar = '*';
      this.edConfirmPassword.Size = new System.Drawing.Size(159, 20);
      this.edConfirmPassword.TabIndex = 9;
      this.edConfirmPassword.Text = "";
      // 
      // edPassword
      // 
      this.edPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edPassword.Location = new System.Drawing.Point(10, 149);
      this.edPassword.Name = "edPassword";
      this.edPassword.PasswordChar = '*';
      this.edPassword.Size = new System.Drawing.Size(159, 20);
      this.edPassword.TabIndex = 7;
      this.edPassword.Text = "";
      // 
      // lbPassword
      // 
      this.lbPassword.Location = new System.Drawing.Point(10, 133);
      this.lbPassword.Name = "lbPassword";
      this.lbPassword.Size = new System.Drawing.Size(100, 13);
      this.lbPassword.TabIndex = 6;
      this.lbPassword.Text = "Password";
      // 
      // edUserName
      // 
      this.edUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edUserName.Location = new System.Drawing.Point(10, 107);
      this.edUserName.Name = "edUserName";
      this.edUserName.Size = new System.Drawing.Size(329, 20);
      this.edUserName.TabIndex = 5;
      this.edUserName.Text = "";
      // 
      // lbUserName
      // 
      this.lbUserName.Location = new System.Drawing.Point(10, 91);
      this.lbUserName.Name = "lbUserName";
      this.lbUserName.Size = new System.Drawing.Size(100, 13);
      this.lbUserName.TabIndex = 4;
      this.lbUserName.Text = "User Name";
      // 
      // edJdbcUrl
      // 
      this.edJdbcUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edJdbcUrl.Location = new System.Drawing.Point(10, 65);
      this.edJdbcUrl.Name = "edJdbcUrl";
      this.edJdbcUrl.Size = new System.Drawing.Size(329, 20);
      this.edJdbcUrl.TabIndex = 3;
      this.edJdbcUrl.Text = "";
      // 
      // lbJdbcUrl
      // 
      this.lbJdbcUrl.Location = new System.Drawing.Point(10, 49);
      this.lbJdbcUrl.Name = "lbJdbcUrl";
      this.lbJdbcUrl.Size = new System.Drawing.Size(100, 13);
      this.lbJdbcUrl.TabIndex = 2;
      this.lbJdbcUrl.Text = "JDBC URL";
      // 
      // lbJdbcDriverName
      // 
      this.lbJdbcDriverName.Location = new System.Drawing.Point(10, 7);
      this.lbJdbcDriverName.Name = "lbJdbcDriverName";
      this.lbJdbcDriverName.Size = new System.Drawing.Size(100, 13);
      this.lbJdbcDriverName.TabIndex = 0;
      this.lbJdbcDriverName.Text = "JDBC Driver Name";
      // 
      // edJdbcDriverName
      // 
      this.edJdbcDriverName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edJdbcDriverName.Location = new System.Drawing.Point(10, 23);
      this.edJdbcDriverName.Name = "edJdbcDriverName";
      this.edJdbcDriverName.Size = new System.Drawing.Size(329, 20);
      this.edJdbcDriverName.TabIndex = 1;
      this.edJdbcDriverName.Text = "";
      // 
      // pnSqlServer
      // 
      this.pnSqlServer.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                              this.lbMsSqlConfirmPassword,
                                                                              this.edMsSqlConfirmPassword,
                                                                              this.edMsSqlDatabase,
                                                                              this.lbMsSqlDatabase,
                                                                              this.edMsSqlPassword,
                                                                              this.lbMsSqlPassword,
                                                                              this.edMsSqlUser,
                                                                              this.lbMsSqlUser,
                                                                              this.edMsSqlPort,
                                                                              this.lbMsSqlPort,
                                                                              this.edMsSqlHost,
                                                                              this.lbMsSqlHost});
      this.pnSqlServer.Location = new System.Drawing.Point(31, 365);
      this.pnSqlServer.Name = "pnSqlServer";
      this.pnSqlServer.Size = new System.Drawing.Size(365, 165);
      this.pnSqlServer.TabIndex = 6;
      // 
      // lbMsSqlConfirmPassword
      // 
      this.lbMsSqlConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbMsSqlConfirmPassword.Location = new System.Drawing.Point(180, 88);
      this.lbMsSqlConfirmPassword.Name = "lbMsSqlConfirmPassword";
      this.lbMsSqlConfirmPassword.Size = new System.Drawing.Size(100, 13);
      this.lbMsSqlConfirmPassword.TabIndex = 8;
      this.lbMsSqlConfirmPassword.Text = "Confirm Password";
      // 
      // edMsSqlConfirmPassword
      // 
      this.edMsSqlConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edMsSqlConfirmPassword.Location = new System.Drawing.Point(180, 104);
      this.edMsSqlConfirmPassword.Name = "edMsSqlConfirmPassword";
      this.edMsSqlConfirmPassword.PasswordChar = '*';
      this.edMsSqlConfirmPassword.Size = new System.Drawing.Size(159, 20);
      this.edMsSqlConfirmPassword.TabIndex = 9;
      this.edMsSqlConfirmPassword.Text = "";
      // 
      // edMsSqlDatabase
      // 
      this.edMsSqlDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edMsSqlDatabase.Location = new System.Drawing.Point(10, 144);
      this.edMsSqlDatabase.Name = "edMsSqlDatabase";
      this.edMsSqlDatabase.Size = new System.Drawing.Size(329, 20);
      this.edMsSqlDatabase.TabIndex = 11;
      this.edMsSqlDatabase.Text = "";
      // 
      // lbMsSqlDatabase
      // 
      this.lbMsSqlDatabase.Location = new System.Drawing.Point(10, 128);
      this.lbMsSqlDatabase.Name = "lbMsSqlDatabase";
      this.lbMsSqlDatabase.Size = new System.Drawing.Size(100, 13);
      this.lbMsSqlDatabase.TabIndex = 10;
      this.lbMsSqlDatabase.Text = "Database Name";
      // 
      // edMsSqlPassword
      // 
      this.edMsSqlPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edMsSqlPassword.Location = new System.Drawing.Point(10, 104);
      this.edMsSqlPassword.Name = "edMsSqlPassword";
      this.edMsSqlPassword.PasswordChar = '*';
      this.edMsSqlPassword.Size = new System.Drawing.Size(159, 20);
      this.edMsSqlPassword.TabIndex = 7;
      this.edMsSqlPassword.Text = "";
      // 
      // lbMsSqlPassword
      // 
      this.lbMsSqlPassword.Location = new System.Drawing.Point(10, 88);
      this.lbMsSqlPassword.Name = "lbMsSqlPassword";
      this.lbMsSqlPassword.Size = new System.Drawing.Size(100, 13);
      this.lbMsSqlPassword.TabIndex = 6;
      this.lbMsSqlPassword.Text = "Password";
      // 
      // edMsSqlUser
      // 
      this.edMsSqlUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edMsSqlUser.Location = new System.Drawing.Point(10, 64);
      this.edMsSqlUser.Name = "edMsSqlUser";
      this.edMsSqlUser.Size = new System.Drawing.Size(329, 20);
      this.edMsSqlUser.TabIndex = 5;
      this.edMsSqlUser.Text = "";
      // 
      // lbMsSqlUser
      // 
      this.lbMsSqlUser.Location = new System.Drawing.Point(10, 49);
      this.lbMsSqlUser.Name = "lbMsSqlUser";
      this.lbMsSqlUser.Size = new System.Drawing.Size(100, 13);
      this.lbMsSqlUser.TabIndex = 4;
      this.lbMsSqlUser.Text = "User Name";
      // 
      // edMsSqlPort
      // 
      this.edMsSqlPort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edMsSqlPort.Location = new System.Drawing.Point(279, 23);
      this.edMsSqlPort.Name = "edMsSqlPort";
      this.edMsSqlPort.Size = new System.Drawing.Size(60, 20);
      this.edMsSqlPort.TabIndex = 3;
      this.edMsSqlPort.Text = "";
      // 
      // lbMsSqlPort
      // 
      this.lbMsSqlPort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbMsSqlPort.Location = new System.Drawing.Point(279, 8);
      this.lbMsSqlPort.Name = "lbMsSqlPort";
      this.lbMsSqlPort.Size = new System.Drawing.Size(68, 13);
      this.lbMsSqlPort.TabIndex = 2;
      this.lbMsSqlPort.Text = "Port Number";
      // 
      // edMsSqlHost
      // 
      this.edMsSqlHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edMsSqlHost.Location = new System.Drawing.Point(10, 23);
      this.edMsSqlHost.Name = "edMsSqlHost";
      this.edMsSqlHost.Size = new System.Drawing.Size(261, 20);
      this.edMsSqlHost.TabIndex = 1;
      this.edMsSqlHost.Text = "";
      // 
      // lbMsSqlHost
      // 
      this.lbMsSqlHost.Location = new System.Drawing.Point(10, 7);
      this.lbMsSqlHost.Name = "lbMsSqlHost";
      this.lbMsSqlHost.Size = new System.Drawing.Size(70, 13);
      this.lbMsSqlHost.TabIndex = 0;
      this.lbMsSqlHost.Text = "Host Name";
      // 
      // pnOraThin
      // 
      this.pnOraThin.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.lbOraThinConfirmPassword,
                                                                            this.edOraThinConfirmPassword,
                                                                            this.edOraThinSid,
                                                                            this.lbOraThinSid,
                                                                            this.edOraThinPort,
                                                                            this.lbOraThinPort,
                                                                            this.edOraThinHost,
                                                                            this.lbOraThinHost,
                                                                            this.edOraThinPassword,
                                                                            this.lbOraThinPassword,
                                                                            this.edOraThinUser,
                                                                            this.lbOraThinUser});
      this.pnOraThin.Location = new System.Drawing.Point(11, 180);
      this.pnOraThin.Name = "pnOraThin";
      this.pnOraThin.Size = new System.Drawing.Size(365, 128);
      this.pnOraThin.TabIndex = 8;
      // 
      // lbOraThinConfirmPassword
      // 
      this.lbOraThinConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbOraThinConfirmPassword.Location = new System.Drawing.Point(180, 49);
      this.lbOraThinConfirmPassword.Name = "lbOraThinConfirmPassword";
      this.lbOraThinConfirmPassword.Size = new System.Drawing.Size(100, 13);
      this.lbOraThinConfirmPassword.TabIndex = 4;
      this.lbOraThinConfirmPassword.Text = "Confirm Password";
      // 
      // edOraThinConfirmPassword
      // 
      this.edOraThinConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edOraThinConfirmPassword.Location = new System.Drawing.Point(180, 65);
      this.edOraThinConfirmPassword.Name = "edOraThinConfirmPassword";
      this.edOraThinConfirmPassword.PasswordChar = '*';
      this.edOraThinConfirmPassword.Size = new System.Drawing.Size(159, 20);
      this.edOraThinConfirmPassword.TabIndex = 5;
      this.edOraThinConfirmPassword.Text = "";
      // 
      // edOraThinSid
      // 
      this.edOraThinSid.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edOraThinSid.Location = new System.Drawing.Point(180, 107);
      this.edOraThinSid.Name = "edOraThinSid";
      this.edOraThinSid.Size = new System.Drawing.Size(82, 20);
      this.edOraThinSid.TabIndex = 9;
      this.edOraThinSid.Text = "";
      // 
      // lbOraThinSid
      // 
      this.lbOraThinSid.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbOraThinSid.Location = new System.Drawing.Point(180, 91);
      this.lbOraThinSid.Name = "lbOraThinSid";
      this.lbOraThinSid.Size = new System.Drawing.Size(78, 13);
      this.lbOraThinSid.TabIndex = 8;
      this.lbOraThinSid.Text = "Service Name";
      // 
      // edOraThinPort
      // 
      this.edOraThinPort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.edOraThinPort.Location = new System.Drawing.Point(274, 107);
      this.edOraThinPort.Name = "edOraThinPort";
      this.edOraThinPort.Size = new System.Drawing.Size(65, 20);
      this.edOraThinPort.TabIndex = 11;
      this.edOraThinPort.Text = "";
      // 
      // lbOraThinPort
      // 
      this.lbOraThinPort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lbOraThinPort.Location = new System.Drawing.Point(274, 91);
      this.lbOraThinPort.Name = "lbOraThinPort";
      this.lbOraThinPort.Size = new System.Drawing.Size(68, 13);
      this.lbOraThinPort.TabIndex = 10;
      this.lbOraThinPort.Text = "Port Number";
      // 
      // edOraThinHost
      // 
      this.edOraThinHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edOraThinHost.Location = new System.Drawing.Point(10, 107);
      this.edOraThinHost.Name = "edOraThinHost";
      this.edOraThinHost.Size = new System.Drawing.Size(159, 20);
      this.edOraThinHost.TabIndex = 7;
      this.edOraThinHost.Text = "";
      // 
      // lbOraThinHost
      // 
      this.lbOraThinHost.Location = new System.Drawing.Point(10, 91);
      this.lbOraThinHost.Name = "lbOraThinHost";
      this.lbOraThinHost.Size = new System.Drawing.Size(73, 13);
      this.lbOraThinHost.TabIndex = 6;
      this.lbOraThinHost.Text = "Host Name";
      // 
      // edOraThinPassword
      // 
      this.edOraThinPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edOraThinPassword.Location = new System.Drawing.Point(10, 65);
      this.edOraThinPassword.Name = "edOraThinPassword";
      this.edOraThinPassword.PasswordChar = '*';
      this.edOraThinPassword.Size = new System.Drawing.Size(159, 20);
      this.edOraThinPassword.TabIndex = 3;
      this.edOraThinPassword.Text = "";
      // 
      // lbOraThinPassword
      // 
      this.lbOraThinPassword.Location = new System.Drawing.Point(10, 49);
      this.lbOraThinPassword.Name = "lbOraThinPassword";
      this.lbOraThinPassword.Size = new System.Drawing.Size(100, 13);
      this.lbOraThinPassword.TabIndex = 2;
      this.lbOraThinPassword.Text = "Password";
      // 
      // edOraThinUser
      // 
      this.edOraThinUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.edOraThinUser.Location = new System.Drawing.Point(10, 23);
      this.edOraThinUser.Name = "edOraThinUser";
      this.edOraThinUser.Size = new System.Drawing.Size(329, 20);
      this.edOraThinUser.TabIndex = 1;
      this.edOraThinUser.Text = "";
      // 
      // lbOraThinUser
      // 
      this.lbOraThinUser.Location = new System.Drawing.Point(10, 7);
      this.lbOraThinUser.Name = "lbOraThinUser";
      this.lbOraThinUser.Size = new System.Drawing.Size(100, 13);
      this.lbOraThinUser.TabIndex = 0;
      this.lbOraThinUser.Text = "User Name";
      // 
      // edJdbcDriverType
      // 
      this.edJdbcDriverType.Location = new System.Drawing.Point(232, 120);
      this.edJdbcDriverType.Name = "edJdbcDriverType";
      this.edJdbcDriverType.Size = new System.Drawing.Size(104, 20);
      this.edJdbcDriverType.TabIndex = 5;
      this.edJdbcDriverType.Text = "";
      this.edJdbcDriverType.Visible = false;
      // 
      // tpOptions
      // 
      this.tpOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.rtPreSql,
                                                                            this.lbPreSql});
      this.tpOptions.Location = new System.Drawing.Point(4, 22);
      this.tpOptions.Name = "tpOptions";
      this.tpOptions.Size = new System.Drawing.Size(351, 460);
      this.tpOptions.TabIndex = 1;
      this.tpOptions.Text = "Options";
      // 
      // rtPreSql
      // 
      this.rtPreSql.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.rtPreSql.DetectUrls = false;
      this.rtPreSql.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.rtPreSql.Location = new System.Drawing.Point(10, 26);
      this.rtPreSql.Name = "rtPreSql";
      this.rtPreSql.Size = new System.Drawing.Size(329, 424);
      this.rtPreSql.TabIndex = 7;
      this.rtPreSql.Text = "";
      this.rtPreSql.WordWrap = false;
      // 
      // lbPreSql
      // 
      this.lbPreSql.AutoSize = true;
      this.lbPreSql.Location = new System.Drawing.Point(10, 10);
      this.lbPreSql.Name = "lbPreSql";
      this.lbPreSql.Size = new System.Drawing.Size(169, 13);
      this.lbPreSql.TabIndex = 6;
      this.lbPreSql.Text = "SQL to Execute after Connecting";
      // 
      // CxDbConnectionDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(359, 525);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.pnMain,
                                                                  this.pnBottom});
      this.Name = "CxDbConnectionDialog";
      this.Load += new System.EventHandler(this.CxDbConnectionDialog_Load);
      this.tpMain.ResumeLayout(false);
      this.tcMain.ResumeLayout(false);
      this.pnBottom.ResumeLayout(false);
      this.pnMain.ResumeLayout(false);
      this.pnOraThick.ResumeLayout(false);
      this.pnOther.ResumeLayout(false);
      this.pnSqlServer.ResumeLayout(false);
      this.pnOraThin.ResumeLayout(false);
      this.tpOptions.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code

    /// <summary>
    /// Rebuilds the combo with the entries Other, Oracle OCI, Oracle Thin and SQL Server, in that
    /// order, so the indexes 0 to 3 follow this sequence.
    /// </summary>
    protected void LoadDbTypes() {
      cbJdbcDriverType1.Text = "";
      cbJdbcDriverType1.Items.Clear();

      CxComboDbType oDbType;

      string[] saProperties;
      string[] saDefaultValues;

      saProperties    = new []{ "JdbcDriverName" };
      saDefaultValues = new []{ "" };

      oDbType = new CxComboDbType( "Other", pnOther, NxJdbcDriverType.Other, saProperties, saDefaultValues);
      cbJdbcDriverType1.Items.Add(oDbType);

      saProperties    = new []{ "JdbcDriverName"                };
      saDefaultValues = new []{ "oracle.jdbc.driver.OracleDriver" };

      oDbType = new CxComboDbType("Oracle OCI", pnOraThick, NxJdbcDriverType.OracleOci, saProperties, saDefaultValues);
      cbJdbcDriverType1.Items.Add(oDbType);

      // Names and defaults pair by index, so OraThinSid takes "ORCL" and OraThinPort takes "1521"
      // when they are blank.
      saProperties    = new []{ "JdbcDriverName", "OraThinSid", "OraThinPort" };
      saDefaultValues = new []{ "oracle.jdbc.driver.OracleDriver", "ORCL", "1521" };

      oDbType = new CxComboDbType("Oracle Thin", pnOraThin, NxJdbcDriverType.OracleThin, saProperties, saDefaultValues);
      cbJdbcDriverType1.Items.Add(oDbType);

      saProperties    = new []{ "JdbcDriverName", "MsSqlHost", "MsSqlPort" };
      saDefaultValues = new []{ "com.microsoft.jdbc.sqlserver.SQLServerDriver", "", "1433" };

      oDbType = new CxComboDbType("SQL Server", pnSqlServer, NxJdbcDriverType.SqlServer, saProperties, saDefaultValues);
      cbJdbcDriverType1.Items.Add(oDbType);
    }

    private void cbDatabaseType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      SetCurrentPanel();
    }

    /// <summary>
    /// Hides every panel except the selected one, then docks the selected panel under the combo at
    /// full form width and grows the form by its height.
    /// </summary>
    protected void SetCurrentPanel() {
      int iRequiredHeight = HEIGHT_EMPTY_FORM;
      for (int k = 0; k <= cbJdbcDriverType1.Items.Count - 1; k++) {
        if (cbJdbcDriverType1.SelectedIndex != k)
          ((CxComboDbType)cbJdbcDriverType1.Items[k]).CurrentPanel.Visible = false;
      }

      if (cbJdbcDriverType1.SelectedIndex != -1) {
        ((CxComboDbType)cbJdbcDriverType1.SelectedItem).CurrentPanel.Visible = true;
        // Driver-specific values are wiped only when the selected type differs from the stored
        // one, so reopening a saved definition with the same type keeps its values.
        if (cbJdbcDriverType1.SelectedItem != null && ((CxComboDbType)cbJdbcDriverType1.SelectedItem).JdbcDriverType != edJdbcDriverType.Text) {
          ClearDriverData();
          edJdbcDriverType.Text = ((CxComboDbType)cbJdbcDriverType1.SelectedItem).JdbcDriverType;
        }

        // Defaults go only into properties that are still empty, so values the user typed survive;
        // an entry with an empty key is skipped.
        foreach (DictionaryEntry oDictionaryEntry in ((CxComboDbType)cbJdbcDriverType1.SelectedItem).DefValue) {
          if (oDictionaryEntry.Key.ToString() != "" && this[oDictionaryEntry.Key.ToString()] == "")
            this[oDictionaryEntry.Key.ToString()] = oDictionaryEntry.Value.ToString();
        }

        ((CxComboDbType)cbJdbcDriverType1.SelectedItem).CurrentPanel.Top = cbJdbcDriverType1.Top + cbJdbcDriverType1.Height;
        ((CxComboDbType)cbJdbcDriverType1.SelectedItem).CurrentPanel.Left = 0;
        ((CxComboDbType)cbJdbcDriverType1.SelectedItem).CurrentPanel.Width = Width;

        iRequiredHeight += ((CxComboDbType)cbJdbcDriverType1.SelectedItem).CurrentPanel.Height;
      }

      // With no selection the form keeps the bare 268-pixel height.
      Height = iRequiredHeight;
    }

    /// <summary>
    /// An empty driver type is read from the ini key DefaultNewDriverType, with "OracleOci" used
    /// when the key is absent. A type that matches no entry leaves the selection unchanged.
    /// </summary>
    protected virtual void SetDefaultDriverType() {
      if (edJdbcDriverType.Text == "") {
        string sIniFileName = CxIniFile.GetAppIniFileName();
        string sIniSection = CxIniFile.GENERAL_INI_SECTION;

        edJdbcDriverType.Text = CxIniFile.GetPrivateProfileString(sIniSection, "DefaultNewDriverType", "OracleOci", sIniFileName);
      }

      if (edJdbcDriverType.Text != "") {
        for (int i = 0; i <= cbJdbcDriverType1.Items.Count - 1; i++) {
          if (edJdbcDriverType.Text == ((CxComboDbType)cbJdbcDriverType1.Items[i]).JdbcDriverType) {
            // Changing SelectedIndex raises SelectedIndexChanged, which already runs
            // SetCurrentPanel before the Load handler calls it again.
            cbJdbcDriverType1.SelectedIndex = i;
            break;
          }
        }
      }
    }

    private void CxDbConnectionDialog_Load(object sender, System.EventArgs e)
    {
      SetDefaultDriverType();
      SetCurrentPanel();
    }

    /// <summary>
    /// Blanks every editable property of the definition except Name, Description and the two
    /// driver-type properties. It does nothing when Definition is null.
    /// </summary>
    private void ClearDriverData() {
      if (Definition  != null) {
        foreach(string oEditableProperty in Definition.EditableProperties)
          if (oEditableProperty != "Name" && oEditableProperty != "Description"
            && oEditableProperty != "JdbcDriverType" && oEditableProperty != "JdbcDriverType1")
            this[oEditableProperty] = "";
      }
    }

    /// <summary>
    /// Names are compared upper-cased, so "OraThinPort" and "orathinport" both match. A driver type
    /// outside the four known cases returns false without consulting the base class. For SQL Server
    /// the password is not in the list, so it falls through to the base rule.
    /// </summary>
    protected override bool IsMandatory(string name) {
      switch (CxComboDbType.StringToDriverType(edJdbcDriverType.Text)) {
        case NxJdbcDriverType.OracleOci:
          if (name.ToUpper() == "ORATHICKUSER" || name.ToUpper() == "ORATHICKPASSWORD" || name.ToUpper() == "ORATHICKTNS")
            return true;
          else
            return base.IsMandatory(name);
        case NxJdbcDriverType.OracleThin:
          if (name.ToUpper() == "ORATHINUSER" || name.ToUpper() == "ORATHINPASSWORD" || name.ToUpper() == "ORATHINHOST"
            || name.ToUpper() == "ORATHINSID" || name.ToUpper() == "ORATHINPORT")
            return true;
          else
            return base.IsMandatory(name);
        case NxJdbcDriverType.SqlServer:
          if (name.ToUpper() == "MSSQLHOST" || name.ToUpper() == "MSSQLPORT" || name.ToUpper() == "MSSQLUSER"
            || name.ToUpper() == "MSSQLDATABASE")
            return true;
          else
            return base.IsMandatory(name);
        case NxJdbcDriverType.Other:
          if (name.ToUpper() == "JDBCDRIVERNAME" || name.ToUpper() == "JDBCURL")
            return true;
          else
            return base.IsMandatory(name);
        default:
          return false;
      }
    }

    /// <summary>
    /// Base checks run first, then one check set per driver type. Each failure throws an exception
    /// carrying the control to blame; SQL Server checks its port before its passwords.
    /// </summary>
    protected override void ValidateControls() {
      base.ValidateControls();

      switch (CxComboDbType.StringToDriverType(edJdbcDriverType.Text)) {
        case NxJdbcDriverType.OracleOci:
          if (this["OraThickPassword"] != this["OraThickConfirmPassword"])
            throw new ExPasswordMismatchException(edOraThickConfirmPassword);
          break;
        case NxJdbcDriverType.OracleThin:
          if (this["OraThinPassword"] != this["OraThinConfirmPassword"])
            throw new ExPasswordMismatchException(edOraThinConfirmPassword);
          // The port must parse as an integer from 1 to 65535, so "0" or "70000" is rejected
          // against edOraThinPort.
          CxUtils.ValidateInteger(this["OraThinPort"], edOraThinPort, 1, 65535);
          break;
        case NxJdbcDriverType.SqlServer:
          CxUtils.ValidateInteger(this["MsSqlPort"], edMsSqlPort, 1, 65535);
          if (this["MsSqlPassword"] != this["MsSqlConfirmPassword"])
            throw new ExPasswordMismatchException(edMsSqlConfirmPassword);
          break;
        case NxJdbcDriverType.Other:
          // A password with no user name is refused before the confirmation comparison; two empty
          // passwords pass both checks.
          if (this["Password"] != "" && this["UserName"] == "")
            throw new ExValidationException("User Name could not be empty if Password entered.", edUserName);
          if (this["Password"] != this["ConfirmPassword"])
            throw new ExPasswordMismatchException(edConfirmPassword);
          break;
      }
    }

    /// <summary>
    /// Help topic name returned for this form.
    /// </summary>
    protected override string GetFormTopic() {
      return "Using GS ETLFlowDesigner_4_3_2.htm";
    }
  }
}
