/*
 * Base dialog for actions that need a connection. When a definition is read, the connection combo
 * box is first registered and filled with connections of the type that GetConnectionType returns.
 * Only then does the base read stored values into the controls, so the list is already filled at
 * that point. Subclasses must override GetConnectionType, because the base version throws.
 */
using System.ComponentModel;
using DalvoTra.EtlFlowDesigner;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxAbstractConnectActionDialog:CxAbstractActionDialog {
  protected System.Windows.Forms.Label lbConnection;
  protected DevExpress.XtraEditors.ComboBox cbConnection;

  private System.ComponentModel.IContainer components=null;
  
  public CxAbstractConnectActionDialog():base(){
   InitializeComponent();
  }
  protected override void Dispose(bool disposing){
   if(disposing&&(components!=null))
    components.Dispose();
   base.Dispose(disposing);
  }
  
  protected override void ReadDataFromDefinition(IxDefinition definition){
   CxConnectionComboBoxWrapper.Register(cbConnection,GetConnectionType(cbConnection));
   LoadConnections();
   base.ReadDataFromDefinition(definition);
  }

  protected virtual NxConnectionType GetConnectionType(Control control){
   throw new ExException("GetConnectionType() methods should be overriden");
  }

  protected void LoadConnections(){
   CxUtils.PopulateDxComboBox(cbConnection,CxEtl.Etl.ConnectionManager[GetConnectionType(cbConnection)].ConnectionList);
  }
  
  protected override bool IsMandatory(string name){
   return name=="Connection" || base.IsMandatory(name);
  }
  
  protected CxAbstractConnectionDefinition Connection{
   get{
    // Selected items carry the connection object in Description. With nothing selected this
    // returns null, which CheckConnectionPresence turns into a tip message.
    return (cbConnection.SelectedItem!=null)?(CxAbstractConnectionDefinition)(cbConnection.SelectedItem.Description):null;
   }
  }
  
  protected void CheckConnectionPresence(){
   if(Connection==null)
    throw new ExInfoException("Select connection first","Tip");
  }
 }
}
