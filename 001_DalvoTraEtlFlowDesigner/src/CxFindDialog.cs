/*
 * A modal dialog that lists every action of an ETL's main, on-error and finally flows. The user
 * can find an action by name prefix, jump to it in its flow view, or edit it. ShowFindDialog must
 * run first, since it stores the ETL and the tab control that loading, navigation and editing rely
 * on. The text box and the list box drive each other: typing selects the first match, and choosing
 * a list item copies its text into the box.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;

  public partial class CxFindDialog : CxBaseForm {
    protected TabControl m_TabControl;

    protected CxEtl m_CurrentEtl;
    private System.Windows.Forms.Panel pnRight;
    private System.Windows.Forms.Panel pnMain;
    private System.Windows.Forms.Button btNavigate;
    private System.Windows.Forms.Button btEdit;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.TextBox edFindAction;
    private System.Windows.Forms.Label lbFindAction;
    private System.Windows.Forms.Label lbAllActions;
    private System.Windows.Forms.PictureBox pbCorner;
    private System.Windows.Forms.ListBox lxAllActions;
    private System.ComponentModel.IContainer components = null;

    public CxFindDialog() {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    public void ShowFindDialog(CxEtl etl, TabControl tc) {
      m_CurrentEtl = etl;
      m_TabControl = tc;
      LoadActionInListBox();
      ShowDialog(); 
    }

    private void btClose_Click(object sender, System.EventArgs e) {
      Close();
    }

    protected void LoadActionInListBox() {
      lxAllActions.Items.Clear();
      // Actions are listed in flow order: main, then on-error, then finally.
      IList Actions = m_CurrentEtl.MainEtlFlow.ActionList;
      CxUtils.AddRangeToListBox(lxAllActions, Actions);

      Actions = m_CurrentEtl.OnErrorEtlFlow.ActionList;
      CxUtils.AddRangeToListBox(lxAllActions, Actions);

      Actions = m_CurrentEtl.FinallyEtlFlow.ActionList;
      CxUtils.AddRangeToListBox(lxAllActions, Actions);
    }

    protected  void LocateInList(string actionNamePart) {
      int pos = -1;
      for(int i = 0; i < lxAllActions.Items.Count; i++) {
        // This is a case-insensitive prefix match on each item's ToString, so "lo" selects the
        // first action starting with "Lo". Empty text matches the first item, and no match clears
        // the selection with -1.
        if(lxAllActions.Items[i].ToString().ToLower().StartsWith(actionNamePart.ToLower())) {
          pos = i;
          break;
        }
      }
      if(pos != lxAllActions.SelectedIndex) {
        lxAllActions.SelectedIndex = pos;
      }
    }

    private void edFindAction_TextChanged(object sender, System.EventArgs e) {
      LocateInList(edFindAction.Text);
    }

    private void btNavigate_Click(object sender, System.EventArgs e) {
			if(lxAllActions.SelectedIndex != -1) {
				CxAction Action = (CxAction)lxAllActions.Items[lxAllActions.SelectedIndex];

        CxEtlNode EtlNode = Action.ActionWidget.EtlNode;
        CxEtlView EtlView = Action.EtlFlowDefinition.EtlView;
        // Switches to the flow's tab before selecting the node, and passes the dialog's own bounds
        // to SelectNode.
        m_TabControl.SelectedIndex = Action.EtlFlowDefinition.TabPageIndex;
        EtlView.SelectNode(EtlNode, new System.Drawing.Rectangle(Left, Top, Width, Height));
      }
    }

    private void btEdit_Click(object sender, System.EventArgs e) {
			if(lxAllActions.SelectedIndex != -1) {
				CxAction Action = (CxAction)lxAllActions.Items[lxAllActions.SelectedIndex];
        CxEtlNode EtlNode = Action.ActionWidget.EtlNode;
        CxEtlView EtlView = Action.EtlFlowDefinition.EtlView;
        m_TabControl.SelectedIndex = Action.EtlFlowDefinition.TabPageIndex;
        EtlView.SelectNode(EtlNode, new System.Drawing.Rectangle(Left, Top, Width, Height));
        // After a successful edit, the list is rebuilt so renamed actions show their new text. The
        // same action object is then reselected and the view redrawn.
        if(Action.ActionDefinition.Edit()) {
          LoadActionInListBox();
          lxAllActions.SelectedIndex = lxAllActions.Items.IndexOf(Action);
          CxEtl.Etl.Draw(EtlView);
          EtlView.Refresh();
        }
      }
    }

    private void lxAllActions_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Skipped while the user is typing, so the search text is not replaced by the matched
			// item's full name.
			if(!edFindAction.Focused) {
				if(lxAllActions.SelectedIndex != -1) {
					edFindAction.Text = lxAllActions.Items[lxAllActions.SelectedIndex].ToString();
				}
			}
  	}

    protected override void DoBeforeShow() {
      base.DoBeforeShow();
      Icon = new Icon(CxUtils.MainForm.Icon, CxUtils.MainForm.Icon.Width, CxUtils.MainForm.Icon.Height);
    }
    
    protected override string GetFormTopic() {
    	return "Using GS ETLFlowDesigner_1_4.htm";
		}
  }
}
