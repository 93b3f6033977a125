using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	public partial class CxErrorDialog : CxAbstractDialog {
		private System.Windows.Forms.Panel pnDetails;
			protected System.Windows.Forms.RichTextBox rtDetails;
		private System.Windows.Forms.TextBox edMessage;
		private System.Windows.Forms.Button btDetails;
		private System.Windows.Forms.PictureBox pbError;
		private System.Windows.Forms.PictureBox pbInfo;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CxErrorDialog()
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

		protected override void ChangeFormTitle() {
			this.Text = Definition.GetViewTitle();
		}

		public override bool Edit() {
			// Get the Cancel button out of the way
			btCancel.Location = new Point(-100, -100);

			// Fixing deed button properties
			btDetails.Enabled = 
				CxUtils.NotEmpty(((CxErrorDefinition)Definition).Details) ||
				FixingDeed != null;
			// A fix action takes over the button, so details cannot be expanded when FixingDeed is
			// set.
			btDetails.Text = FixingDeed == null ? "Details >>" : "Fix...";

			// Hide the Details panel
			pnDetails.Visible = false;

			// Resize the text area
			edMessage.Width = pnMain.Width - 5 - edMessage.Left;
			edMessage.Height = pnMain.Height - 10 - edMessage.Top;

			// Adjust the height of the window
			Height -= pnDetails.Height;

			// Hide the Error sign in case of an Information message
			if (((CxErrorDefinition)Definition).ErrorType == NxErrorType.Information) {
				pbError.Visible = false;
				// For Information messages, both the fix action and the details are unavailable.
				btDetails.Enabled = false;
			}

			// Run main routine
			return base.Edit();
		}

		private void btDetails_Click(object sender, System.EventArgs e) {
			// Fix the problem
			if (FixingDeed != null)
				FixingDeed();

			// Show details
			else {
				// Show the Details panel
				pnDetails.Visible = true;

				// Adjust the height of the window
				Height += pnDetails.Height;

				// Disabling the button stops a second click from adding the panel height again.
				btDetails.Enabled = false;
			}
		}

		protected override void ReadDataFromDefinition(IxDefinition definition) {
			// Run the main
			base.ReadDataFromDefinition(definition);

			// Line breaks are normalised because a multiline TextBox shows a lone LF as no break.
			this["Message"] = CxUtils.NormalizeCrLf(this["Message"]);
			this["Details"] = CxUtils.NormalizeCrLf(this["Details"]);

			// Resize the text area
			int LineCount = CxImports.SendMessage(edMessage.Handle, CxImports.EM_GETLINECOUNT,
				IntPtr.Zero, IntPtr.Zero);
			// The height is capped at 20 lines, so a longer message scrolls rather than growing
			// the window. With a 13-pixel font and 30 lines, the height is 13 × 20 = 260.
			int NeedHeight = (int)Math.Ceiling((double)(edMessage.Font.Height * Math.Min(LineCount, 20)));
			int HeightIncrement = NeedHeight - edMessage.Height;
			// The text box only grows here, so a short message keeps its designer height.
			if (HeightIncrement > 0) {
				edMessage.Height = NeedHeight;
				Height += HeightIncrement;
			}
		}


		/// <summary>
		/// This reads through Definition, so it fails unless Definition is a CxErrorDefinition.
		/// </summary>
		public CxFixingDeedDelegate FixingDeed {
			get { return ((CxErrorDefinition)Definition).FixingDeed;}
		}

		#region xi test descr
			protected override string GetFormTopic() {
				return "";
			}
		#endregion
	}
}
