/*
 * Adds a database connection choice to the launch moment dialog. The connection combo is
 * registered and filled before the base reads the definition, and its panel is enabled only for
 * SQL custom functions. While enabled, the connection is mandatory, and CheckConnectionPresence
 * throws a tip when none is selected.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxActionLaunchMomentDialog.
	/// </summary>
	public partial class CxActionLaunchMomentDialog : CxAbstractLaunchMomentDialog
	{
		protected System.Windows.Forms.Panel pnConnection;
		protected System.Windows.Forms.Label lbConnectionName;
		protected DevExpress.XtraEditors.ComboBox cbConnectionName;

		private System.ComponentModel.Container components = null;

		public CxActionLaunchMomentDialog()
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

		protected override void AlterContents()
		{
			base.AlterContents();
			// Links the combo to database connections.
			CxConnectionComboBoxWrapper.Register( this.cbConnectionName, NxConnectionType.DbConnection );
		}

		protected override void SetCustomFunctionType()
		{
			base.SetCustomFunctionType();
			// Any value other than "true", including null, disables the connection panel.
			bool b = this[ "SqlCustomFunction" ] == "true";
			CxUtils.SetControlEnabled( this.pnConnection, b, true );
		}

		protected override void ReadDataFromDefinition( IxDefinition definition )
		{
			// Connections load before the base reads the definition, so the combo already holds
			// its items when data is read.
			LoadConnections();
			base.ReadDataFromDefinition( definition );
		}

		protected void LoadConnections()
		{
			CxUtils.PopulateDxComboBox( cbConnectionName,
				CxEtl.Etl.ConnectionManager[ NxConnectionType.DbConnection ].ConnectionList );
		}

		protected override bool IsMandatory( string name )
		{
			// The && binds first: ConnectionName is required only while the combo is enabled;
			// other names fall to the base.
			return name == "ConnectionName" && cbConnectionName.Enabled || base.IsMandatory ( name );
		}

		protected CxAbstractConnectionDefinition Connection
		{
			get
			{
				if ( cbConnectionName.SelectedItem != null )
					return ( CxAbstractConnectionDefinition )
						cbConnectionName.SelectedItem.Description;
				return null;
			}
		}

		protected void CheckConnectionPresence()
		{
			if ( Connection == null )
				throw new ExInfoException( "Select connection first", "Tip" );
		}
	}
}
