/*
 * Borderless, topmost drop-down form that opens under an owner control, matches its width and
 * loads data through the supplied delegate. A choice is passed back through a static field shared
 * by all instances. SetResult stores the choice and hides the form when it is not null, and losing
 * focus with nothing chosen stores an empty string so the form also hides.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraGrid;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxAbstractDropDownForm.
	/// </summary>
	public class CxAbstractDropDownForm : CxBaseForm
	{
		#region Vars

		protected System.Windows.Forms.Panel pnMain;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected Control m_OwnerControl = null;
		protected Control m_DataPresentation = null;

		/// <summary>
		/// Static, so a value outlives each form and is seen by the next one until SetResult runs
		/// again.
		/// </summary>
		protected static object m_SelectedObject = null;  // StaticFix: Primarily used to pass results between CxDropdownForm and it's owner
		protected DxLoadDataDelegate m_LoadData;

		protected ImageList m_IconList;
		#endregion

		#region Constructor

		public CxAbstractDropDownForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public CxAbstractDropDownForm(Control owner, DxLoadDataDelegate loadData)
		{
			// set these first to proper fill grid
			m_LoadData = loadData;
			OwnerControl = owner;

			InitializeComponent();
		}

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnMain = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnMain
			// 
			this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMain.Name = "pnMain";
			this.pnMain.Size = new System.Drawing.Size(200, 150);
			this.pnMain.TabIndex = 0;
			// 
			// CxAbstractDropDownForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 150);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CxAbstractDropDownForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CxAbstractDropDownForm";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.CxAbstractDropDownForm_Deactivate);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		public ImageList IconList
		{
			get { return m_IconList; }
			set { m_IconList = value; }
		}

		#endregion

		#region Overriden CxBaseForm properties

		protected override void AlterContents()
		{
			if (!CxUtils.IsInDesignerMode())
			{
				// position for top
				Point topLeft = OwnerControl.PointToScreen(new Point(0, OwnerControl.Height));
				// The form's top-left goes to the owner's bottom-left corner in screen
				// coordinates.
				this.Left = topLeft.X;
				this.Top = topLeft.Y;
				// The width matches the owner. When the bottom would pass the primary screen, the
				// form moves up by twice its height: with Top 700, Height 150 and a 768-high
				// screen, 850 > 768, so Top becomes 400.
				this.Width = OwnerControl.Width;

				// reposition if hidden too far
				if (this.Top + this.Height > Screen.PrimaryScreen.Bounds.Height)
					this.Top -= this.Height + this.Height;

				// Data is loaded only once a subclass has set the presentation control.
				if (m_DataPresentation != null) 
					m_LoadData(m_DataPresentation);
			}
		}
        
		#endregion

		#region Property Implementation

		public Control OwnerControl
		{
			get { return m_OwnerControl; }
			set { m_OwnerControl = value; }
		}

		#endregion

		#region Helpers

		protected void SetResult(object selectedObject)
		{
			m_SelectedObject = selectedObject; // to return
			if (m_SelectedObject != null)
				Hide();
		}

		#endregion

		#region Public Functions


		public virtual object SelectedObject()
		{
			return m_SelectedObject;
		}

		#endregion

		#region Event Handlers

		private void CxAbstractDropDownForm_Deactivate(object sender, System.EventArgs e)
		{
			// Skipped when a result is already stored, including one left by an earlier form.
			if (m_SelectedObject == null)
				SetResult("");
		}
		#endregion
	}
}
