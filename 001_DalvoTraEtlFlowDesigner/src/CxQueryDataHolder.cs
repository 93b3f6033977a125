/*
 * Holds one DataTable filled by a SQL query and shows it in either a ListView or a DevExpress
 * grid, chosen by the constructor. Open saves and clears the grid filter, detaches the grid and
 * refills the table. FillDxGrid or FillListView then display the rows, and FillDxGrid reapplies
 * the saved filter, so Open comes first. SetListViewOrder tracks a sort by column position, and
 * WriteXml exports the rows.
 */
namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Data;
	using System.Xml;
	using System.Windows.Forms;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	
	public class CxQueryDataHolder
	{
		protected ListView m_ListView;
		protected GridControl m_DxGrid;
		protected DataTable m_Table = new DataTable();
		/// <summary>
		/// Holds a column position and a direction, such as "1 desc". SetListViewOrder rewrites
		/// this value.
		/// </summary>
		protected string m_OrderBy = "1 desc";
		protected CxAbstractGridFilter m_GridFilter = null;

		public CxQueryDataHolder(ListView listView)
		{
			m_ListView = listView;
			m_ListView.Tag = this;
		}

		public CxQueryDataHolder(GridControl dxGrid)
		{
			m_DxGrid = dxGrid;
			m_GridFilter = new CxAbstractGridFilter(CxUtils.GetGridView(m_DxGrid));
		}
		/// <summary>
		/// Gets the order by.
		/// </summary>
		/// <value>The order by.</value>
		public string OrderBy
		{
			get { return m_OrderBy;}
		}
		/// <summary>
		/// Opens the specified sql.
		/// </summary>
		/// <param name="sql">The sql.</param>
		/// <param name="serverCommunicator">The server communicator.</param>
		/// <param name="paramValues">The param values.</param>
		public void Open(string sql, IxServerRepositoryCommunicator serverCommunicator, params object[] paramValues)
		{
			// Only the grid constructor creates a filter. The filter is saved before the reload so
			// that FillDxGrid can restore it afterwards.
			if(m_GridFilter != null) 
			{
				m_GridFilter.SaveFilterInfo();
				m_GridFilter.ClearGridFilterInfo();
				if(m_Table != null)
					m_Table.DefaultView.RowFilter = null;
			}

			DisconnectGrid();
			CxDb2.FillTable(serverCommunicator.Connection, m_Table, sql, paramValues);
		}
		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			m_Table.Clear();
			m_Table.Columns.Clear();
			if(m_DxGrid != null)
			  m_DxGrid.RefreshDataSource();

			Application.DoEvents();
		}
		/// <summary>
		/// Fills the list view.
		/// </summary>
		public void FillListView()
		{		
			m_ListView.BeginUpdate();
			try
			{
				m_ListView.Items.Clear();	
				foreach(DataRow row in m_Table.Rows)
				{
					// Values are read by position, one for each column the ListView shows.
					string[] values = new string[m_ListView.Columns.Count];
					for(int i = 0; i < m_ListView.Columns.Count; i++)
						values[i] = CxUtils.ExtractDataRowValue(row, m_Table.Columns[i].ColumnName.ToUpper());
                    
					int imageIndex = -1;
					if(m_Table.Columns.Contains("SUCCESS_FLG"))
					{
						string success = CxUtils.Nvl(row["SUCCESS_FLG"] == DBNull.Value ? "" : (string)row["SUCCESS_FLG"]);
						// Image 0 is used for Y and 1 for N. Any other value, or null, gets image
						// 2, and the item has no image (-1) when the column is absent.
						imageIndex = success == "Y" ? 0 : (success == "N" ? 1 : 2);
					}

					ListViewItem item = new ListViewItem(values, imageIndex);
					item.Tag = row;
					m_ListView.Items.Add(item);
				}
			}
			finally
			{
				m_ListView.EndUpdate();
			}
		}
		/// <summary>
		/// Disconnects the grid.
		/// </summary>
		public void DisconnectGrid()
		{
			if(m_DxGrid != null)
			{
				m_DxGrid.BeginUpdate();
				m_Table.Clear();
				m_DxGrid.DataSource = null;
				m_DxGrid.EndUpdate();
			}
		}
		/// <summary>
		/// Fills the dx grid.
		/// </summary>
		public void FillDxGrid()
		{
			m_DxGrid.BeginUpdate();
			try
			{
                m_DxGrid.DataSource = m_Table;
				// Columns that have an editor and a name starting with F_DUR__ get their
				// FormatType reset to None.
				foreach(GridColumn column in ((GridView)m_DxGrid.DefaultView).Columns)
					if(column.ColumnEdit != null && column.FieldName.ToUpper().StartsWith("F_DUR__"))
						column.FormatType = FormatTypeEnum.None;

				if(m_GridFilter != null) 
					m_GridFilter.RestoreFilterInfo();
			}
			finally
			{				
				m_DxGrid.EndUpdate();
			}
		}
		/// <summary>
		/// Sets the list view order.
		/// </summary>
		/// <param name="columnIndex">Index of the column.</param>
		public void SetListViewOrder(int columnIndex)
		{
			// If m_OrderBy is "2 asc", index 1 (column 2) toggles it to "2 desc", while index 0
			// gives "1 asc". A value that doesn't split into exactly two parts yields asc.
			string columnName = "" + (columnIndex + 1);
			string order = "asc";
			string[] value = m_OrderBy.Split(' ');
            if(value.Length == 2)
            {
				string orderBy = value[0];
				order = value[1].ToLower();
				if(orderBy == columnName)
					order = order == "asc" ? "desc" : "asc";
				else
					order = "asc";
			}
			m_OrderBy = columnName + " " + order;
		}
		/// <summary>
		/// Writes the XML.
		/// </summary>
		public void WriteXml(XmlElement parent)
		{
			XmlElement xmlData = CxXmlUtils.CreateElement(parent, "ROWDATA");
			foreach(DataRow row in m_Table.Rows)
			{
			  XmlElement xmlRow = CxXmlUtils.CreateElement(xmlData, "ROW");
			  foreach(DataColumn column in m_Table.Columns)
			  {
				string name = column.ColumnName.ToUpper();
				// Null values become empty text. Each column becomes a child element named by its
				// upper-cased column name.
				string value = row[name] == DBNull.Value ? "" : row[name].ToString();
				CxXmlUtils.AppendTextElement(xmlRow, name, value);
			  }  
			}  
		}

		public void ExchangeValues()
		{
			// When the SUCCESS_FLG column exists, every null flag is replaced with a single space.
			foreach(DataRow row in m_Table.Rows)
				if(m_Table.Columns.Contains("SUCCESS_FLG"))
					if(row["SUCCESS_FLG"] == DBNull.Value)
						row["SUCCESS_FLG"] = " ";
		}
	}
}
