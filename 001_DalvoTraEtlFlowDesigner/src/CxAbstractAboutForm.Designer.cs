namespace DalvoTra.EtlFlowDesigner {
	partial class CxAbstractAboutForm {

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxAbstractAboutForm));
			this.pbAppIcon = new System.Windows.Forms.PictureBox();
			this.lbProductName = new System.Windows.Forms.Label();
			this.lbVersion = new System.Windows.Forms.Label();
			this.lbCopyright = new System.Windows.Forms.Label();
			this.lbNetVersion = new System.Windows.Forms.Label();
			this.gbBevelCenter = new System.Windows.Forms.GroupBox();
			this.lbVisitUs = new System.Windows.Forms.Label();
			this.lbHomePage = new System.Windows.Forms.LinkLabel();
			this.lbWarning = new System.Windows.Forms.Label();
			this.gbBevelBottom = new System.Windows.Forms.GroupBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ilAppIcons = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// pbAppIcon
			// 
			this.pbAppIcon.Location = new System.Drawing.Point(12, 12);
			this.pbAppIcon.Name = "pbAppIcon";
			this.pbAppIcon.Size = new System.Drawing.Size(32, 32);
			this.pbAppIcon.TabIndex = 0;
			this.pbAppIcon.TabStop = false;
			// 
			// lbProductName
			// 
			this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbProductName.Location = new System.Drawing.Point(56, 12);
			this.lbProductName.Name = "lbProductName";
			this.lbProductName.Size = new System.Drawing.Size(290, 16);
			this.lbProductName.TabIndex = 1;
			this.lbProductName.Text = "Product Name";
			// 
			// lbVersion
			// 
			this.lbVersion.Location = new System.Drawing.Point(56, 30);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(290, 16);
			this.lbVersion.TabIndex = 2;
			this.lbVersion.Text = "Version";
			// 
			// lbCopyright
			// 
			this.lbCopyright.Location = new System.Drawing.Point(56, 48);
			this.lbCopyright.Name = "lbCopyright";
			this.lbCopyright.Size = new System.Drawing.Size(290, 16);
			this.lbCopyright.TabIndex = 3;
			this.lbCopyright.Text = "Copyright";
			// 
			// lbNetVersion
			// 
			this.lbNetVersion.Location = new System.Drawing.Point(56, 66);
			this.lbNetVersion.Name = "lbNetVersion";
			this.lbNetVersion.Size = new System.Drawing.Size(290, 16);
			this.lbNetVersion.TabIndex = 4;
			this.lbNetVersion.Text = "Running under .NET Framework";
			// 
			// gbBevelCenter
			// 
			this.gbBevelCenter.Location = new System.Drawing.Point(12, 90);
			this.gbBevelCenter.Name = "gbBevelCenter";
			this.gbBevelCenter.Size = new System.Drawing.Size(334, 2);
			this.gbBevelCenter.TabIndex = 5;
			this.gbBevelCenter.TabStop = false;
			// 
			// lbVisitUs
			// 
			this.lbVisitUs.AutoSize = true;
			this.lbVisitUs.Location = new System.Drawing.Point(12, 102);
			this.lbVisitUs.Name = "lbVisitUs";
			this.lbVisitUs.Size = new System.Drawing.Size(60, 13);
			this.lbVisitUs.TabIndex = 6;
			this.lbVisitUs.Text = "Visit us at:";
			// 
			// lbHomePage
			// 
			this.lbHomePage.AutoSize = true;
			this.lbHomePage.Location = new System.Drawing.Point(80, 102);
			this.lbHomePage.Name = "lbHomePage";
			this.lbHomePage.Size = new System.Drawing.Size(97, 13);
			this.lbHomePage.TabIndex = 7;
			this.lbHomePage.TabStop = true;
			this.lbHomePage.Text = "www.dalvotra.com";
			this.lbHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbHomePage_LinkClicked);
			// 
			// lbWarning
			// 
			this.lbWarning.Location = new System.Drawing.Point(12, 124);
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.Size = new System.Drawing.Size(334, 42);
			this.lbWarning.TabIndex = 8;
			this.lbWarning.Text = "Warning: this computer program is protected by copyright law and international treaties.";
			// 
			// gbBevelBottom
			// 
			this.gbBevelBottom.Location = new System.Drawing.Point(12, 170);
			this.gbBevelBottom.Name = "gbBevelBottom";
			this.gbBevelBottom.Size = new System.Drawing.Size(334, 2);
			this.gbBevelBottom.TabIndex = 9;
			this.gbBevelBottom.TabStop = false;
			// 
			// btOk
			// 
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Location = new System.Drawing.Point(271, 182);
			this.btOk.Name = "btOk";
			this.btOk.TabIndex = 10;
			this.btOk.Text = "OK";
			// 
			// ilAppIcons
			// 
			this.ilAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilAppIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.ilAppIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAppIcons.ImageStream")));
			this.ilAppIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CxAbstractAboutForm
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(358, 217);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btOk,
																		  this.gbBevelBottom,
																		  this.lbWarning,
																		  this.lbHomePage,
																		  this.lbVisitUs,
																		  this.gbBevelCenter,
																		  this.lbNetVersion,
																		  this.lbCopyright,
																		  this.lbVersion,
																		  this.lbProductName,
																		  this.pbAppIcon});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CxAbstractAboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
