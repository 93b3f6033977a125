/*
 * Adds a monitoring tab to the SQL action dialog, showing monitored tables as owner and table rows
 * in a list view. Reading the definition splits its comma-separated Tables string into rows.
 * Writing first joins the rows back into Tables and then runs the base write, so the string is
 * current when the base copies data. Each row's Tag keeps the full name in a name definition, and
 * this Tag, not the displayed columns, is what gets stored. Adding tables lends the dialog's
 * selected connection to the picker and skips names that are already listed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxMonitoredSqlActionDialog : CxAbstractSqlActionDialog {
		protected System.Windows.Forms.TabPage tpMonitoring;
		protected System.Windows.Forms.CheckBox cxMonitoring;
		protected System.Windows.Forms.ListView lvTables;
		protected System.Windows.Forms.ColumnHeader chOwner;
		protected System.Windows.Forms.ColumnHeader chTableName;
		protected System.Windows.Forms.Button btDeleteTable;
		protected System.Windows.Forms.Button btAddTable;
		private System.ComponentModel.IContainer components = null;

		public CxMonitoredSqlActionDialog() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		protected override void FixVsNetBugs() {
			base.FixVsNetBugs();
			// Places the monitoring tab relative to the main tab page.
			CxUtils.InsertTabPage(tpMonitoring, this.tpMain);
		}
		protected override void ReadDataFromDefinition(IxDefinition definition) {
			base.ReadDataFromDefinition(definition);
			PopulateTables();
		}
		protected override void WriteDataToDefinition(IxDefinition definition) {
			StoreTables();
			base.WriteDataToDefinition(definition);
		}

		protected void PopulateTables() {
			string tables = ((CxMonitoredSqlActionDefinition)Definition).Tables;

			IList list = CxUtils.DecomposeWithSeparator(tables, ",");
			lvTables.Items.Clear();
			foreach(string table in list) {
				ListViewItem item = ComposeTableItem(table);
				lvTables.Items.Add(item);
			}
			// Selects the first row, so a non-empty list opens with a selection.
			if (this.lvTables.Items.Count > 0) {
				this.lvTables.Items[0].Selected = true;
			}
		}
		protected void StoreTables() {
			ArrayList list = new ArrayList();
			foreach(ListViewItem item in this.lvTables.Items) {
				// The Tag holds the string exactly as read, for example "SCOTT.EMP". This keeps
				// the owner, even though the display shows it in its own column.
				string tableName = ((CxAbstractNameDefinition)item.Tag).Name;
				list.Add(tableName);
			}
			((CxMonitoredSqlActionDefinition)Definition).Tables =
				CxUtils.ComposeWithSeparator(list, ",");
		}


		protected ListViewItem ComposeTableItem(string table) {
			// Splits at the first dot. "SCOTT.EMP" gives owner SCOTT and table EMP, and "A.B.C"
			// gives owner A and table B.C. "EMP" and ".EMP" (dot at index 0) are not split: the
			// owner is empty and the whole string is the table name.
			int index = table.IndexOf(".");
			string owner = (index > 0) ? table.Substring(0, index) : "";
			string tableName = (index > 0) ? table.Substring(index + 1) : table;

			ListViewItem item = new ListViewItem(new string[] {
				owner, tableName});

			CxAbstractNameDefinition definition = new CxAbstractNameDefinition();
			definition.Name = table;
			item.Tag = definition;
			return item;
		}

		private void btAddTable_Click(object sender, EventArgs e) {
			this.AddTable();
		}
		private void btDeleteTable_Click(object sender, EventArgs e) {
			this.DeleteTable();
		}
		protected void AddTable() {
			CheckConnectionPresence();

			CxMonitoredSqlActionDefinition definition = (CxMonitoredSqlActionDefinition)this.Definition;
			// The definition's connection is switched to the dialog's choice for the picker's
			// table query. The finally block restores it, so a cancel or an error leaves the
			// definition's connection as it was.
			string savedConnection = definition.Connection;
			definition.Connection = Connection.Name;

			try {
				string tables = definition.SelectTableToMonitor();
				IList list = CxUtils.DecomposeWithSeparator(tables, ",");

				ListViewItem lastAddedItem = null;
				int cntTablesBefore = lvTables.Items.Count;
				foreach(string table in list) {
					// Duplicates are detected by comparing full names against the rows already
					// listed.
					if (CxUtils.FindDefinitionInListView(lvTables, table) == null) {
						lastAddedItem = this.ComposeTableItem(table);
						lvTables.Items.Add(lastAddedItem);
					}
				}
				// Only the last new row is selected; when nothing new was added, the selection is
				// left alone.
				if (lastAddedItem != null) {
					lastAddedItem.Selected = true;
					this.lvTables.Refresh();
				}
				int cntTablesAfter = lvTables.Items.Count;
				// Monitoring is turned on when the list goes from empty to non-empty; any
				// other add leaves it as the user set it.
				cxMonitoring.Checked = cxMonitoring.Checked || ((cntTablesBefore == 0) && (cntTablesAfter > 0));

			} finally {
				definition.Connection = savedConnection;
			}
		}
		protected void DeleteTable() {
			CxUtils.DeleteListViewItem(lvTables);
		}

		/// <summary>
		/// The help topic depends on which tab is currently open.
		/// </summary>
		protected override string GetFormTopic() {
			return (this.tcMain.SelectedTab == this.tpMonitoring) ? 
				"Using GS ETLFlowDesigner_1_3_2.htm" : 
				base.GetFormTopic();
		}
	}
}
