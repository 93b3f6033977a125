namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Launch moment dialog of the scheduler tasks: the common dialog without a database
	/// connection.
	/// </summary>
	public class CxSchedulerLaunchMomentDialog : CxAbstractLaunchMomentDialog
	{
		private System.ComponentModel.Container components = null;

		public CxSchedulerLaunchMomentDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Name = "CxSchedulerLaunchMomentDialog";
			this.Text = "CxSchedulerLaunchMomentDialog";
		}
		#endregion

		/// <summary>
		/// The dialog has no connection control, so the moment's connection name reads as empty
		/// and is not shown.
		/// </summary>
		protected override string GetField( string name )
		{
			return name == "ConnectionName" ? "" : base.GetField( name );
		}

		protected override void SetField( string name, string value )
		{
			if ( name != "ConnectionName" )
				base.SetField( name, value );
		}

		/// <summary>
		/// SQL custom functions of scheduler tasks are validated without a connection.
		/// </summary>
		protected override bool IsDatabaseConnectionRequired()
		{
			return false;
		}
	}
}
