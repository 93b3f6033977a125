/*
 * Shows a single borderless, centred, image-filled splash window, tracked through static fields.
 * ShowSplash builds the form, sizes it to the image, shows it, pumps pending messages so it
 * paints, and makes it CxUtils.MainForm. Destroy closes and disposes the form and the image, and
 * resets the static state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner {
	public class CxSplashForm : CxBaseForm {
		protected static CxSplashForm m_Splash;
		protected static Image m_Image;
		protected PictureBox pbMain;
		private System.ComponentModel.Container components = null;

		public CxSplashForm () {
			InitializeComponent ();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent () {
			this.pbMain = new PictureBox ();
			this.SuspendLayout();
			// 
			// pbMain
			// 
			this.pbMain.BackColor = Color.SkyBlue;
			this.pbMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbMain.Name = "pbMain";
			this.pbMain.Size = new System.Drawing.Size(292, 273);
			this.pbMain.TabIndex = 6;
			this.pbMain.TabStop = false;
			// 
			// CxSplashForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pbMain});
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "CxSplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "CxSplashForm";
			this.Closed += new System.EventHandler (this.CxSplashForm_Closed);
			this.ResumeLayout(false);

		}

		public static CxSplashForm ShowSplash (Image image) {
			m_Image = image;
			m_Splash = new CxSplashForm ();
			m_Splash.pbMain.Image = m_Image;
			// With a null image the form keeps its designer size of 292x273.
			if (m_Image != null)
				m_Splash.Size = m_Image.Size;
			m_Splash.Show ();
			// Pending window messages are processed here so the splash paints before the caller
			// goes on with its own work.
			Application.DoEvents ();
			CxUtils.MainForm = m_Splash;
			return m_Splash;
		}

		private void CxSplashForm_Closed (object sender, EventArgs e) {
			Application.DoEvents ();
		}

		public static void Destroy () {
			if (m_Splash != null) {
				m_Splash.Close ();
				m_Splash.Dispose ();
				// The image passed to ShowSplash is disposed here, so callers must not use it
				// after Destroy.
				if (m_Image != null)
					m_Image.Dispose ();
				// MainForm is cleared only if it still points at the splash, so a main form
				// assigned in the meantime is kept.
				if (CxUtils.MainForm == m_Splash)
					CxUtils.MainForm = null;
				m_Splash = null;
			}
		}
	}
}
