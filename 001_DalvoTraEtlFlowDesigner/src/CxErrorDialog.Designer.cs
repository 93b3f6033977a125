namespace DalvoTra.EtlFlowDesigner
{
	partial class CxErrorDialog {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pbError = new System.Windows.Forms.PictureBox();
			this.pbInfo = new System.Windows.Forms.PictureBox();
			this.edMessage = new System.Windows.Forms.TextBox();
			this.pnDetails = new System.Windows.Forms.Panel();
			this.rtDetails = new System.Windows.Forms.RichTextBox();
			this.btDetails = new System.Windows.Forms.Button();
			this.pnMain.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.edMessage,
																				 this.pbError,
																				 this.pbInfo});
			this.pnMain.Size = new System.Drawing.Size(420, 120);
			// 
			// pbError
			// 
			this.pbError.Location = new System.Drawing.Point(10, 10);
			this.pbError.Name = "pbError";
			this.pbError.Size = new System.Drawing.Size(32, 32);
			this.pbError.TabIndex = 1;
			this.pbError.TabStop = false;
			// 
			// pbInfo
			// 
			this.pbInfo.Location = new System.Drawing.Point(10, 10);
			this.pbInfo.Name = "pbInfo";
			this.pbInfo.Size = new System.Drawing.Size(32, 32);
			this.pbInfo.TabIndex = 2;
			this.pbInfo.TabStop = false;
			// 
			// edMessage
			// 
			this.edMessage.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.edMessage.BackColor = System.Drawing.SystemColors.Control;
			this.edMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edMessage.Location = new System.Drawing.Point(52, 10);
			this.edMessage.Multiline = true;
			this.edMessage.Name = "edMessage";
			this.edMessage.ReadOnly = true;
			this.edMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edMessage.Size = new System.Drawing.Size(363, 100);
			this.edMessage.TabIndex = 0;
			this.edMessage.Text = "";
			// 
			// pnDetails
			// 
			this.pnDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.rtDetails});
			this.pnDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnDetails.DockPadding.Left = 10;
			this.pnDetails.DockPadding.Right = 5;
			this.pnDetails.Location = new System.Drawing.Point(0, 120);
			this.pnDetails.Name = "pnDetails";
			this.pnDetails.Size = new System.Drawing.Size(420, 140);
			this.pnDetails.TabIndex = 2;
			// 
			// rtDetails
			// 
			this.rtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtDetails.Name = "rtDetails";
			this.rtDetails.ReadOnly = true;
			this.rtDetails.Size = new System.Drawing.Size(405, 140);
			this.rtDetails.TabIndex = 0;
			this.rtDetails.Text = "";
			this.rtDetails.WordWrap = false;
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.Add(this.btDetails);
			this.pnBottom.Location = new System.Drawing.Point(0, 260);
			this.pnBottom.Size = new System.Drawing.Size(420, 39);
			// 
			// btDetails
			// 
			this.btDetails.Location = new System.Drawing.Point(10, 9);
			this.btDetails.Name = "btDetails";
			this.btDetails.Size = new System.Drawing.Size(75, 23);
			this.btDetails.TabIndex = 2;
			this.btDetails.Text = "Details >>";
			this.btDetails.Click += new System.EventHandler(this.btDetails_Click);
			// 
			// CxErrorDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(420, 299);
			this.Controls.Add(this.pnDetails);
			this.Controls.SetChildIndex(this.pnDetails, 1);
			this.Name = "CxErrorDialog";
			this.Text = "Error";
			this.pnMain.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.pnDetails.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
