/*
 * Dialog for the package action. The browse button picks a package file relative to the flow path
 * in local mode, or through a remote file dialog otherwise, and writes the result into
 * PackageFileName. IsMandatory makes that name required.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxDts2ActionDialog:CxAbstractActionDialog{
  protected Label lbPackageFileName;
  protected TextBox edPackageFileName;
  protected Button btBrowse;
  protected Label lbPrefix;
  protected TextBox edPrefix;
  
  private System.ComponentModel.IContainer components=null;

  public CxDts2ActionDialog():base(){
   InitializeComponent();
  }
  protected override void Dispose(bool disposing){
   if(disposing && (components!=null)){
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  
  private void btBrowse_Click(object sender, System.EventArgs e){
   string filter="DTS Package (*.dts)|*.dts;| All Files (*.*)|*.*";
   string defaultExt="*.dts";
   string title="Open DTS Package File";
   if(CxEtl.Etl.Local)
    CxUtils.BrowseForOpenFileNameWithRelativePath(edPackageFileName,filter,defaultExt,title,CxEtl.Etl.GetFilePath(),null);
   else{
    string fileName=this["PackageFileName"];
    // The current value seeds the remote dialog, and the field changes only when the dialog
    // reports a choice.
    if(CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName,filter,defaultExt,title,CxGlobalOptionsDefinition.GlobalOptions.Connection,false,false))
     this["PackageFileName"]=fileName;
   }
  }

  protected override bool IsMandatory(string name){
   return name=="PackageFileName" || base.IsMandatory(name);
  }
 }
}
