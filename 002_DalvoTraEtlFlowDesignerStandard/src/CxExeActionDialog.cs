/*
 * Dialog for the command-line action. The radio buttons enable one exit-code list and clear the
 * other. IsMandatory requires the command line and the active list, and ValidateControls checks
 * each entry of the active list as an integer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxExeActionDialog : CxAbstractActionDialog{
  protected Label lbCmdLine;
  protected TextBox edInvalidCodeList;
  protected TextBox edValidCodeList;
  protected RadioButton rbInvalidCode;
  protected RadioButton rbValidCode;
  protected GroupBox gbReturnCodes;
  protected RichTextBox rtCmdLine;
  protected Label lbValidCodeList;
  protected Label lbInvalidCodeList;
  
  private System.ComponentModel.IContainer components=null;

  public CxExeActionDialog():base(){
   InitializeComponent();
  }
  protected override void Dispose(bool disposing){
   if(disposing && (components!=null)){
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  
  private void rbOkCode_CheckedChanged(object sender, System.EventArgs e) {
   edValidCodeList.Enabled=rbValidCode.Checked;
   edInvalidCodeList.Enabled=rbInvalidCode.Checked;
   edValidCodeList.Text=(rbValidCode.Checked)?edValidCodeList.Text:"";
   edInvalidCodeList.Text=(rbInvalidCode.Checked)?edInvalidCodeList.Text:"";
  }

  protected override bool IsMandatory(string name){
   return name=="CmdLine" || 
    (this["ValidCode"]=="true" && name=="ValidCodeList") ||
    (this["InvalidCode"]=="true" && name=="InvalidCodeList") ||
    base.IsMandatory(name);
  }

  protected override void ValidateControls(){
   base.ValidateControls();
   TextBox controlToValidate;
   string toValidate;
   // Any value of ValidCode other than "true" selects the invalid list for checking.
   if(this["ValidCode"]=="true"){
    controlToValidate=edValidCodeList; 
    toValidate=this["ValidCodeList"];
   }
   else{
    controlToValidate=edInvalidCodeList;
    toValidate=this["InvalidCodeList"];
   }
   IList l=CxUtils.DecomposeWithSeparator(toValidate,",");
   foreach(string s in l){
    try{
     // Each comma-separated entry must be an integer from 0 to 65535. For example, "0,1,255"
     // passes while "0,-1" fails on -1, and any failure is rethrown with one message pointing at
     // the list control.
     CxUtils.ValidateInteger(s,controlToValidate,0,65535);
    }catch(Exception){
     throw new ExValidationException("Exit codes should be non-negative integer values separated by commas",controlToValidate);
    }
   }
  }
 }
}
