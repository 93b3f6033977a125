/*
 * Dialog for the wait-or-fail action. It links the unit combo box with the spin edit so the value
 * follows the chosen unit. Depending on the Fail choice, it enables either the sleep panel or the
 * failure reason.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

using DevExpress.XtraEditors;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxEmptyActionDialog:CxAbstractActionDialog{
  protected GroupBox gbConditionType;
  protected RadioButton rbAllConditions;
  protected RadioButton rbAnyCondition;
  protected GroupBox gbFailure;
  protected RadioButton rbFail;
  protected RadioButton rbContinue;
  protected SpinEdit edSleepTimeInUnits;
  protected System.Windows.Forms.ComboBox cbSleepTimeUnit;
  private System.Windows.Forms.TextBox edFailureReason;
  private System.Windows.Forms.Panel pnSleep;
  
  private System.ComponentModel.IContainer components=null;

  public CxEmptyActionDialog():base(){
   InitializeComponent();
  }

  protected override void Dispose(bool disposing){
   if(disposing && (components!=null)){
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  protected override void AlterContents() {
   base.AlterContents();
   CxTimeConverter.Register(cbSleepTimeUnit,edSleepTimeInUnits);
  }

  private void ContinueFail_CheckedChanged(object sender,System.EventArgs e) {
   SetContinueFailState();
  }
  
  protected void SetContinueFailState(){
   bool fail=(this["Fail"]=="true");
   CxUtils.SetControlEnabled(pnSleep,!fail,false);
   // The failure reason is wrapped in a list so the same enabling helper used for the panel can
   // handle it.
   CxUtils.SetControlEnabled(new ArrayList(new Control[]{edFailureReason}),fail,true);
  }
  
  protected override void ReadDataFromDefinition(IxDefinition definition){
   base.ReadDataFromDefinition(definition);
   // Equal Fail and Continue flags, such as both "false", do not describe one choice, so Continue
   // is forced to "true" before the controls are enabled.
   if(this["Fail"]==this["Continue"])
    this["Continue"]="true";
   SetContinueFailState();
  }
 }
}
