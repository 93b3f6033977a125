/*
 * A dialog that edits server properties on two tabs, notification e-mail and JDBC repository
 * settings, backed by a CxServerPropertiesDefinition. On opening, it pulls current values from the
 * server and fills the connection list before the base read runs. OK and Apply copy the controls
 * into the definition and send it to the server before the base actions run. Picking a stored
 * database connection copies its JDBC fields into the manual fields, and Validate checks the
 * controls before asking the definition to validate.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.Utils;

namespace DalvoTra.EtlFlowDesigner
{
    public class CxServerPropertiesDialog : CxAbstractApplyDialog
    {
        /// <summary>
        /// Each editor's name after its two-letter prefix matches a key read or written through
        /// this[...] below, such as Repository__Password.
        /// </summary>
        protected TabPage tpRepository;
        protected Label lbNotifier__Smtp_Host;
        protected GroupBox gbNotificationEvent;
        protected CheckBox cxNotification__NotifyOnShutdown;
        protected TextBox edNotification__SmtpHost;
        protected CheckBox cxNotification__NotifyOnRestore;
        protected DevExpress.XtraEditors.SpinEdit edNotification__TimeWhenNotify;
        protected Label lbNotification__TimeToNotify;
        protected Label lbNotification__SmtpHost;
        protected TextBox edNotification__FromAddr;
        protected Label lbNotification__FromAddr;
        protected TextBox edNotification__Recipients;
        protected Label lbNotification__Recipients;
        protected GroupBox gbManual;
        protected TextBox edRepository__JdbcDriverName;
        protected Label lbRepository__JdbcDriverName;
        protected TextBox edRepository__JdbcUrl;
        protected Label lbRepository__JdbcUrl;
        protected GroupBox gbAcquire;
        protected DevExpress.XtraEditors.ComboBox cbConnection;
        /// <summary>
        /// InitializeComponent limits this to 1 through 10000000, starts it at 3000, and places it
        /// beside a "seconds" label.
        /// </summary>
        protected DevExpress.XtraEditors.SpinEdit edRepository__POllingFrequency;
        protected Button btValidate;
        protected Label lbRepository__POllingFrequency;
        protected Label lbSeconds;
        protected Label lbNotification__Recipients2;
        protected TextBox edRepository__ConfirmPassword;
        protected Label lbRepository__ConfirmPassword;
        protected TextBox edRepository__Password;
        protected Label lbRepository__Password;
        protected TextBox edRepository__UserName;
        protected Label lbRepository__UserName;
        protected Label lbRepository__LockClause;
        protected TextBox edRepository__LockClause;
        protected TextBox edRepository__TablePrefix;
        protected Label lbRepository__TablePrefix;
        private System.ComponentModel.Container components = null;
        protected CheckBox cxRepository__Running;

        public CxServerPropertiesDialog()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base release
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpRepository = new System.Windows.Forms.TabPage();
            this.cxRepository__Running = new System.Windows.Forms.CheckBox();
            this.edRepository__POllingFrequency = new DevExpress.XtraEditors.SpinEdit();
            this.gbAcquire = new System.Windows.Forms.GroupBox();
            this.cbConnection = new DevExpress.XtraEditors.ComboBox();
            this.gbManual = new System.Windows.Forms.GroupBox();
            this.lbRepository__LockClause = new System.Windows.Forms.Label();
            this.edRepository__LockClause = new System.Windows.Forms.TextBox();
            this.edRepository__TablePrefix = new System.Windows.Forms.TextBox();
            this.lbRepository__TablePrefix = new System.Windows.Forms.Label();
            this.edRepository__JdbcDriverName = new System.Windows.Forms.TextBox();
            this.edRepository__ConfirmPassword = new System.Windows.Forms.TextBox();
            this.lbRepository__ConfirmPassword = new System.Windows.Forms.Label();
            this.edRepository__Password = new System.Windows.Forms.TextBox();
            this.lbRepository__Password = new System.Windows.Forms.Label();
            this.lbRepository__JdbcDriverName = new System.Windows.Forms.Label();
            this.edRepository__JdbcUrl = new System.Windows.Forms.TextBox();
            this.lbRepository__JdbcUrl = new System.Windows.Forms.Label();
            this.edRepository__UserName = new System.Windows.Forms.TextBox();
            this.lbRepository__UserName = new System.Windows.Forms.Label();
            this.lbRepository__POllingFrequency = new System.Windows.Forms.Label();
            this.lbSeconds = new System.Windows.Forms.Label();
            this.edNotification__Recipients = new System.Windows.Forms.TextBox();
            this.lbNotification__Recipients = new System.Windows.Forms.Label();
            this.edNotification__FromAddr = new System.Windows.Forms.TextBox();
            this.lbNotification__FromAddr = new System.Windows.Forms.Label();
            this.edNotification__SmtpHost = new System.Windows.Forms.TextBox();
            this.lbNotifier__Smtp_Host = new System.Windows.Forms.Label();
            this.gbNotificationEvent = new System.Windows.Forms.GroupBox();
            this.lbNotification__TimeToNotify = new System.Windows.Forms.Label();
            this.edNotification__TimeWhenNotify = new DevExpress.XtraEditors.SpinEdit();
            this.cxNotification__NotifyOnShutdown = new System.Windows.Forms.CheckBox();
            this.cxNotification__NotifyOnRestore = new System.Windows.Forms.CheckBox();
            this.lbNotification__SmtpHost = new System.Windows.Forms.Label();
            this.btValidate = new System.Windows.Forms.Button();
            this.lbNotification__Recipients2 = new System.Windows.Forms.Label();
            this.tpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.tpRepository.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edRepository__POllingFrequency)).BeginInit();
            this.gbAcquire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnection)).BeginInit();
            this.gbManual.SuspendLayout();
            this.gbNotificationEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edNotification__TimeWhenNotify)).BeginInit();
            this.SuspendLayout();
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(836, 9);
            this.btApply.TabIndex = 3;
            this.btApply.Visible = true;
            // 
            // tpMain
            // 
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.gbNotificationEvent,
                                                                                  this.edNotification__Recipients,
                                                                                  this.lbNotification__Recipients,
                                                                                  this.edNotification__FromAddr,
                                                                                  this.lbNotification__FromAddr,
                                                                                  this.edNotification__SmtpHost,
                                                                                  this.lbNotifier__Smtp_Host,
                                                                                  this.lbNotification__SmtpHost,
                                                                                  this.lbNotification__Recipients2});
            this.tpMain.Size = new System.Drawing.Size(396, 374);
            this.tpMain.Text = "Notification";
            // 
            // tcMain
            // 
            this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.tpRepository});
            this.tcMain.Size = new System.Drawing.Size(404, 400);
            this.tcMain.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.btValidate});
            this.pnBottom.Location = new System.Drawing.Point(0, 400);
            this.pnBottom.Size = new System.Drawing.Size(404, 39);
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Size = new System.Drawing.Size(404, 400);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(676, 9);
            this.btOk.TabIndex = 1;
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(756, 9);
            this.btCancel.TabIndex = 2;
            this.btCancel.Visible = true;
            // 
            // tpRepository
            // 
            this.tpRepository.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.cxRepository__Running,
                                                                                       this.edRepository__POllingFrequency,
                                                                                       this.gbAcquire,
                                                                                       this.gbManual,
                                                                                       this.lbRepository__POllingFrequency,
                                                                                       this.lbSeconds});
            this.tpRepository.Location = new System.Drawing.Point(4, 22);
            this.tpRepository.Name = "tpRepository";
            this.tpRepository.Size = new System.Drawing.Size(349, 196);
            this.tpRepository.TabIndex = 1;
            this.tpRepository.Text = "Repository";
            // 
            // cxRepository__Running
            // 
            this.cxRepository__Running.Location = new System.Drawing.Point(216, 337);
            this.cxRepository__Running.Name = "cxRepository__Running";
            this.cxRepository__Running.Size = new System.Drawing.Size(152, 24);
            this.cxRepository__Running.TabIndex = 5;
            this.cxRepository__Running.Text = "Scheduler is running now";
            // 
            // edRepository__POllingFrequency
            // 
            this.edRepository__POllingFrequency.Location = new System.Drawing.Point(10, 339);
            this.edRepository__POllingFrequency.Name = "edRepository__POllingFrequency";
            this.edRepository__POllingFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                                     new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edRepository__POllingFrequency.Properties.MaxValue = new System.Decimal(new int[] {
                                                                                                       10000000,
                                                                                                       0,
                                                                                                       0,
                                                                                                       0});
            this.edRepository__POllingFrequency.Properties.MinValue = new System.Decimal(new int[] {
                                                                                                       1,
                                                                                                       0,
                                                                                                       0,
                                                                                                       0});
            this.edRepository__POllingFrequency.Size = new System.Drawing.Size(136, 21);
            this.edRepository__POllingFrequency.TabIndex = 3;
            this.edRepository__POllingFrequency.Text = "3000";
            // 
            // gbAcquire
            // 
            this.gbAcquire.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.cbConnection});
            this.gbAcquire.Location = new System.Drawing.Point(10, 259);
            this.gbAcquire.Name = "gbAcquire";
            this.gbAcquire.Size = new System.Drawing.Size(376, 54);
            this.gbAcquire.TabIndex = 1;
            this.gbAcquire.TabStop = false;
            this.gbAcquire.Text = "Or acquire them from one of existing database connections";
            // 
            // cbConnection
            // 
            this.cbConnection.Location = new System.Drawing.Point(10, 20);
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                                                                                                                 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown),
                                                                                                                 new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cbConnection.Properties.CycleOnDblClick = false;
            this.cbConnection.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.cbConnection.Properties.ShowPopupShadow = false;
            this.cbConnection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbConnection.Size = new System.Drawing.Size(356, 21);
            this.cbConnection.TabIndex = 0;
            this.cbConnection.SelectedItemChanged += new System.EventHandler(this.cbConnection_SelectedItemChanged);
            // 
            // gbManual
            // 
            this.gbManual.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.lbRepository__LockClause,
                                                                                   this.edRepository__LockClause,
                                                                                   this.edRepository__TablePrefix,
                                                                                   this.lbRepository__TablePrefix,
                                                                                   this.edRepository__JdbcDriverName,
                                                                                   this.edRepository__ConfirmPassword,
                                                                                   this.lbRepository__ConfirmPassword,
                                                                                   this.edRepository__Password,
                                                                                   this.lbRepository__Password,
                                                                                   this.lbRepository__JdbcDriverName,
                                                                                   this.edRepository__JdbcUrl,
                                                                                   this.lbRepository__JdbcUrl,
                                                                                   this.edRepository__UserName,
                                                                                   this.lbRepository__UserName});
            this.gbManual.Location = new System.Drawing.Point(10, 10);
            this.gbManual.Name = "gbManual";
            this.gbManual.Size = new System.Drawing.Size(376, 238);
            this.gbManual.TabIndex = 0;
            this.gbManual.TabStop = false;
            this.gbManual.Text = "Enter JDBC connection properties manually";
            // 
            // lbRepository__LockClause
            // 
            this.lbRepository__LockClause.AutoSize = true;
            this.lbRepository__LockClause.Location = new System.Drawing.Point(193, 190);
            this.lbRepository__LockClause.Name = "lbRepository__LockClause";
            this.lbRepository__LockClause.Size = new System.Drawing.Size(119, 13);
            this.lbRepository__LockClause.TabIndex = 12;
            this.lbRepository__LockClause.Text = "Row-level Lock Clause";
            // 
            // edRepository__LockClause
            // 
            this.edRepository__LockClause.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.edRepository__LockClause.Location = new System.Drawing.Point(193, 207);
            this.edRepository__LockClause.Name = "edRepository__LockClause";
            this.edRepository__LockClause.Size = new System.Drawing.Size(173, 20);
            this.edRepository__LockClause.TabIndex = 13;
            this.edRepository__LockClause.Text = "";
            // 
            // edRepository__TablePrefix
            // 
            this.edRepository__TablePrefix.Location = new System.Drawing.Point(10, 207);
            this.edRepository__TablePrefix.Name = "edRepository__TablePrefix";
            this.edRepository__TablePrefix.Size = new System.Drawing.Size(173, 20);
            this.edRepository__TablePrefix.TabIndex = 11;
            this.edRepository__TablePrefix.Text = "";
            // 
            // lbRepository__TablePrefix
            // 
            this.lbRepository__TablePrefix.AutoSize = true;
            this.lbRepository__TablePrefix.Location = new System.Drawing.Point(10, 190);
            this.lbRepository__TablePrefix.Name = "lbRepository__TablePrefix";
            this.lbRepository__TablePrefix.Size = new System.Drawing.Size(65, 13);
            this.lbRepository__TablePrefix.TabIndex = 10;
            this.lbRepository__TablePrefix.Text = "Table Prefix";
            // 
            // edRepository__JdbcDriverName
            // 
            this.edRepository__JdbcDriverName.Location = new System.Drawing.Point(10, 38);
            this.edRepository__JdbcDriverName.Name = "edRepository__JdbcDriverName";
            this.edRepository__JdbcDriverName.Size = new System.Drawing.Size(356, 20);
            this.edRepository__JdbcDriverName.TabIndex = 1;
            this.edRepository__JdbcDriverName.Text = "";
            // 
            // edRepository__ConfirmPassword
            // 
            this.edRepository__ConfirmPassword.Location = new System.Drawing.Point(193, 164);
            this.edRepository__ConfirmPassword.Name = "edRepository__ConfirmPassword";
            this.edRepository__ConfirmPassword.PasswordChar = '*';
            this.edRepository__ConfirmPassword.Size = new System.Drawing.Size(173, 20);
            this.edRepository__ConfirmPassword.TabIndex = 9;
            this.edRepository__ConfirmPassword.Text = "";
            // 
            // lbRepository__ConfirmPassword
            // 
            this.lbRepository__ConfirmPassword.AutoSize = true;
            this.lbRepository__ConfirmPassword.Location = new System.Drawing.Point(193, 148);
            this.lbRepository__ConfirmPassword.Name = "lbRepository__ConfirmPassword";
            this.lbRepository__ConfirmPassword.Size = new System.Drawing.Size(97, 13);
            this.lbRepository__ConfirmPassword.TabIndex = 8;
            this.lbRepository__ConfirmPassword.Text = "Confirm Password";
            // 
            // edRepository__Password
            // 
            this.edRepository__Password.Location = new System.Drawing.Point(10, 164);
            this.edRepository__Password.Name = "edRepository__Password";
            this.edRepository__Password.PasswordChar = '*';
            this.edRepository__Password.Size = new System.Drawing.Size(173, 20);
            this.edRepository__Password.TabIndex = 7;
            this.edRepository__Password.Text = "";
            // 
            // lbRepository__Password
            // 
            this.lbRepository__Password.AutoSize = true;
            this.lbRepository__Password.Location = new System.Drawing.Point(10, 148);
            this.lbRepository__Password.Name = "lbRepository__Password";
            this.lbRepository__Password.Size = new System.Drawing.Size(54, 13);
            this.lbRepository__Password.TabIndex = 6;
            this.lbRepository__Password.Text = "Password";
            // 
            // lbRepository__JdbcDriverName
            // 
            this.lbRepository__JdbcDriverName.AutoSize = true;
            this.lbRepository__JdbcDriverName.Location = new System.Drawing.Point(10, 22);
            this.lbRepository__JdbcDriverName.Name = "lbRepository__JdbcDriverName";
            this.lbRepository__JdbcDriverName.TabIndex = 0;
            this.lbRepository__JdbcDriverName.Text = "JDBC Driver Name";
            // 
            // edRepository__JdbcUrl
            // 
            this.edRepository__JdbcUrl.Location = new System.Drawing.Point(10, 79);
            this.edRepository__JdbcUrl.Name = "edRepository__JdbcUrl";
            this.edRepository__JdbcUrl.Size = new System.Drawing.Size(356, 20);
            this.edRepository__JdbcUrl.TabIndex = 3;
            this.edRepository__JdbcUrl.Text = "";
            // 
            // lbRepository__JdbcUrl
            // 
            this.lbRepository__JdbcUrl.AutoSize = true;
            this.lbRepository__JdbcUrl.Location = new System.Drawing.Point(10, 64);
            this.lbRepository__JdbcUrl.Name = "lbRepository__JdbcUrl";
            this.lbRepository__JdbcUrl.Size = new System.Drawing.Size(59, 13);
            this.lbRepository__JdbcUrl.TabIndex = 2;
            this.lbRepository__JdbcUrl.Text = "JDBC URL";
            // 
            // edRepository__UserName
            // 
            this.edRepository__UserName.Location = new System.Drawing.Point(10, 122);
            this.edRepository__UserName.Name = "edRepository__UserName";
            this.edRepository__UserName.Size = new System.Drawing.Size(356, 20);
            this.edRepository__UserName.TabIndex = 5;
            this.edRepository__UserName.Text = "";
            // 
            // lbRepository__UserName
            // 
            this.lbRepository__UserName.AutoSize = true;
            this.lbRepository__UserName.Location = new System.Drawing.Point(10, 106);
            this.lbRepository__UserName.Name = "lbRepository__UserName";
            this.lbRepository__UserName.Size = new System.Drawing.Size(61, 13);
            this.lbRepository__UserName.TabIndex = 4;
            this.lbRepository__UserName.Text = "User Name";
            // 
            // lbRepository__POllingFrequency
            // 
            this.lbRepository__POllingFrequency.AutoSize = true;
            this.lbRepository__POllingFrequency.Location = new System.Drawing.Point(10, 323);
            this.lbRepository__POllingFrequency.Name = "lbRepository__POllingFrequency";
            this.lbRepository__POllingFrequency.Size = new System.Drawing.Size(107, 13);
            this.lbRepository__POllingFrequency.TabIndex = 2;
            this.lbRepository__POllingFrequency.Text = "Poll repository every";
            // 
            // lbSeconds
            // 
            this.lbSeconds.AutoSize = true;
            this.lbSeconds.Location = new System.Drawing.Point(148, 343);
            this.lbSeconds.Name = "lbSeconds";
            this.lbSeconds.Size = new System.Drawing.Size(46, 13);
            this.lbSeconds.TabIndex = 4;
            this.lbSeconds.Text = "seconds";
            // 
            // edNotification__Recipients
            // 
            this.edNotification__Recipients.Location = new System.Drawing.Point(10, 152);
            this.edNotification__Recipients.Multiline = true;
            this.edNotification__Recipients.Name = "edNotification__Recipients";
            this.edNotification__Recipients.Size = new System.Drawing.Size(376, 99);
            this.edNotification__Recipients.TabIndex = 7;
            this.edNotification__Recipients.Text = "1\r\n2\r\n3\r\n4\r\n5\r\n6";
            // 
            // lbNotification__Recipients
            // 
            this.lbNotification__Recipients.AutoSize = true;
            this.lbNotification__Recipients.Location = new System.Drawing.Point(10, 136);
            this.lbNotification__Recipients.Name = "lbNotification__Recipients";
            this.lbNotification__Recipients.Size = new System.Drawing.Size(106, 13);
            this.lbNotification__Recipients.TabIndex = 5;
            this.lbNotification__Recipients.Text = "Send Notification To";
            // 
            // edNotification__FromAddr
            // 
            this.edNotification__FromAddr.Location = new System.Drawing.Point(203, 107);
            this.edNotification__FromAddr.Name = "edNotification__FromAddr";
            this.edNotification__FromAddr.Size = new System.Drawing.Size(183, 20);
            this.edNotification__FromAddr.TabIndex = 4;
            this.edNotification__FromAddr.Text = "";
            // 
            // lbNotification__FromAddr
            // 
            this.lbNotification__FromAddr.AutoSize = true;
            this.lbNotification__FromAddr.Location = new System.Drawing.Point(203, 91);
            this.lbNotification__FromAddr.Name = "lbNotification__FromAddr";
            this.lbNotification__FromAddr.Size = new System.Drawing.Size(85, 13);
            this.lbNotification__FromAddr.TabIndex = 3;
            this.lbNotification__FromAddr.Text = "Sender Address";
            // 
            // edNotification__SmtpHost
            // 
            this.edNotification__SmtpHost.Location = new System.Drawing.Point(10, 107);
            this.edNotification__SmtpHost.Name = "edNotification__SmtpHost";
            this.edNotification__SmtpHost.Size = new System.Drawing.Size(183, 20);
            this.edNotification__SmtpHost.TabIndex = 2;
            this.edNotification__SmtpHost.Text = "";
            // 
            // lbNotifier__Smtp_Host
            // 
            this.lbNotifier__Smtp_Host.AutoSize = true;
            this.lbNotifier__Smtp_Host.Location = new System.Drawing.Point(-63, 126);
            this.lbNotifier__Smtp_Host.Name = "lbNotifier__Smtp_Host";
            this.lbNotifier__Smtp_Host.Size = new System.Drawing.Size(62, 13);
            this.lbNotifier__Smtp_Host.TabIndex = 8;
            this.lbNotifier__Smtp_Host.Text = "SMTP Host";
            // 
            // gbNotificationEvent
            // 
            this.gbNotificationEvent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.lbNotification__TimeToNotify,
                                                                                              this.edNotification__TimeWhenNotify,
                                                                                              this.cxNotification__NotifyOnShutdown,
                                                                                              this.cxNotification__NotifyOnRestore});
            this.gbNotificationEvent.Location = new System.Drawing.Point(10, 10);
            this.gbNotificationEvent.Name = "gbNotificationEvent";
            this.gbNotificationEvent.Size = new System.Drawing.Size(376, 75);
            this.gbNotificationEvent.TabIndex = 0;
            this.gbNotificationEvent.TabStop = false;
            this.gbNotificationEvent.Text = "Notify when";
            // 
            // lbNotification__TimeToNotify
            // 
            this.lbNotification__TimeToNotify.AutoSize = true;
            this.lbNotification__TimeToNotify.Location = new System.Drawing.Point(314, 23);
            this.lbNotification__TimeToNotify.Name = "lbNotification__TimeToNotify";
            this.lbNotification__TimeToNotify.Size = new System.Drawing.Size(50, 13);
            this.lbNotification__TimeToNotify.TabIndex = 3;
            this.lbNotification__TimeToNotify.Text = "seconds)";
            // 
            // edNotification__TimeWhenNotify
            // 
            this.edNotification__TimeWhenNotify.Location = new System.Drawing.Point(260, 20);
            this.edNotification__TimeWhenNotify.Name = "edNotification__TimeWhenNotify";
            this.edNotification__TimeWhenNotify.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                                   new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edNotification__TimeWhenNotify.Properties.MaxValue = new System.Decimal(new int[] {
                                                                                                       10000000,
                                                                                                       0,
                                                                                                       0,
                                                                                                       0});
            this.edNotification__TimeWhenNotify.Properties.MinValue = new System.Decimal(new int[] {
                                                                                                       1,
                                                                                                       0,
                                                                                                       0,
                                                                                                       0});
            this.edNotification__TimeWhenNotify.Size = new System.Drawing.Size(52, 21);
            this.edNotification__TimeWhenNotify.TabIndex = 2;
            this.edNotification__TimeWhenNotify.Text = "3000";
            // 
            // cxNotification__NotifyOnShutdown
            // 
            this.cxNotification__NotifyOnShutdown.Location = new System.Drawing.Point(10, 18);
            this.cxNotification__NotifyOnShutdown.Name = "cxNotification__NotifyOnShutdown";
            this.cxNotification__NotifyOnShutdown.Size = new System.Drawing.Size(260, 24);
            this.cxNotification__NotifyOnShutdown.TabIndex = 0;
            this.cxNotification__NotifyOnShutdown.Text = "Notify when repository becomes unavailable (in";
            // 
            // cxNotification__NotifyOnRestore
            // 
            this.cxNotification__NotifyOnRestore.Location = new System.Drawing.Point(10, 45);
            this.cxNotification__NotifyOnRestore.Name = "cxNotification__NotifyOnRestore";
            this.cxNotification__NotifyOnRestore.Size = new System.Drawing.Size(263, 24);
            this.cxNotification__NotifyOnRestore.TabIndex = 4;
            this.cxNotification__NotifyOnRestore.Text = "Notify when repository becomes available again";
            // 
            // lbNotification__SmtpHost
            // 
            this.lbNotification__SmtpHost.AutoSize = true;
            this.lbNotification__SmtpHost.Location = new System.Drawing.Point(10, 91);
            this.lbNotification__SmtpHost.Name = "lbNotification__SmtpHost";
            this.lbNotification__SmtpHost.Size = new System.Drawing.Size(62, 13);
            this.lbNotification__SmtpHost.TabIndex = 1;
            this.lbNotification__SmtpHost.Text = "SMTP Host";
            // 
            // btValidate
            // 
            this.btValidate.Location = new System.Drawing.Point(10, 9);
            this.btValidate.Name = "btValidate";
            this.btValidate.TabIndex = 0;
            this.btValidate.Text = "Validate";
            this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
            // 
            // lbNotification__Recipients2
            // 
            this.lbNotification__Recipients2.AutoSize = true;
            this.lbNotification__Recipients2.Location = new System.Drawing.Point(113, 136);
            this.lbNotification__Recipients2.Name = "lbNotification__Recipients2";
            this.lbNotification__Recipients2.Size = new System.Drawing.Size(222, 13);
            this.lbNotification__Recipients2.TabIndex = 6;
            this.lbNotification__Recipients2.Text = "(separate e-mail addresses with semicolon)";
            // 
            // CxServerPropertiesDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(404, 439);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxServerPropertiesDialog";
            this.Text = "GS ETLRunner Server Properties";
            this.tpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.tpRepository.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edRepository__POllingFrequency)).EndInit();
            this.gbAcquire.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbConnection)).EndInit();
            this.gbManual.ResumeLayout(false);
            this.gbNotificationEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edNotification__TimeWhenNotify)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        protected override void AlterContents()
        {
            base.AlterContents();

            // Registers the combo for database connections, so its items are the ones
            // LoadConnections supplies.
            CxConnectionComboBoxWrapper.Register(cbConnection, NxConnectionType.DbConnection);

            // With ClearType on, the spin edit and its trailing label both move 7 pixels right,
            // keeping their gap.
            if (CxUtils.IsClearTypeEnabled())
            {
                edNotification__TimeWhenNotify.Left += 7;
                lbNotification__TimeToNotify.Left += 7;
            }
        }
        protected override void ReadDataFromDefinition(IxDefinition definition)
        {
            // The server read must come first so the base read shows fresh values. A failed read
            // is reported, and the dialog still opens.
            ReadDataFromServer();
            LoadConnections();

            base.ReadDataFromDefinition(definition);
        }
        protected override void WriteDataToDefinition(IxDefinition definition)
        {
            base.WriteDataToDefinition(definition);

            // The base writes the multiline recipients box as is. Each "\n" becomes ";" and each
            // "\r" is dropped, so "a@x\r\nb@y" becomes "a@x;b@y".
            definition["Recipients"] = definition["Recipients"].Replace("\n", ";").Replace("\r", "");
        }
        protected void LoadConnections()
        {
            IList dbConnectionList = CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].ConnectionList;
            CxUtils.PopulateDxComboBox(cbConnection, dbConnectionList);
        }
        protected override void ValidateControls()
        {
            base.ValidateControls();

            // Compares the two password fields as strings. The exception names the confirm box so
            // that box can be pointed out.
            if (this["Repository__Password"] != this["Repository__ConfirmPassword"])
                throw new ExPasswordMismatchException(edRepository__ConfirmPassword);
        }
        protected override bool IsMandatory(string name)
        {
            // Checked boxes read as the string "true", so the mail fields become required when
            // either event is selected.
            bool verifyNotificationGroup = this["Notification__NotifyOnShutdown"] == "true" 
                || this["Notification__NotifyOnRestore"] == "true";

            // Driver name, URL and lock clause are always required. The three mail fields are
            // required only when notification is on.
            return name == "Repository__JdbcDriverName" || 
                name == "Repository__JdbcUrl" || 
                name == "Repository__LockClause" || 
                (name == "Notification__SmtpHost" && verifyNotificationGroup) ||
                (name == "Notification__FromAddr" && verifyNotificationGroup) ||
                (name == "Notification__Recipients" && verifyNotificationGroup) ||
                base.IsMandatory(name);
        }
        private void cbConnection_SelectedItemChanged(object sender, EventArgs e)
        {
            SetPropertiesFromConnection();
        }
        protected void SetPropertiesFromConnection()
        {
            // A cleared selection, for example through the combo's Delete button, returns without
            // changing any field.
            if (cbConnection.SelectedItem == null)
                return;

            CxDbConnectionDefinition connection = (CxDbConnectionDefinition)cbConnection.SelectedItem.Description;

            this["Repository__JdbcDriverName"] = connection.JdbcDriverName;
            this["Repository__JdbcUrl"] = connection.JdbcUrl;
            this["Repository__UserName"] = connection.UserName;
            this["Repository__Password"] = connection.Password;
            // Both password boxes get the stored password, so the mismatch check in
            // ValidateControls passes.
            this["Repository__ConfirmPassword"] = connection.Password;

            // A temporary options-log definition bound to this connection supplies the default
            // lock clause for it.
            CxOptionsLogDefinition optionsLogDefinition = new CxOptionsLogDefinition(null);
            optionsLogDefinition.Connection = connection;
            optionsLogDefinition.SetDefaults();
            this["Repository__LockClause"] = optionsLogDefinition.Lock_Clause;

            // When the pick equals the connection the current log options use, their table prefix
            // and lock clause replace the default. Otherwise the table prefix keeps its current
            // text.
            if (connection == CxEtl.Etl.Options.LogOptions.Connection)
			{
                this["Repository__TablePrefix"] = CxEtl.Etl.Options.LogOptions.Table_Prefix;
                this["Repository__LockClause"] = CxEtl.Etl.Options.LogOptions.Lock_Clause;
            }

        }
        protected void ReadDataFromServer()
        {
            try
            {
                using(new CxWaitCursor())
                    ((CxServerPropertiesDefinition)Definition).ReadDataFromServer();
            }
            catch(Exception ex)
            {
                // The failure is shown in a dialog and not rethrown, so the caller goes on with
                // whatever the definition held.
                Exception ex2 = new ExEncapsulatedException("It is impossible to read properties of GS ETLRunner server:\r\n" + ex.Message, ex);
                CxExceptionHandler.ShowThreadExceptionDialog(ex2);
            }
        }
        protected override void DoOkActions()
        {
            // A failed server write throws before the base OK actions run.
            WriteDataToServer();
            base.DoOkActions();
        }
        protected override void DoApplyActions()
        {
            // As with OK, a failed write skips the base apply actions.
            WriteDataToServer();
            base.DoApplyActions();
        }
        protected void WriteDataToServer()
        {
            try
            {
                using(new CxWaitCursor())
                {
                    // The controls go into the definition first, so the server receives what is on
                    // screen.
                    WriteDataToDefinition(Definition);
                    ((CxServerPropertiesDefinition)Definition).WriteDataToServer();
                }
            }
            catch(Exception ex)
            {
                // Rethrows with a prefixed message and keeps the cause as the inner exception.
                throw new ExEncapsulatedException("It is impossible to write properties to GS ETLRunner server:\r\n" + ex.Message, ex);
            }
        }
        private void btValidate_Click(object sender, EventArgs e)
        {
            ValidateProperties();
        }
        protected void ValidateProperties()
        {
            // A missing field or password mismatch throws here, before the wait cursor or any
            // definition write.
            ValidateControls();
            using(new CxWaitCursor())
            {
                WriteDataToDefinition(Definition);
                ((CxServerPropertiesDefinition)Definition).Validate();

                // The success message appears only when neither the control checks nor the
                // definition's Validate threw.
                CxUtils.ShowValidationOk(this, "GS ETLRunner Server properties are valid.");
            }
        }
        protected override string GetFormTopic()
        {
            // Names the help topic opened for this form.
            return "Using GS ETLFlowDesigner_4_3_1_1.htm";
        }
    }
}
