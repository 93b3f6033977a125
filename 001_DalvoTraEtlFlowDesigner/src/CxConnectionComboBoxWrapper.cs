using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DalvoTra.EtlFlowDesigner
{
  /// <summary>
	/// Handles the new and edit buttons of a connection combobox.
	/// </summary>
	public class CxConnectionComboBoxWrapper
	{
    protected ComboBox m_Combobox;
    protected NxConnectionType m_ConnectionType;

    /// <summary>
    /// Dynamically attach combobox wrapper so the plus and minus buttons create and edit connections.
    /// </summary>
    /// <param name="combobox">Combobox to wrap</param>
    /// <param name="connectionType">Type of connections offered</param>
    public static void Register( ComboBox combobox, NxConnectionType connectionType )
    {
      // The instance is not stored; the event handler subscription keeps it alive for as long as
      // the combobox lives.
      new CxConnectionComboBoxWrapper( combobox, connectionType );
    }
    

    protected CxConnectionComboBoxWrapper( ComboBox combobox, NxConnectionType connectionType )
    {
      this.m_Combobox = combobox;
      this.m_ConnectionType = connectionType;
      m_Combobox.ButtonClick += new ButtonClickEventHandler( ComboBoxButtonClick );
      // Deletes extra buttons beyond the first three, so that indexes 1 and 2 stay the new and
      // edit buttons handled below.
      CxUtils.DeleteExtraButtons( m_Combobox, 3 );
    }


    protected void ComboBoxButtonClick(object sender, ButtonClickEventArgs e)
    {
      // plus sign (New)
      if ( e.Button == 1 )
      {
        CxUtils.AddNewConnection( m_Combobox, m_ConnectionType ) ;
      }
      // minus sign (Edit)
      else if ( e.Button == 2 && m_Combobox.SelectedItem != null )
      {
        // Each item's Description must hold a CxAbstractConnectionDefinition, or this cast throws.
        CxUtils.EditConnection( (CxAbstractConnectionDefinition)m_Combobox.SelectedItem.Description, m_Combobox ) ;
      }
    }
	}
}
