/*
 * Builds a base form with three 8-bit image lists, a 24x24 palette list and two 32x32 lists for
 * enabled and disabled icons, and exposes them through virtual read-only properties for the image
 * list container interface. All three lists are created in the components container, so disposing
 * the form disposes them too.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Base form that holds the palette, enabled and disabled icon image lists.
	/// </summary>
	public class CxAbstractImageListForm: CxBaseForm, IxImageListContainer
	{

		protected ImageList ilPalette;
        protected ImageList ilEnabledIcons;
		protected ImageList ilDisabledIcons;
		private System.ComponentModel.IContainer components = null;
		//.........................................................................

		public CxAbstractImageListForm()
		{
			// Until this runs, the three image list properties return null.
			InitializeComponent();
		}
		//.........................................................................


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
//.........................................................................

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ilPalette = new System.Windows.Forms.ImageList(this.components);
			this.ilEnabledIcons = new System.Windows.Forms.ImageList(this.components);
			this.ilDisabledIcons = new System.Windows.Forms.ImageList(this.components);
			// 
			// ilPalette
			// 
			this.ilPalette.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilPalette.ImageSize = new System.Drawing.Size(24, 24);
			this.ilPalette.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilEnabledIcons
			// 
			this.ilEnabledIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilEnabledIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.ilEnabledIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilDisabledIcons
			// 
			this.ilDisabledIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilDisabledIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.ilDisabledIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CxAbstractImageListForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "CxAbstractImageListForm";
			this.Text = "Image List Form";

		}
		#endregion
		//.........................................................................

		public virtual ImageList PaletteIconsImageList
		{
			get
			{
				return ilPalette;
			}
		}


		/// <summary>
		/// Subclasses may override these getters to supply other lists.
		/// </summary>
		public virtual ImageList EnabledIconsImageList
		{
			get
			{
				return ilEnabledIcons;
			}
		}

		public virtual ImageList DisabledIconsImageList
		{
			get
			{
				return ilDisabledIcons;
			}
		}
		//.........................................................................


	}
}
