/*
 * Holds three image lists loaded from the form's resources: a palette list with 28x28 images, plus
 * enabled and disabled icon lists. The constants are the icon positions that action definitions
 * return from GetImageIndex, so reordering images in the resource streams changes which icon each
 * action shows.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace DalvoTra.EtlFlowDesigner._Standard {
	public class CxImageListForm : CxAbstractImageListForm {
		/// <summary>
		/// The indexes run from 0 to 13 with no gaps.
		/// </summary>
		public const int ABSTRACT_SQL_ICON_INDEX       = 0;
		public const int ORACLE_ICON_INDEX             = 1;
		public const int DTS_ICON_INDEX                = 2;
		public const int INFA_ICON_INDEX               = 3;
		public const int MSBCP_ICON_INDEX              = 4;
		public const int EXE_ICON_INDEX                = 5;
		public const int ORACLE_LOADER_ICON_INDEX      = 6;
		public const int ORACLE_PROFILER_ICON_INDEX    = 7;
		public const int SQL_TO_CSV_ICON_INDEX         = 8;

		public const int MSSQL_ICON_INDEX              = 9;
		public const int MSOLAP_ICON_INDEX             =10;

		public const int EMPTY_ICON_INDEX              =11;
		public const int EMPTY_FAILED_ICON_INDEX       =12;

		public const int DECISION_STREAM_ICON_INDEX    =13;
		private System.ComponentModel.IContainer components = null;

		public CxImageListForm() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxImageListForm));
			this.ilPalette.ImageSize = new System.Drawing.Size(28, 28);
			this.ilPalette.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPalette.ImageStream")));
			this.ilEnabledIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilEnabledIcons.ImageStream")));
			this.ilDisabledIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDisabledIcons.ImageStream")));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "CxImageListForm";
		}
		#endregion
	}
}
