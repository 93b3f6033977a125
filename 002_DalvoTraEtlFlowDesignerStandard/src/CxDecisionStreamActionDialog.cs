/*
 * Dialog for the catalog-or-file build action. Choosing an object type or a connection reloads the
 * object-name list from the catalog, but only while the catalog source is selected. A job stream
 * forces the catalog source and disables the file option. The place radio buttons enable either
 * the catalog panel or the file panel. Validation first checks that the connection has an inner
 * database connection, then copies the dialog values into a new definition and runs its Validate.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxDecisionStreamActionDialog : CxAbstractConnectActionDialog{
  protected GroupBox gbObjectType;
  protected RadioButton rbFactBuild;
  protected RadioButton rbDimBuild;
  protected RadioButton rbJobStream;
  protected GroupBox gbPlace;
  protected RadioButton rbFromCatalog;
  protected RadioButton rbFromFile;
  protected Panel pnCatalog;
  protected ComboBox cbObjectName;
  protected Button btValidate;
  protected Button btBrowseForBuildFile;
  protected TextBox edBuildFileName;

  protected TextBox edRefFileName;
  protected Button btBrowseForRefFile;
  protected Label lbRefFileName;
  protected Panel pnFile;
  protected TextBox edOptions;
  protected System.Windows.Forms.Label lbOptions;
  protected ToolTip ttToolTip;
  protected Label lbObjectName;
  protected Label lbBuildFileName;

  private System.ComponentModel.IContainer components;

  public CxDecisionStreamActionDialog():base(){
   InitializeComponent();
  }
  protected override void Dispose(bool disposing){
   if(disposing && components!=null){
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  protected override NxConnectionType GetConnectionType(Control control){
   return NxConnectionType.DecisionStreamConnection;
  }

  protected CxDecisionStreamConnectionDefinition DsConnection{
   get{
    // Casts the selected connection to the catalog connection type; the result is null when no
    // connection is selected.
    return (CxDecisionStreamConnectionDefinition)(Connection);
   }
  }

  protected override bool IsMandatory(string name){
   bool fromCatalog=(this["FromCatalog"]=="true");
   // The object name is required only for the catalog source, and the build file name only for the
   // file source.
   return (name=="ObjectName" && fromCatalog) || (name=="BuildFileName" && !fromCatalog) || base.IsMandatory(name);
  }

  private void ObjectType_CheckedChanged(object sender, System.EventArgs e) {
   SetObjectType();
   LoadObjects();
  }

  protected void SetObjectType(){
   bool jobStream=(this["JobStream"]=="true");
   rbFromFile.Enabled=!jobStream;
   // For a job stream the file option is disabled and the catalog source is forced on.
   if(jobStream){
    this["FromCatalog"]="true";
   }
   else{
    // For other types the file panel is re-enabled when the file source is active. Otherwise the
    // object name is cleared, because the caller reloads the list for the new type right after.
    if(this["FromFile"]=="true")
     CxUtils.SetControlEnabled(pnFile,true,false);
    else
     this["ObjectName"]="";
   }
  }

  private void btBrowseForBuildFile_Click(object sender, System.EventArgs e) {
   string filter="Build Files (*.bld)|*.bld| All Files (*.*)|*.*";
   string defaultExt="*.bld";
   string title="Open File with Cognos DecisionStream Build";
   if(CxEtl.Etl.Local)
    CxUtils.BrowseForOpenFileNameWithRelativePath(edBuildFileName,filter,defaultExt,title,CxEtl.Etl.GetFilePath(),null);
   else{
    string fileName=this["BuildFileName"];
    if(CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName,filter,defaultExt,title,CxGlobalOptionsDefinition.GlobalOptions.Connection,false,false))
     this["BuildFileName"]=fileName;
   }
  }

  private void btBrowseForRefFile_Click(object sender, System.EventArgs e) {
   string filter="Reference Files (*.ref)|*.ref| All Files (*.*)|*.*";
   string defaultExt="*.ref";
   string title="Open File with Cognos DecisionStream Reference File";
   if(CxEtl.Etl.Local)
    CxUtils.BrowseForOpenFileNameWithRelativePath(edRefFileName,filter,defaultExt,title,CxEtl.Etl.GetFilePath(),null);
   else{
    string fileName=this["RefFileName"];
    if(CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName,filter,defaultExt,title,CxGlobalOptionsDefinition.GlobalOptions.Connection,false,false))
     this["RefFileName"]=fileName;
   }
  }

  private void Place_CheckedChanged(object sender, System.EventArgs e) {
   SetPlace();
  }

  protected void SetPlace(){
   bool fromCatalog=(this["FromCatalog"]=="true");
   CxUtils.SetControlEnabled(pnCatalog,fromCatalog,true);
   CxUtils.SetControlEnabled(pnFile,!fromCatalog,true);
  }

  protected override void ReadDataFromDefinition(IxDefinition definition){
   // Objects are loaded after the base has read the stored flags and connection, because
   // LoadObjects reads them through the indexer.
   base.ReadDataFromDefinition(definition);
   LoadObjects();
  }

  protected void LoadObjects(){
   if(this["FromCatalog"]!="true")
    return;
   using(new CxBaseForm.CxWaitCursor()){
    // The tooltip is reset first and takes the error message on failure, so query errors show on
    // the combo box instead of escaping the dialog.
    ttToolTip.SetToolTip(cbObjectName,"");
    try{
     cbObjectName.Items.Clear();
     string objectType=CxDecisionStreamActionDefinition.GetObjectType(this["FactBuild"],this["DimBuild"],this["JobStream"]);
     IList l=CxDecisionStreamActionDefinition.GetObjectList(DsConnection,objectType);
     CxUtils.PopulateComboBox(cbObjectName,l);
    }catch(Exception e){
     ttToolTip.SetToolTip(cbObjectName,e.Message);
    }
   }
  }

  private void cbConnection_SelectedIndexChanged(object sender, System.EventArgs e) {
   LoadObjects();
  }

  private void btValidate_Click(object sender, System.EventArgs e) {
   ValidateObjectorFileNames();
  }

  protected void ValidateObjectorFileNames(){
   ValidateControls();
   // ExecuteSelect returns an empty list when this inner connection is null, so checking it here
   // gives a clear message instead of a not-in-catalog error.
   if(DsConnection.Connection==null)
    throw new ExValidationException("Select database connection in Cognos DecisionStream connection first");
   CxDecisionStreamActionDefinition ds=new CxDecisionStreamActionDefinition(((IxActionDefinition)Definition).Etl);
   WriteDataToDefinition(ds);
   ds.Validate();
   CxUtils.ShowValidationOk(this,"Catalog object or file names validated successfully.");
  }
 }
}
