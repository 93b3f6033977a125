/*
 * Shows a checkbox list of the objects held by a CxConnectionExportImportDefinition and lets the
 * user choose which ones to export. ReadDataFromDefinition fills the list from the definition.
 * ValidateControls passes the list to the definition's CheckListViewSelection, which throws on an
 * invalid choice. WriteDataToDefinition copies each row's check mark back into its object's
 * Selected flag.
 */
namespace DalvoTra.EtlFlowDesigner {
    using DalvoTra.EtlFlowDesigner;
    using System.Windows.Forms;
    using System.ComponentModel;
	using System.Drawing;
    
	/// <summary>
	/// Dialog for ConnectionExportImportDefinition
	/// </summary>
	public class CxConnectionExportDialog : CxAbstractDialog {
		/// <summary>
		/// Constructor
		/// </summary>
		public CxConnectionExportDialog() {
			InitializeComponent();
			new CxListViewSorter(lvObjects);
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.pnList = new System.Windows.Forms.Panel();
            this.lvObjects = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.lbSelectObjects = new System.Windows.Forms.Label();
            this.pnRight = new System.Windows.Forms.Panel();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.pnList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnBottom
            // 
            this.pnBottom.Location = new System.Drawing.Point(0, 286);
            this.pnBottom.Size = new System.Drawing.Size(394, 39);
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.pnList,
                                                                                 this.pnRight});
            this.pnMain.Size = new System.Drawing.Size(394, 286);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(514, 9);
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(593, 9);
            this.btCancel.Visible = true;
            // 
            // pnList
            // 
            this.pnList.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.lvObjects,
                                                                                  this.lbSelectObjects});
            this.pnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnList.Name = "pnList";
            this.pnList.Size = new System.Drawing.Size(392, 284);
            this.pnList.TabIndex = 1;
            // 
            // lvObjects
            // 
            this.lvObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lvObjects.CheckBoxes = true;
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                        this.chName,
                                                                                        this.chType});
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.HideSelection = false;
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                                                                                                                                                             new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Full", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)))),
                                                                                                                                                             new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "first.user@mail.example;second.user@mail.example"),
                                                                                                                                                             new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Yes")}, -1);
            listViewItem2.StateImageIndex = 0;
            this.lvObjects.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                      listViewItem2});
            this.lvObjects.Location = new System.Drawing.Point(10, 30);
            this.lvObjects.MultiSelect = false;
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.Size = new System.Drawing.Size(372, 240);
            this.lvObjects.TabIndex = 2;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 175;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 175;
            // 
            // lbSelectObjects
            // 
            this.lbSelectObjects.AutoSize = true;
            this.lbSelectObjects.Location = new System.Drawing.Point(10, 10);
            this.lbSelectObjects.Name = "lbSelectObjects";
            this.lbSelectObjects.Size = new System.Drawing.Size(122, 13);
            this.lbSelectObjects.TabIndex = 1;
            this.lbSelectObjects.Text = "Select objects to export";
            // 
            // pnRight
            // 
            this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnRight.Location = new System.Drawing.Point(392, 0);
            this.pnRight.Name = "pnRight";
            this.pnRight.Size = new System.Drawing.Size(0, 284);
            this.pnRight.TabIndex = 2;
            // 
            // CxConnectionExportDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 325);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxConnectionExportDialog";
            this.Text = "Export Connections, Options and Mailing Lists";
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.pnList.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		protected override void FixVsNetBugs() {
			base.FixVsNetBugs();
			// Sizes the list to its parent, leaving a 20-pixel total side margin and 12 pixels
			// below it, then right-aligns Cancel 5 pixels from the edge with OK to its left.
			lvObjects.Width = lvObjects.Parent.Width - 20;
			lvObjects.Height = lvObjects.Parent.Height - lvObjects.Top - 12;
			btCancel.Left = btCancel.Parent.Width - btCancel.Width - 5;
			// OK's offset uses Cancel's width, so both buttons are assumed to be the same width.
			btOk.Left = btCancel.Left - btCancel.Width - 5;
		}

        #region Attributes
        protected CxListViewSorter m_Sorter;
        protected System.Windows.Forms.Panel pnList;
        protected System.Windows.Forms.Panel pnRight;
        protected System.Windows.Forms.ListView lvObjects;
		protected System.Windows.Forms.ColumnHeader chName;
		protected System.Windows.Forms.ColumnHeader chType;
		protected System.Windows.Forms.Label lbSelectObjects;
        private System.ComponentModel.IContainer components = null;

		#endregion

		#region Methods

		/// <summary>
		/// The cast requires a CxConnectionExportImportDefinition; any other definition type throws
		/// an InvalidCastException.
		/// </summary>
		protected override void ReadDataFromDefinition(IxDefinition definition) {
			base.ReadDataFromDefinition(definition);
			((CxConnectionExportImportDefinition)definition).FillListView(lvObjects);
			// Guarded because an empty list has no first row to select.
			if (lvObjects.Items.Count > 0) {
				lvObjects.Items[0].Selected = true;
			}
		}

		protected override void WriteDataToDefinition(IxDefinition definition) {
			base.WriteDataToDefinition(definition);
			((CxConnectionExportImportDefinition)definition).AquireDataFromListView(lvObjects);
		}

		/// <summary>
		/// Reads the definition through the Definition property rather than a parameter, so it must
		/// already be assigned before validation runs.
		/// </summary>
		protected override void ValidateControls() {
			base.ValidateControls();
			((CxConnectionExportImportDefinition)Definition).CheckListViewSelection(lvObjects);
		}

		#endregion
		protected override string GetFormTopic() {
			return @"Using GS ETLFlowDesigner_3_9.htm"; 
		}

	}
}
