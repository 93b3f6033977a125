/*
 * Edits a CxMailingEventDefinition through combo boxes for class, name, type and result, an Ignore
 * check box and a checked list of mailing lists. The recipients are kept as semicolon-joined text
 * in the hidden edTo box. After the base read, that text is split to tick the matching lists, and
 * before the base write the ticked lists are joined back into it. Choosing a class refills the
 * name choices.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using DalvoTra;

namespace DalvoTra.EtlFlowDesigner{
public class CxMailingEventDialog: CxAbstractDialog {
	//-------------------------------------------------------------------------
	#region Windows_Form_Designer_generated_stuff
	protected System.Windows.Forms.ComboBox cbKlass;
	protected System.Windows.Forms.Label lbKlass;
	protected System.Windows.Forms.Label lbName;
	protected System.Windows.Forms.ComboBox cbName;
	protected System.Windows.Forms.Label label1;
	protected System.Windows.Forms.ComboBox cbType;
	protected System.Windows.Forms.ComboBox cbCode;
	protected System.Windows.Forms.Label lbType;
	private System.Windows.Forms.Label lbTo;
	protected System.Windows.Forms.TextBox edTo;
	private System.Windows.Forms.CheckBox cbIgnore;
	protected System.Windows.Forms.CheckedListBox lxMailingLists;
	private System.ComponentModel.IContainer components = null;
 
	//-------------------------------------------------------------------------
	public CxMailingEventDialog() {
 
		// Required by the Windows Form Designer
		InitializeComponent();
 
		}
	//-------------------------------------------------------------------------
 
	//-------------------------------------------------------------------------
	// Clean up any resources being used.
	protected override void Dispose( bool disposing )
	{
	// Disposes the designer-created components only when called with disposing true.
	if( disposing ){
			if(components != null)
				components.Dispose();
			}
		base.Dispose( disposing );
		}
	//-------------------------------------------------------------------------
 
	//-------------------------------------------------------------------------
	// Required method for Designer support do not modify the contents of this method with the
	// code editor.
	private void InitializeComponent()
	{
		this.cbKlass = new System.Windows.Forms.ComboBox();
		this.lbKlass = new System.Windows.Forms.Label();
		this.lbName = new System.Windows.Forms.Label();
		this.cbName = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.cbCode = new System.Windows.Forms.ComboBox();
		this.lbType = new System.Windows.Forms.Label();
		this.cbType = new System.Windows.Forms.ComboBox();
		this.lbTo = new System.Windows.Forms.Label();
		this.edTo = new System.Windows.Forms.TextBox();
		this.cbIgnore = new System.Windows.Forms.CheckBox();
		this.lxMailingLists = new System.Windows.Forms.CheckedListBox();
		this.pnBottom.SuspendLayout();
		this.pnMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnBottom
		// 
		this.pnBottom.Location = new System.Drawing.Point(0, 206);
		this.pnBottom.Size = new System.Drawing.Size(358, 39);
		this.pnBottom.Visible = true;
		// 
		// pnMain
		// 
		this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																			  this.lxMailingLists,
																			  this.cbIgnore,
																			  this.edTo,
																			  this.lbTo,
																			  this.label1,
																			  this.cbCode,
																			  this.lbType,
																			  this.cbType,
																			  this.lbName,
																			  this.cbName,
																			  this.lbKlass,
																			  this.cbKlass});
		this.pnMain.Size = new System.Drawing.Size(358, 206);
		this.pnMain.Visible = true;
		// 
		// btOk
		// 
		this.btOk.Visible = true;
		// 
		// btCancel
		// 
		this.btCancel.Visible = true;
		// 
		// cbKlass
		// 
		this.cbKlass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbKlass.Items.AddRange(new object[] {
													  "ETL",
													  "Action"});
		this.cbKlass.Location = new System.Drawing.Point(10, 26);
		this.cbKlass.Name = "cbKlass";
		this.cbKlass.Size = new System.Drawing.Size(164, 21);
		this.cbKlass.TabIndex = 0;
		this.cbKlass.SelectedIndexChanged += new System.EventHandler(this.cbKlass_SelectedIndexChanged);
		// 
		// lbKlass
		// 
		this.lbKlass.AutoSize = true;
		this.lbKlass.Location = new System.Drawing.Point(10, 10);
		this.lbKlass.Name = "lbKlass";
		this.lbKlass.Size = new System.Drawing.Size(65, 13);
		this.lbKlass.TabIndex = 1;
		this.lbKlass.Text = "Event Class";
		// 
		// lbName
		// 
		this.lbName.AutoSize = true;
		this.lbName.Location = new System.Drawing.Point(182, 10);
		this.lbName.Name = "lbName";
		this.lbName.Size = new System.Drawing.Size(106, 13);
		this.lbName.TabIndex = 3;
		this.lbName.Text = "ETL or Action Name";
		// 
		// cbName
		// 
		this.cbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbName.Location = new System.Drawing.Point(182, 26);
		this.cbName.Name = "cbName";
		this.cbName.Size = new System.Drawing.Size(164, 21);
		this.cbName.Sorted = true;
		this.cbName.TabIndex = 1;
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(182, 52);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(36, 13);
		this.label1.TabIndex = 7;
		this.label1.Text = "Result";
		// 
		// cbCode
		// 
		this.cbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbCode.Items.AddRange(new object[] {
													"Success",
													"Failure"});
		this.cbCode.Location = new System.Drawing.Point(182, 68);
		this.cbCode.Name = "cbCode";
		this.cbCode.Size = new System.Drawing.Size(164, 21);
		this.cbCode.TabIndex = 3;
		// 
		// lbType
		// 
		this.lbType.AutoSize = true;
		this.lbType.Location = new System.Drawing.Point(10, 52);
		this.lbType.Name = "lbType";
		this.lbType.Size = new System.Drawing.Size(61, 13);
		this.lbType.TabIndex = 5;
		this.lbType.Text = "Event Type";
		// 
		// cbType
		// 
		this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbType.Items.AddRange(new object[] {
													"Start",
													"Stop"});
		this.cbType.Location = new System.Drawing.Point(10, 68);
		this.cbType.Name = "cbType";
		this.cbType.Size = new System.Drawing.Size(164, 21);
		this.cbType.TabIndex = 2;
		// 
		// lbTo
		// 
		this.lbTo.AutoSize = true;
		this.lbTo.Location = new System.Drawing.Point(10, 94);
		this.lbTo.Name = "lbTo";
		this.lbTo.Size = new System.Drawing.Size(47, 13);
		this.lbTo.TabIndex = 8;
		this.lbTo.Text = "Send To";
		// 
		// edTo
		// 
		this.edTo.Location = new System.Drawing.Point(32, 123);
		this.edTo.Name = "edTo";
		this.edTo.Size = new System.Drawing.Size(309, 20);
		this.edTo.TabIndex = 9;
		this.edTo.TabStop = false;
		this.edTo.Text = "";
		this.edTo.Visible = false;
		// 
		// cbIgnore
		// 
		this.cbIgnore.Location = new System.Drawing.Point(290, 170);
		this.cbIgnore.Name = "cbIgnore";
		this.cbIgnore.Size = new System.Drawing.Size(63, 24);
		this.cbIgnore.TabIndex = 5;
		this.cbIgnore.Text = "Ignore";
		// 
		// lxMailingLists
		// 
		this.lxMailingLists.CheckOnClick = true;
		this.lxMailingLists.Items.AddRange(new object[] {
															"1",
															"2",
															"3",
															"4",
															"5",
															"6",
															"7"});
		this.lxMailingLists.Location = new System.Drawing.Point(10, 110);
		this.lxMailingLists.Name = "lxMailingLists";
		this.lxMailingLists.Size = new System.Drawing.Size(274, 79);
		this.lxMailingLists.Sorted = true;
		this.lxMailingLists.TabIndex = 4;
		// 
		// CxMailingEventDialog
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(358, 245);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.pnMain,
																	  this.pnBottom});
		this.Name = "CxMailingEventDialog";
		this.Text = "Mailing Event Properties";
		this.pnBottom.ResumeLayout(false);
		this.pnMain.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
	//-------------------------------------------------------------------------
	private void cbKlass_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		PopulateEventNames();
	}
	//-------------------------------------------------------------------------
	protected void PopulateEventNames() {
		cbName.Items.Clear();
		// For ETL, the only possible name is the shared Etl's own, so the box is disabled; for
		// Action, it lists the Etl's action names.
		if ((string)this["Klass"]=="ETL") {
			cbName.Enabled=false;
			cbName.Items.Add(CxEtl.Etl.Name);
			}
		else {
			cbName.Enabled=true;
			CxUtils.PopulateComboBox(cbName, CxEtl.Etl.GetActionNames());
			}
		// Selects the first name, so a name is filled in whenever any exists.
		if (cbName.Items.Count>0) cbName.SelectedIndex=0;
		}
	//-------------------------------------------------------------------------
	protected override bool IsMandatory(string name) {
		// The upper-case comparison makes "Name" count as mandatory in any casing.
		return name.ToUpper()=="NAME"||base.IsMandatory(name);
		}
	//-------------------------------------------------------------------------
	protected override void ReadDataFromDefinition(IxDefinition definition) {
		base.ReadDataFromDefinition (definition);
		// Runs after the base read, so whatever that read put into edTo is what gets split.
		DecomposeMailingLists();
		}
	//-------------------------------------------------------------------------
	protected override void WriteDataToDefinition(IxDefinition definition) {
		// Runs before the base write, so the ticked lists are already in edTo when that write
		// runs; e.g. ticking lists A and B yields "A;B".
		ComposeMailingLists();
		base.WriteDataToDefinition (definition);
		}
	//-------------------------------------------------------------------------
	protected void DecomposeMailingLists() {
		// decompose csv
		IList lx=CxUtils.DecomposeWithSeparator(edTo.Text, ";");
		// populate items
		lxMailingLists.Items.Clear();
		// The designer's placeholder items are replaced by the definition's mailing lists, each
		// ticked when its ToString text appears among the semicolon-separated entries.
		foreach(CxMailingListDefinition d in ((CxMailingEventDefinition)Definition).MailingLists) {
			bool check=lx.IndexOf(d.ToString())!=-1;
			lxMailingLists.Items.Add(d, check?CheckState.Checked:CheckState.Unchecked);
			}
		}
	//-------------------------------------------------------------------------
	protected void ComposeMailingLists() {
		ArrayList items=new ArrayList();
		foreach(object o in lxMailingLists.CheckedItems) items.Add(o.ToString());
		string lx=CxUtils.ComposeWithSeparator(items, ";");
		edTo.Text=lx;
		}
	//-------------------------------------------------------------------
	protected override string GetFormTopic() {return "Using GS ETLFlowDesigner_5_3_2.htm";}
	}// CxMailingEventDialog
}
