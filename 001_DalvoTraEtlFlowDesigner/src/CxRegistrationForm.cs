/*
 * Shows a registration dialog: the user picks a product type, sees or types the first key row,
 * types the second row, and registers. The static helpers probe product types from Professional
 * down to 0. For each type they rebuild the shared static registration object and stop at the
 * first one whose validation code is not negative. Every helper overwrites m_ProductType and
 * m_RegClass, so calling one changes the object the form uses afterwards. A second form only loads
 * an image list holding a scheduler icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner 
{
	public class CxRegistrationForm : CxBaseForm
	{
		#region Data

		/// <summary>
		/// Shared by every instance and the static helpers. DoValidate, IsDateLimited,
		/// IsDemoVersion, GetExpirationDaysLeft and the combo handler all reassign both fields.
		/// </summary>
		protected static NxProductType	m_ProductType = NxProductType.Demo;
		protected static GSRegistration	m_RegClass    = new GSRegistration(GetRegistrationName(m_ProductType.ToString()));
		/// <summary>
		/// Reset to false at the start of each Register and set true only after a successful one.
		/// </summary>
		public    static bool m_Registered			  = false;

		/// <summary>
		/// Last validation result. The Closing handler reads it to decide whether closing just ends
		/// the dialog or quits the application.
		/// </summary>
		protected NxRegistrationStatus m_Status;

		protected System.Windows.Forms.Panel pnBottom;
		protected System.Windows.Forms.Panel pnTop;
		protected System.Windows.Forms.Panel pnMain;
		protected System.Windows.Forms.Label lbPreStatus;
		protected System.Windows.Forms.Label lbStatus;
		protected System.Windows.Forms.TextBox edSN_1_1;
		protected System.Windows.Forms.TextBox edSN_1_2;
		protected System.Windows.Forms.TextBox edSN_1_3;
		protected System.Windows.Forms.TextBox edSN_2_2;
		protected System.Windows.Forms.TextBox edSN_2_3;
		protected System.Windows.Forms.TextBox edSN_2_1;
		protected System.Windows.Forms.TextBox edSN_2_4;
		protected System.Windows.Forms.Button btRegister;
		protected System.Windows.Forms.Button btQuit;
		protected System.Windows.Forms.Label lbStep1;
		protected System.Windows.Forms.Label lbProductType;
		protected System.Windows.Forms.ComboBox cbProductType;
		private System.Windows.Forms.Label lbStep2;
		private System.Windows.Forms.Label lbPhoneNumber;
		protected System.Windows.Forms.LinkLabel lbWebLink;
		private System.Windows.Forms.Label lbStep3;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Construction & Destruction

		public CxRegistrationForm() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) 
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() 
		{
			this.pnBottom = new System.Windows.Forms.Panel();
			this.btRegister = new System.Windows.Forms.Button();
			this.btQuit = new System.Windows.Forms.Button();
			this.pnTop = new System.Windows.Forms.Panel();
			this.lbStatus = new System.Windows.Forms.Label();
			this.lbPreStatus = new System.Windows.Forms.Label();
			this.pnMain = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbStep3 = new System.Windows.Forms.Label();
			this.lbPhoneNumber = new System.Windows.Forms.Label();
			this.lbWebLink = new System.Windows.Forms.LinkLabel();
			this.lbStep2 = new System.Windows.Forms.Label();
			this.cbProductType = new System.Windows.Forms.ComboBox();
			this.lbProductType = new System.Windows.Forms.Label();
			this.lbStep1 = new System.Windows.Forms.Label();
			this.edSN_2_4 = new System.Windows.Forms.TextBox();
			this.edSN_1_2 = new System.Windows.Forms.TextBox();
			this.edSN_1_1 = new System.Windows.Forms.TextBox();
			this.edSN_1_3 = new System.Windows.Forms.TextBox();
			this.edSN_2_2 = new System.Windows.Forms.TextBox();
			this.edSN_2_3 = new System.Windows.Forms.TextBox();
			this.edSN_2_1 = new System.Windows.Forms.TextBox();
			this.pnBottom.SuspendLayout();
			this.pnTop.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					this.btRegister,
																																					this.btQuit});
			this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnBottom.Location = new System.Drawing.Point(0, 220);
			this.pnBottom.Name = "pnBottom";
			this.pnBottom.Size = new System.Drawing.Size(298, 40);
			this.pnBottom.TabIndex = 2;
			// 
			// btRegister
			// 
			this.btRegister.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btRegister.Location = new System.Drawing.Point(135, 8);
			this.btRegister.Name = "btRegister";
			this.btRegister.TabIndex = 0;
			this.btRegister.Text = "Register";
			this.btRegister.Click += new System.EventHandler(this.btRegister_Click);
			// 
			// btQuit
			// 
			this.btQuit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btQuit.Location = new System.Drawing.Point(215, 8);
			this.btQuit.Name = "btQuit";
			this.btQuit.TabIndex = 1;
			this.btQuit.Text = "Quit";
			this.btQuit.Click += new System.EventHandler(this.btQuit_Click);
			// 
			// pnTop
			// 
			this.pnTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				 this.lbStatus,
																																				 this.lbPreStatus});
			this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTop.Name = "pnTop";
			this.pnTop.Size = new System.Drawing.Size(298, 36);
			this.pnTop.TabIndex = 0;
			// 
			// lbStatus
			// 
			this.lbStatus.AutoSize = true;
			this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lbStatus.Location = new System.Drawing.Point(201, 15);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(70, 13);
			this.lbStatus.TabIndex = 1;
			this.lbStatus.Text = "unregistered";
			// 
			// lbPreStatus
			// 
			this.lbPreStatus.AutoSize = true;
			this.lbPreStatus.Location = new System.Drawing.Point(10, 15);
			this.lbPreStatus.Name = "lbPreStatus";
			this.lbPreStatus.Size = new System.Drawing.Size(191, 13);
			this.lbPreStatus.TabIndex = 0;
			this.lbPreStatus.Text = "Your copy of GS ETLFlowDesigner is";
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				 this.label1,
																																				 this.lbStep3,
																																				 this.lbPhoneNumber,
																																				 this.lbWebLink,
																																				 this.lbStep2,
																																				 this.cbProductType,
																																				 this.lbProductType,
																																				 this.lbStep1,
																																				 this.edSN_2_4,
																																				 this.edSN_1_2,
																																				 this.edSN_1_1,
																																				 this.edSN_1_3,
																																				 this.edSN_2_2,
																																				 this.edSN_2_3,
																																				 this.edSN_2_1});
			this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMain.Location = new System.Drawing.Point(0, 36);
			this.pnMain.Name = "pnMain";
			this.pnMain.Size = new System.Drawing.Size(298, 184);
			this.pnMain.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(25, 95);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(269, 28);
			this.label1.TabIndex = 7;
			this.label1.Text = "If you have already obtained the registration code(s), please enter them below:";
			// 
			// lbStep3
			// 
			this.lbStep3.AutoSize = true;
			this.lbStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lbStep3.Location = new System.Drawing.Point(10, 95);
			this.lbStep3.Name = "lbStep3";
			this.lbStep3.Size = new System.Drawing.Size(14, 13);
			this.lbStep3.TabIndex = 6;
			this.lbStep3.Text = "3.";
			// 
			// lbPhoneNumber
			// 
			this.lbPhoneNumber.AutoSize = true;
			this.lbPhoneNumber.Location = new System.Drawing.Point(25, 75);
			this.lbPhoneNumber.Name = "lbPhoneNumber";
			this.lbPhoneNumber.Size = new System.Drawing.Size(107, 13);
			this.lbPhoneNumber.TabIndex = 5;
			this.lbPhoneNumber.Text = "or call 555.010.0199";
			// 
			// lbWebLink
			// 
			this.lbWebLink.AutoSize = true;
			this.lbWebLink.Location = new System.Drawing.Point(25, 56);
			this.lbWebLink.Name = "lbWebLink";
			this.lbWebLink.Size = new System.Drawing.Size(211, 13);
			this.lbWebLink.TabIndex = 4;
			this.lbWebLink.TabStop = true;
			this.lbWebLink.Text = "Contact us to request registration code(s)";
			this.lbWebLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbWebLink_LinkClicked);
			// 
			// lbStep2
			// 
			this.lbStep2.AutoSize = true;
			this.lbStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lbStep2.Location = new System.Drawing.Point(10, 56);
			this.lbStep2.Name = "lbStep2";
			this.lbStep2.Size = new System.Drawing.Size(14, 13);
			this.lbStep2.TabIndex = 3;
			this.lbStep2.Text = "2.";
			// 
			// cbProductType
			// 
			this.cbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductType.Location = new System.Drawing.Point(25, 27);
			this.cbProductType.Name = "cbProductType";
			this.cbProductType.Size = new System.Drawing.Size(223, 21);
			this.cbProductType.TabIndex = 2;
			this.cbProductType.SelectedIndexChanged += new System.EventHandler(this.cbProductType_SelectedIndexChanged);
			// 
			// lbProductType
			// 
			this.lbProductType.AutoSize = true;
			this.lbProductType.Location = new System.Drawing.Point(25, 10);
			this.lbProductType.Name = "lbProductType";
			this.lbProductType.Size = new System.Drawing.Size(162, 13);
			this.lbProductType.TabIndex = 1;
			this.lbProductType.Text = "Please select your product type";
			// 
			// lbStep1
			// 
			this.lbStep1.AutoSize = true;
			this.lbStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lbStep1.Location = new System.Drawing.Point(10, 10);
			this.lbStep1.Name = "lbStep1";
			this.lbStep1.Size = new System.Drawing.Size(14, 13);
			this.lbStep1.TabIndex = 0;
			this.lbStep1.Text = "1.";
			// 
			// edSN_2_4
			// 
			this.edSN_2_4.Location = new System.Drawing.Point(250, 154);
			this.edSN_2_4.MaxLength = 2;
			this.edSN_2_4.Name = "edSN_2_4";
			this.edSN_2_4.Size = new System.Drawing.Size(40, 20);
			this.edSN_2_4.TabIndex = 14;
			this.edSN_2_4.Text = "";
			// 
			// edSN_1_2
			// 
			this.edSN_1_2.Location = new System.Drawing.Point(100, 128);
			this.edSN_1_2.MaxLength = 4;
			this.edSN_1_2.Name = "edSN_1_2";
			this.edSN_1_2.Size = new System.Drawing.Size(70, 20);
			this.edSN_1_2.TabIndex = 9;
			this.edSN_1_2.Text = "";
			// 
			// edSN_1_1
			// 
			this.edSN_1_1.Location = new System.Drawing.Point(25, 128);
			this.edSN_1_1.MaxLength = 4;
			this.edSN_1_1.Name = "edSN_1_1";
			this.edSN_1_1.Size = new System.Drawing.Size(70, 20);
			this.edSN_1_1.TabIndex = 8;
			this.edSN_1_1.Text = "";
			// 
			// edSN_1_3
			// 
			this.edSN_1_3.Location = new System.Drawing.Point(175, 128);
			this.edSN_1_3.MaxLength = 4;
			this.edSN_1_3.Name = "edSN_1_3";
			this.edSN_1_3.Size = new System.Drawing.Size(70, 20);
			this.edSN_1_3.TabIndex = 10;
			this.edSN_1_3.Text = "";
			// 
			// edSN_2_2
			// 
			this.edSN_2_2.Location = new System.Drawing.Point(100, 154);
			this.edSN_2_2.MaxLength = 4;
			this.edSN_2_2.Name = "edSN_2_2";
			this.edSN_2_2.Size = new System.Drawing.Size(70, 20);
			this.edSN_2_2.TabIndex = 12;
			this.edSN_2_2.Text = "";
			// 
			// edSN_2_3
			// 
			this.edSN_2_3.Location = new System.Drawing.Point(175, 154);
			this.edSN_2_3.MaxLength = 4;
			this.edSN_2_3.Name = "edSN_2_3";
			this.edSN_2_3.Size = new System.Drawing.Size(70, 20);
			this.edSN_2_3.TabIndex = 13;
			this.edSN_2_3.Text = "";
			// 
			// edSN_2_1
			// 
			this.edSN_2_1.Location = new System.Drawing.Point(25, 154);
			this.edSN_2_1.MaxLength = 4;
			this.edSN_2_1.Name = "edSN_2_1";
			this.edSN_2_1.Size = new System.Drawing.Size(70, 20);
			this.edSN_2_1.TabIndex = 11;
			this.edSN_2_1.Text = "";
			// 
			// CxRegistrationForm
			// 
			this.AcceptButton = this.btRegister;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btQuit;
			this.ClientSize = new System.Drawing.Size(298, 260);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.pnMain,
																																	this.pnTop,
																																	this.pnBottom});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CxRegistrationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Registration";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CxRegistrationForm_Closing);
			this.pnBottom.ResumeLayout(false);
			this.pnTop.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Public properties

		/// <summary>
		/// Joins the three first-row boxes. Each box holds at most 4 characters, so the result is
		/// up to 12 characters.
		/// </summary>
		protected string KeyPart1 {
			get { return edSN_1_1.Text + edSN_1_2.Text + edSN_1_3.Text;}
		}

		#endregion

		#region Utils

		private void lbWebLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Index 0 gives "10201", index 1 gives "10202", and so on. The key goes into the link
			// only for indices other than 0, which are the ones where SetControlState fills the
			// first row from the hardware key.
			string productTypeID = "1020" + (this.cbProductType.SelectedIndex + 1).ToString();
			string webLink = "http://www.registration.example/products/registration.asp?ID=" + productTypeID;
			if(productTypeID != "10201")
				webLink = webLink + "&key=" + KeyPart1;
			System.Diagnostics.Process.Start(webLink);
		}

		private void btRegister_Click(object sender, System.EventArgs e) {	Register(); }

		protected void Register()
		{
			string key1 = this["SN_1_1"] + this["SN_1_2"] + this["SN_1_3"];
			string key2 = this["SN_2_1"] + this["SN_2_2"] + this["SN_2_3"] + this["SN_2_4"];
			m_Registered = false;
			// DoValidate also reassigns m_RegClass. On success, Register is therefore called on
			// the object for the product type whose validation returned 0.
			NxRegistrationStatus status = DoValidate(key1, key2);
			// On failure an exception carries the message and the control to focus: the first-row
			// box if it is editable, otherwise the first box of the second row.
			if(status == NxRegistrationStatus.Registered)
			{
				m_Status = status;
				m_RegClass.Register(key1, key2);
				m_Registered = true;
				// m_Status is Registered at this point, so the Closing handler lets the dialog
				// close without exiting the application.
				this.Close();
			}
			else
				throw new ExValidationException(status == NxRegistrationStatus.Expired ? "Registration code is expired" : "Registration code is invalid", !this.edSN_1_1.ReadOnly ? (Control)this.edSN_1_1 : (Control)this.edSN_2_1);
		}

		protected override void AlterContents()
		{
			base.AlterContents ();
			this.Text = "GS ETLRunner Registration";
			this.lbPreStatus.Text = String.Format("Your copy of {0} is", "GS ETLRunner");
			// Filling the combo raises SelectedIndexChanged, which already resets the boxes.
			// SetStatus then runs static probes that reassign m_RegClass, and SetControlState runs
			// last, so it reads the hardware key from the object they left behind.
			FillProductTypes();
			SetStatus();
			SetControlState();
			// Places the status label just after the measured width of the prefix text plus two
			// spaces, adding 3 pixels when ClearType is on.
			Size	extent = TextRenderer.MeasureText(lbPreStatus.Text + "  ", lbPreStatus.Font);
			this.lbStatus.Left = lbPreStatus.Left + extent.Width + (CxUtils.IsClearTypeEnabled() ? 3 : 0);
		}

		protected void SetStatus()
		{
			m_Status = DoValidate();

			lbStatus.Text = GetStatusMessage(m_Status);
			// Red text for anything not fully registered, demo keys included. Only a full
			// registration relabels Quit as Cancel.
			if(m_Status != NxRegistrationStatus.Registered || IsDemoVersion())
				lbStatus.ForeColor = Color.Red;
			else
				btQuit.Text = "Cancel";
		}
		
		protected void SetControlState()
		{
			// Only index 0 lets the user type the first row. For any other index it shows the
			// hardware key split into three 4-character parts, which needs a key of at least 12
			// characters or Substring throws. The second row is always cleared.
			edSN_1_1.ReadOnly = this.cbProductType.SelectedIndex != 0;
			edSN_1_2.ReadOnly = edSN_1_1.ReadOnly;
			edSN_1_3.ReadOnly = edSN_1_1.ReadOnly;
			if(edSN_1_1.ReadOnly && m_RegClass != null)
			{
				string hardwareKey = m_RegClass.GetHardwareDependentKey();
				this.edSN_1_1.Text = hardwareKey.Substring(0, 4);
				this.edSN_1_2.Text = hardwareKey.Substring(4, 4);
				this.edSN_1_3.Text = hardwareKey.Substring(8, 4);
			}
			else
			{
				this.edSN_1_1.Text = "";
				this.edSN_1_2.Text = "";
				this.edSN_1_3.Text = "";
			}
			this.edSN_2_1.Text = "";
			this.edSN_2_2.Text = "";
			this.edSN_2_3.Text = "";
			this.edSN_2_4.Text = "";
		}
		
		/// <summary>
		/// Codes map as 0 Registered, 1 Unregistered, 2 Expired; anything else, including -1 from
		/// every type, maps to InvalidCodes. Example: Professional returns -1 and the next type
		/// returns 2, so the loop stops there and the result is Expired.
		/// </summary>
		public static NxRegistrationStatus DoValidate(string key1, string key2)
		{
			int	err = -1;
			for(int i = (int)NxProductType.Professional; i > -1; i--)
			{
				m_ProductType = (NxProductType)i;
				m_RegClass = new GSRegistration(GetRegistrationName(m_ProductType.ToString()));
				err = key1 == null ? m_RegClass.ValidateKey() : m_RegClass.ValidateKey(key1, key2);
				if(err > -1)
					break;
			}
			// The product type falls back to Demo, but m_RegClass stays the object built for type
			// 0 in the last pass.
			if(err == -1)
				m_ProductType = NxProductType.Demo;
			return err == 0 ? NxRegistrationStatus.Registered : err == 1 ? NxRegistrationStatus.Unregistered : err == 2 ? NxRegistrationStatus.Expired : NxRegistrationStatus.InvalidCodes;
		}

		/// <summary>
		/// Null keys make each probe validate whatever key is already stored.
		/// </summary>
		public static NxRegistrationStatus DoValidate()		{ return DoValidate(null, null); }

		private void CxRegistrationForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing while Registered proceeds normally. Any other status ends the whole
			// application, so dismissing the dialog without registering quits.
			if(m_Status == NxRegistrationStatus.Registered)
				e.Cancel = !(m_Status == NxRegistrationStatus.Registered);
			else
			{
				// Mono's Application.Exit raises Closing again on this form: the handler leaves first.
				this.Closing -= new System.ComponentModel.CancelEventHandler(this.CxRegistrationForm_Closing);
				Application.Exit();
			}
		}

		private void btQuit_Click(object sender, System.EventArgs e)	{ this.Close(); }

		protected string GetStatusMessage(NxRegistrationStatus status)
		{
			// Driven by m_Status. Registered demo keys read "evaluation" plus the days-left
			// suffix, Expired reads "expired", and every other status reads "unregistered".
			return m_Status == NxRegistrationStatus.Registered && IsDemoVersion() ? "evaluation" + GetExpirationDaysLeft() :
					 m_Status == NxRegistrationStatus.Registered	? "registered" :
					 m_Status == NxRegistrationStatus.Expired		? "expired" : "unregistered";
		}

		/// <summary>
		/// Uses stored key parts 0 and 1 of the type where the probe stopped, or of type 0. Returns
		/// true when their expiration date is earlier than MAX_EXPIRATION_DATE, and false when
		/// either part is empty.
		/// </summary>
		public static bool IsDateLimited()
		{
			int		err		= -1;
			string	key1	= null;
			string	key2	= null;
			for(int i = (int)NxProductType.Professional; i > -1; i--)
			{
				m_ProductType = (NxProductType)i;
				m_RegClass = new GSRegistration(GetRegistrationName(m_ProductType.ToString()));
				key1	   = m_RegClass.GetCurrentKeyValue(0);
				key2	   = m_RegClass.GetCurrentKeyValue(1);
				err		   = key1 == null ? m_RegClass.ValidateKey() : m_RegClass.ValidateKey(key1, key2);
				if(err > -1)
					break;
			}
			if(err == -1)
				m_ProductType = NxProductType.Demo;
			if(CxUtils.NotEmpty(key1) && CxUtils.NotEmpty(key2))
			{
				byte		MajorVer;
				DateTime	KeyExpirationDate;
				byte[]		Array;
				m_RegClass.GetKeyProperties(key1, key2, out MajorVer, out KeyExpirationDate, out Array);
				return KeyExpirationDate < GSRegistration.MAX_EXPIRATION_DATE;
			}
			return false;
		}

		public static bool IsDemoVersion()
		{
			int		err		= -1;
			string	key1	= null;
			string	key2	= null;
			for(int i = (int)NxProductType.Professional; i > -1; i--)
			{
				m_ProductType = (NxProductType)i;
				m_RegClass = new GSRegistration(GetRegistrationName(m_ProductType.ToString()));
				key1	   = m_RegClass.GetCurrentKeyValue(0);
				key2	   = m_RegClass.GetCurrentKeyValue(1);
				err		   = key1 == null ? m_RegClass.ValidateKey() : m_RegClass.ValidateKey(key1, key2);
				if(err > -1)
					break;
			}
			if(err == -1)
				m_ProductType = NxProductType.Demo;
			err = -1;
			if(CxUtils.NotEmpty(key1) && CxUtils.NotEmpty(key2))
			{
				// Replaces the shared m_RegClass with the Demo object, which later callers then
				// use. The result is true only when the stored keys validate with code 0 against
				// the Demo name.
				m_RegClass = new GSRegistration(GetRegistrationName(NxProductType.Demo.ToString()));
				err = key1 == null ? m_RegClass.ValidateKey() : m_RegClass.ValidateKey(key1, key2);
				return err == 0;
			}
			return false;
		}
		
		public static string GetExpirationDaysLeft()
		{
			int		err		= -1;
			string	key1	= null;
			string	key2	= null;
			for(int i = (int)NxProductType.Professional; i > -1; i--)
			{
				m_ProductType = (NxProductType)i;
				m_RegClass = new GSRegistration(GetRegistrationName(m_ProductType.ToString()));
				key1	   = m_RegClass.GetCurrentKeyValue(0);
				key2	   = m_RegClass.GetCurrentKeyValue(1);
				err		   = key1 == null ? m_RegClass.ValidateKey() : m_RegClass.ValidateKey(key1, key2);
				if(err > -1)
					break;
			}
			if(err == -1)
				m_ProductType = NxProductType.Demo;
			string	daysLeft = "";
			if(CxUtils.NotEmpty(key1) && CxUtils.NotEmpty(key2))
			{
				byte		MajorVer;
				DateTime	KeyExpirationDate;
				byte[]		Array;
				m_RegClass.GetKeyProperties(key1, key2, out MajorVer, out KeyExpirationDate, out Array);
				if(KeyExpirationDate < GSRegistration.MAX_EXPIRATION_DATE)
				{
					// Whole days until expiry plus one, never below 0. Expiry 2.5 days ahead gives
					// Days 2, so 3 and " (3 days left)". Expiry in the past gives " (0 day left)",
					// because only values above 1 take the plural.
					int nDays = Math.Max(0, (KeyExpirationDate - DateTime.Now).Days + 1);
					daysLeft = nDays > 1 ? " (" + nDays.ToString() + " days left)" : " (" + nDays.ToString() + " day left)";
				}
			}
			return daysLeft;
		}
		
		protected override string GetFormTopic()  { return("GettingStarted_Installing and Registering.htm"); }

		protected void FillProductTypes()
		{
			this.cbProductType.Text = "";
			cbProductType.Items.Clear();
			// Items are added in enum order, so a combo index equals the enum value; the
			// ProductType getter and the casts here rely on that.
			for(int i = 0; i <= (int)NxProductType.Professional; i++)
				cbProductType.Items.Add(((NxProductType)i).ToString());
				
			// Clear leaves the index at -1, so this assignment always raises SelectedIndexChanged.
			cbProductType.SelectedIndex = (int)m_ProductType;
		}

		protected string ProductType
		{
			get { return ((NxProductType)cbProductType.SelectedIndex).ToString(); }
			set
			{
				// Only the exact string "Professional" maps to Professional; any other value
				// becomes Demo.
				m_ProductType = StringToProductType(value);
				cbProductType.SelectedIndex = (int)m_ProductType;
			}
		}

		private void cbProductType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_ProductType = (NxProductType)cbProductType.SelectedIndex;
			// The name is built from the string of the newly selected enum value.
			m_RegClass = new GSRegistration(GetRegistrationName(this.ProductType));
			SetControlState();
		}

		/// <summary>
		/// A fixed prefix, then the type with a space on each side, then a fixed version suffix. A
		/// null or empty type leaves a single space.
		/// </summary>
		protected static string GetRegistrationName(string productType) { return "GS ETLRunner" + (CxUtils.NotEmpty(productType) ? " " + productType + " " : " ") + "ver 2.3.0"; }
		public static NxProductType StringToProductType(string productType) { return productType == NxProductType.Professional.ToString() ? NxProductType.Professional : NxProductType.Demo; }
		#endregion
	}

	/// <summary>
	/// Hosts an image list loaded from this form's resources; the form is not meant to be shown.
	/// </summary>
	public class CxResourceForm : CxBaseForm
	{
		#region Data
		protected const int ICON_INDEX_SCHEDULER = 0;

		private System.Windows.Forms.ImageList ilSchedulerIcon;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Construction & Destruction

		public CxResourceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Each call constructs a new form so its image list loads from resources, then hands back
		/// that list together with index 0.
		/// </summary>
		static public void GetSchedulerIcon(out ImageList imageList, out int imageIndex)	{ CxResourceForm o = new CxResourceForm(); imageList = o.ilSchedulerIcon; imageIndex = ICON_INDEX_SCHEDULER; }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxResourceForm));
			this.ilSchedulerIcon = new System.Windows.Forms.ImageList(this.components);
			// 
			// ilSchedulerIcon
			// 
			this.ilSchedulerIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilSchedulerIcon.ImageSize = new System.Drawing.Size(12, 12);
			this.ilSchedulerIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSchedulerIcon.ImageStream")));
			this.ilSchedulerIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CxResourceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "CxResourceForm";
			this.Text = "CxResourceForm";

		}
		#endregion
	}
}
