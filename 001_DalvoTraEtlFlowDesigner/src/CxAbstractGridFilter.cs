/*
 * Saves the column filters of a DevExpress grid view and puts them back later. SaveFilterInfo
 * copies the type, value and filter string of each filtered column into a list keyed by field
 * name. ClearGridFilterInfo clears every column filter and hides the vertical scroll bar.
 * RestoreFilterInfo clears them again, reapplies the saved entries and sets the scroll bar back to
 * automatic.
 */
using System;
using System.Collections;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


namespace DalvoTra.EtlFlowDesigner
{
	// this class holds info about grid column filter
	public class CxAbstractGridColumnFilter
	{
		protected string m_FieldName;
		protected ColumnFilterInfo m_ColumnFilter;

		public CxAbstractGridColumnFilter(string field, ColumnFilterInfo filter)
		{
			FieldName = field;
			ColumnFilter = filter;
		}

		public string FieldName
		{
			get { return m_FieldName; }
			set { m_FieldName = value; }
		}

		public ColumnFilterInfo ColumnFilter
		{
			get { return m_ColumnFilter; }
			set { m_ColumnFilter = value; }
		}
	}

	
	// this class saves grid filter settings in order to restore them later
	public class CxAbstractGridFilter
	{
		protected GridView m_DxGridView;
		protected ArrayList m_ColumnFilterList = new ArrayList();
		
		public CxAbstractGridFilter(GridView view)
		{
			DxGridView = view;
		}
		
		public GridView DxGridView
		{
			get { return m_DxGridView; }
			set { m_DxGridView = value; }
		}

		public void SaveFilterInfo()
		{
			// Replaces any earlier snapshot, so only the latest save can be restored.
			m_ColumnFilterList.Clear();
			for (int i = 0; i < DxGridView.Columns.Count ; i++)
			{
				ColumnFilterType columnFilterInfo = DxGridView.Columns[i].FilterInfo.Type;
                if (columnFilterInfo != ColumnFilterType.None)
				{
					string field = DxGridView.Columns[i].FieldName;
					object obj = DxGridView.Columns[i].FilterInfo.Value;
					string filterString = DxGridView.Columns[i].FilterInfo.FilterString;
					// The saved entry is a new ColumnFilterInfo rather than the column's own
					// instance.
					ColumnFilterInfo filter = new ColumnFilterInfo(columnFilterInfo, obj, filterString);
					CxAbstractGridColumnFilter  columnFilter = new CxAbstractGridColumnFilter(field, filter);
					m_ColumnFilterList.Add(columnFilter);
				}
			}
		}

		public void ClearGridFilterInfo()
		{
			// clear all column filters
			ClearGridFilter(DxGridView);

			// set proper vert scroll visibility
			DxGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
		}

		/// <summary>
		/// Saved filters are reapplied by field name, so they go back to the columns with those
		/// names even if the column order has changed; Restore can be called repeatedly from the
		/// same snapshot.
		/// </summary>
		public void RestoreFilterInfo()
		{
			// clear all column filters
			ClearGridFilter(DxGridView);

			// restore aplicable column filters
			foreach (CxAbstractGridColumnFilter  colFilter in m_ColumnFilterList)
				DxGridView.Columns[colFilter.FieldName].FilterInfo = new ColumnFilterInfo(colFilter.ColumnFilter.Type,
					colFilter.ColumnFilter.Value, colFilter.ColumnFilter.FilterString);
						
			// set proper vert scroll visibility
			DxGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
		}

		// static methods
		public static void ClearGridColumnFilter(GridView gridView, string fieldName)
		{
			gridView.Columns[fieldName].FilterInfo = 
				new ColumnFilterInfo(ColumnFilterType.None, null, "");
		}

		/// <summary>
		/// Walks the columns by index but clears each one through its FieldName, as
		/// ClearGridColumnFilter requires.
		/// </summary>
		public static void ClearGridFilter(GridView gridView)
		{
			// clear all column filters
			for (int i = 0; i < gridView.Columns.Count; i++)
				ClearGridColumnFilter(gridView, gridView.Columns[i].FieldName);
		}
	}
}
