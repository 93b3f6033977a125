/*
 * Dialog for SQL actions, built on the connection dialog and limited to database connections. The
 * two radio buttons switch between a typed script and a script file, enabling the matching editor
 * and clearing the other, and IsMandatory follows the same choice. Browsing picks a file relative
 * to the flow path in local mode or through a remote file dialog otherwise. Validation copies the
 * dialog's values into a new definition and runs its SQL check, reading local files when in local
 * mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxAbstractSqlActionDialog:CxAbstractConnectActionDialog{
  protected const int GENERIC=0;
  protected const int ORACLE=1;
  protected const int ORACLE_PROFILER=2;
  protected const int MS_SQL_SERVER=3;

  protected GroupBox gbPlace;
  protected RadioButton rbScript;
  protected RadioButton rbFile;
  protected Label lbSql;
  protected Button btBrowse;
  protected Label lbFileName;
  protected RichTextBox rtSql;
  protected LinkLabel llValidateSql;
  private System.ComponentModel.IContainer components=null;
  protected TextBox edFileName;
  
  public CxAbstractSqlActionDialog():base(){
   InitializeComponent();
  }
  protected override void Dispose(bool disposing){
   if(disposing && components!=null){
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  
  protected override void AlterContents(){
   base.AlterContents();
   // Makes the connection combo box end 10 pixels before the group box. For example, with
   // gbPlace.Left 300 and cbConnection.Left 100 the width becomes 190.
   cbConnection.Width=gbPlace.Left-cbConnection.Left-10;
  }
  
  private void btBrowse_Click(object sender,System.EventArgs e) {
   if(CxEtl.Etl.Local)
    CxUtils.BrowseForOpenFileNameWithRelativePath(edFileName,"SQL Scripts (*.sql)|*.sql| All Files (*.*)|*.*","*.sql","Open File with SQL Script",
     CxEtl.Etl.GetFilePath(),null);
   else{
    String fileName=this["FileName"];
    if(CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName,"SQL Scripts (*.sql)|*.sql| All Files (*.*)|*.*","*.sql",
        "Open File with SQL Script",CxGlobalOptionsDefinition.GlobalOptions.Connection,false,false)){
     this["FileName"]=fileName;
    }
   }
  }
  
  private void rbScript_CheckedChanged(object sender, System.EventArgs e) {
   rtSql.Enabled=rbScript.Checked;
   edFileName.Enabled=rbFile.Checked;
   btBrowse.Enabled=rbFile.Checked;
   // Switching to script clears the file name, and switching to file clears the SQL text, so the
   // unselected source is left empty.
   edFileName.Text=(rbScript.Checked)?"":edFileName.Text;
   rtSql.Text=(rbFile.Checked)?"":rtSql.Text;
  }

  protected override bool IsMandatory(string name){
   // Names are compared case-insensitively here through ToUpper, unlike the exact "Connection"
   // check in the base dialog.
   return (this["Script"]=="true" && name.ToUpper()=="SQL") || (this["File"]=="true" && name.ToUpper()=="FILENAME") || base.IsMandatory(name);
  }

  protected override NxConnectionType GetConnectionType(Control control){
   return NxConnectionType.DbConnection;
  }

  private void llValidateSql_LinkClicked(object sender,System.Windows.Forms.LinkLabelLinkClickedEventArgs e){
   ValidateSql();
  }

  protected virtual void ValidateSql(){
   CxAbstractSqlActionDefinition asa=null;
   using(new CxBaseForm.CxWaitCursor()){
    // The dialog's own definition is not touched: a new definition from the same flow receives the
    // current values. Any validation exception skips the success message.
    asa=new CxAbstractSqlActionDefinition(((IxActionDefinition)Definition).Etl);
    WriteDataToDefinition(asa);
    asa.ValidateSql(CxEtl.Etl.Local);
   }
   CxUtils.ShowValidationOk(this,"SQL syntax is valid.");
  }

  private void edFileName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonClickEventArgs e) {
   if(e.Button.Index == 0)
    CxUtils.BrowseForOpenFileNameWithRelativePath(edFileName, "SQL Scripts (*.sql)|*.sql| All Files (*.*)|*.*", "*.sql", "Open File with SQL Script",
     CxEtl.Etl.GetFilePath(), null);
   else{
    string fileName = this["FileName"];
    if(CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName, "SQL Scripts (*.sql)|*.sql| All Files (*.*)|*.*", "*.sql",
     "Open File with SQL Script", CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false)){
     this["FileName"] = fileName;
    }
   }
  }
 }
}
