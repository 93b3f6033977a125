/*
 * Fills an About dialog when it is constructed. After the designer builds the controls,
 * CustomizeData copies the product name, version, company and runtime version from Application and
 * RuntimeEnvironment into the labels and window title. It also picks the logo from an image list
 * at the index GetAppIconIndex returns, and derived forms change the content by overriding those
 * two virtual methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace DalvoTra.EtlFlowDesigner {
	public partial class CxAbstractAboutForm : CxBaseForm {		
		
		public CxAbstractAboutForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, which creates the labels it writes to; because it
			// is virtual, a derived form's override runs here, before that form's own constructor
			// body.
			CustomizeData();
		}

		override protected void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		

		protected virtual void CustomizeData() {
			// If a BadImageFormatException is thrown partway through, the later assignments are
			// skipped and those controls keep their designer text while the form still opens.
			try {
				Text = "About " + Application.ProductName + "...";
				lbProductName.Text = Application.ProductName;
				lbVersion.Text = "Version " + Application.ProductVersion;
				lbCopyright.Text = String.Format("Copyright ® {0}, 2003", Application.CompanyName);
				lbNetVersion.Text = "Running under .NET Framework " + RuntimeEnvironment.GetSystemVersion();
				pbAppIcon.Image = ilAppIcons.Images[GetAppIconIndex()];
			}
			catch(System.BadImageFormatException) {
			}
		}

		private void lbHomePage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("www.dalvotra.com");	
		}

		#region Designer stuff

		protected System.Windows.Forms.Label lbProductName;
		protected System.Windows.Forms.Label lbCopyright;
		protected System.Windows.Forms.Label lbVersion;
		protected System.Windows.Forms.LinkLabel lbHomePage;
		protected System.Windows.Forms.PictureBox pbAppIcon;
		protected System.Windows.Forms.Button btOk;
		protected System.Windows.Forms.ImageList ilAppIcons;
		protected System.Windows.Forms.Label lbNetVersion;
		private System.Windows.Forms.GroupBox gbBevelCenter;
		private System.Windows.Forms.GroupBox gbBevelBottom;
		private System.Windows.Forms.Label lbWarning;
		private System.Windows.Forms.Label lbVisitUs;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;		

		#endregion Designer stuff

		protected virtual int GetAppIconIndex() {
			return 0;
        }

		/// <summary>
		/// Returns an empty string instead of throwing as the base version does, so pressing F1 on
		/// this dialog raises no exception.
		/// </summary>
		protected override string GetFormTopic() {
			return "";
        }

	}

}
