using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer {
	/// <summary>
	/// About form for the log viewer; only the icon index differs from the base form.
	/// </summary>
	public class CxViewerAboutForm : CxAbstractAboutForm {
        private System.ComponentModel.IContainer components = null;

		public CxViewerAboutForm()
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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

        /// <summary>
        /// Index into the base form's icon list for this application.
        /// </summary>
        protected override int GetAppIconIndex() {
            return 1;
        }
    }
}
