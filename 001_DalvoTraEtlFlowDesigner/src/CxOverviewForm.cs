/*
 * Keeps one shared overview window in static fields. ShowOverview builds the form and its
 * GoOverview control on the first call and reuses them after that. The Closed handler clears both
 * fields, so the next call builds a new window.
 */
namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class CxOverviewForm : CxBaseForm {
		private System.ComponentModel.Container components = null;
		protected static CxBaseForm m_OverviewForm = null;
		protected static Northwoods.Go.GoOverview m_Overview = null;

		public CxOverviewForm() {
			InitializeComponent();
		}
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(242, 223);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CxOverviewForm";
			this.ShowInTaskbar = false;
			this.Text = "Overview Current ETL Flow";
			this.Closed += new System.EventHandler(this.CxOverviewForm_Closed);

		}
		/// <summary>
		/// Shows the overview.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <returns></returns>
		public static Northwoods.Go.GoOverview ShowOverview(Northwoods.Go.GoView view) 
		{
			if(m_OverviewForm == null) 
			{
				Northwoods.Go.GoOverview overview = new Northwoods.Go.GoOverview();
				overview.BackColor = view.BackColor; 
				
				CxOverviewForm form = new CxOverviewForm();
				overview.Dock = DockStyle.Fill;
				form.Controls.Add(overview);
				form.Owner = CxUtils.MainForm;
				form.Icon = CxUtils.MainForm.Icon;
				m_OverviewForm = form; 
				m_Overview = overview; 
			}
			// Each call rebinds the control to the view passed in, so an open window follows the
			// most recently given view.
			m_Overview.Observed = view;
			
			m_OverviewForm.Show();
			return m_Overview;
		}
		private void CxOverviewForm_Closed(object sender, System.EventArgs e) 
		{
			// Without this reset, ShowOverview would try to show a form that has already been
			// closed.
			m_OverviewForm = null;
			m_Overview = null;	
		}
		protected override string GetFormTopic()
		{
			return "";
		}
	}
}
