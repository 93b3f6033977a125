/*
 * Base class for SQL actions that can monitor tables. The table list is kept as one
 * comma-separated Tables string, and the Monitoring flag is kept as text. The class is its own
 * table list source: SelectTableToMonitor opens a table picker fed by GetTables, which runs SQL
 * supplied by each subclass. Tables cannot be edited directly.
 */
using System.Data;

namespace DalvoTra.EtlFlowDesigner._Standard {
	public abstract class CxMonitoredSqlActionDefinition : CxAbstractSqlActionDefinition,
		IxTableListSource {
		
		protected string m_Monitoring = "false";
		protected string m_Tables = "";
		public CxMonitoredSqlActionDefinition(CxEtl etl) : base(etl) {
		}

		public string Monitoring {
			get { return m_Monitoring; }
			set { m_Monitoring = value; }
		}

		public string Tables {
			get { return m_Tables; }
			set { m_Tables = value; }
		}
		protected override bool IsEditable(string name) {
			return name != "Tables" && base.IsEditable(name);
		}
		/// <summary>
		/// Returns the picked name, or an empty string if the picker is cancelled. Callers split
		/// this result at commas.
		/// </summary>
		public virtual string SelectTableToMonitor() {
			using (CxSelectTableDialog dialog = new CxSelectTableDialog()) {
				CxAbstractNameDefinition definition = new CxAbstractNameDefinition();
				dialog.TableListSource = this;
				dialog.Definition = definition;
				dialog.RestorePreviousState();
				if (dialog.Edit()) {
					return definition.Name;
				} else {
					return "";
				}
			}
		}
		public DataTable GetTables(NxOwnerType ownerType) {
			DataTable table = new DataTable();
			table.Columns.Add("OWNER", typeof(string));
			table.Columns.Add("TABLE_NAME", typeof(string));
			table.Columns.Add("USE_OWNER", typeof(string));

			// Without a connection, an empty table that has only the three columns is returned.
			if (m_Connection != null) {
				string sql = this.ComposeGetTablesSql(ownerType);

				CxDb2.FillTable(CxGlobalOptionsDefinition.GlobalOptions.Connection,
					(CxDbConnectionDefinition)m_Connection, table, sql);
			}
			return table;
		}
		protected abstract string ComposeGetTablesSql(NxOwnerType ownerType);


	}
}
