/*
 * Dialog that shows a CxMsOlapObjectsDefinition's objects in a DevExpress grid bound to a
 * DataTable, one row per object. Rows can be checked, reordered and given a process type. Loading
 * fills the table from the definition's Objects. Saving clears Objects and rebuilds it from the
 * grid in view order, keeping only checked rows. The grid order therefore becomes the stored
 * order.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

namespace DalvoTra.EtlFlowDesigner._Standard
{
  public partial class CxMsOlapObjectsDialog : CxAbstractDialog
  {
    protected DevExpress.XtraGrid.GridControl gdObjects;
    protected DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
    protected System.Windows.Forms.Button btPrev;
    protected DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheckBox;
    protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riEdit;
    protected DevExpress.XtraGrid.Views.Grid.GridView vwObjects;
    protected DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComboBox;
    protected DevExpress.XtraGrid.Columns.GridColumn gcSelected;
    protected DevExpress.XtraGrid.Columns.GridColumn gcIcon;
    protected DevExpress.XtraGrid.Columns.GridColumn gcObject;
    protected DevExpress.XtraGrid.Columns.GridColumn gcSubObject;
    protected DevExpress.XtraGrid.Columns.GridColumn gcProcessType;
    protected System.Windows.Forms.ImageList ilObjectTypes;
    protected DevExpress.XtraEditors.Repository.RepositoryItemPickImage riPickImage;
    protected System.Windows.Forms.Button btUp;
    protected System.Windows.Forms.Button btSelectAll;
    protected System.Windows.Forms.Button btDeselectAll;
    /// <summary>
    /// Table backing the grid; columns are added in LoadGrid, and each row is filled and read by
    /// the object definitions' WriteDataRow and ReadDataRow.
    /// </summary>
    protected System.Data.DataTable m_Table = new DataTable();
    protected System.Data.DataColumn m_SelectedColumn = new DataColumn("Selected", typeof(string));
    protected System.Data.DataColumn m_IconColumn = new DataColumn("Icon", typeof(string));
    protected System.Data.DataColumn m_NameColumn = new DataColumn("Name", typeof(string));
    protected System.Data.DataColumn m_SubObjectNameColumn = new DataColumn("SubObjectName", typeof(string));
    protected System.Data.DataColumn m_ProcessTypeColumn = new DataColumn("ProcessType", typeof(string));
    private System.ComponentModel.IContainer components = null;

    public CxMsOlapObjectsDialog()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Databinding functions

    protected override void ReadDataFromDefinition(IxDefinition definition)
    {
      base.ReadDataFromDefinition(definition);

      // LoadGrid needs the definition assigned by the base call first, because it reads
      // OlapDefinition.
      LoadGrid();
    }

    protected override void WriteDataToDefinition(IxDefinition definition)
    {
      base.WriteDataToDefinition(definition);

      PopulateDefinitionObjects(definition);
    }

    #endregion

    public CxMsOlapObjectsDefinition OlapDefinition
    {
      get
      {
        return (CxMsOlapObjectsDefinition)base.Definition;
      }
    }

    /// <summary>
    /// Adds the five columns, then one row per object, and binds the grid to the table's default
    /// view.
    /// </summary>
    protected void LoadGrid()
    {
      m_Table.Columns.Add(m_SelectedColumn);
      m_Table.Columns.Add(m_IconColumn);
      m_Table.Columns.Add(m_NameColumn);
      m_Table.Columns.Add(m_SubObjectNameColumn);
      m_Table.Columns.Add(m_ProcessTypeColumn);

      foreach (CxMsOlapObjectDefinition objectDefinition in OlapDefinition.Objects)
      {
        DataRow row = m_Table.NewRow();

        objectDefinition.WriteDataRow(row);

        m_Table.Rows.Add(row);
      }

      gdObjects.DataSource = m_Table.DefaultView;

      gcSelected.Caption = "";
      gcIcon.Caption = "";
      gcObject.Caption = OlapDefinition.ObjectTypeName;

      // The combo lists the process types for the current object type.
      riComboBox.Properties.Items.AddRange(OlapDefinition.GetProcessTypes());
      
      // The sub-object column is only for cube partitions, so it is hidden for other types.
      if(OlapDefinition.ObjectType != NxMsOlapObjectType.Cube)
        gcSubObject.VisibleIndex = -1;
    }

    protected override void ChangeFormTitle()
    {
      // For cubes this gives "Select MS OLAP Cubes to Process".
      this.Text = string.Format("Select MS OLAP {0}s to Process", OlapDefinition.ObjectTypeName);
    }

    #region Event handlers

    private void btUp_Click(object sender, System.EventArgs e)
    {
      MoveBy(-1);
    }

    private void btDown_Click(object sender, System.EventArgs e)
    {
      MoveBy(1);
    }

    /// <summary>
    /// Swaps every column value between the focused row and its neighbour, then moves focus. For
    /// example, focus on row 2 with direction -1 swaps rows 2 and 1 and focuses row 1.
    /// </summary>
    protected void MoveBy(int direction)
    {
      int row = vwObjects.FocusedRowHandle;

      // Nothing moves when no row is focused, there is a single row, or the move would pass the
      // first or last row.
      if(row < 0 || m_Table.Rows.Count == 1 || 
        (row == 0 && direction == -1) || (row == m_Table.Rows.Count - 1 && direction == 1))
          return;

      DataRow currentRow = ((DataRowView)vwObjects.GetRow(row)).Row;
      DataRow nextRow = ((DataRowView)vwObjects.GetRow(row + direction)).Row;

      for (int i = 0; i < m_Table.Columns.Count; i++)
      {
        object temporaryValue = nextRow[i];
        nextRow[i] = currentRow[i];
        currentRow[i] = temporaryValue;
      }
      vwObjects.FocusedRowHandle = row + direction;
    }

    /// <summary>
    /// Rows are read through the view, so the sort order shown becomes the order of Objects;
    /// unchecked rows are dropped.
    /// </summary>
    protected void PopulateDefinitionObjects(IxDefinition definition)
    {
      CxMsOlapObjectsDefinition olapDefinition = (CxMsOlapObjectsDefinition)definition;
      IList olapObjects = olapDefinition.Objects;
      
      olapObjects.Clear();

      for (int row = 0; row < vwObjects.RowCount; row++)
      {
        DataRow dataRow = ((DataRowView)vwObjects.GetRow(row)).Row;
        CxMsOlapObjectDefinition objectDefinition = new CxMsOlapObjectDefinition(olapDefinition.ObjectType, "");
        
        objectDefinition.ReadDataRow(dataRow);

        if(objectDefinition.Selected == "true")
          olapObjects.Add(objectDefinition);
      }
    }

    private void btSelectAll_Click(object sender, System.EventArgs e)
    {
      MarkAll("true");
    }

    private void btDeselectAll_Click(object sender, System.EventArgs e)
    {
      MarkAll("false");
    }

    /// <summary>
    /// Selecting all skips sub-object rows such as cube partitions; deselecting clears every row.
    /// </summary>
    protected void MarkAll(string selected)
    {
      foreach (DataRow row in m_Table.Rows)
      {
        CxMsOlapObjectDefinition objectDefinition = new CxMsOlapObjectDefinition(this.OlapDefinition.ObjectType, "");

        objectDefinition.ReadDataRow(row);

        if (!objectDefinition.SubObject || selected == "false")
          row["Selected"] = selected.ToString();
      }
    }

    /// <summary>
    /// The process type can't be edited while a virtual cube row has focus; handles that give no
    /// data row are ignored.
    /// </summary>
    private void vwObjects_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      DataRowView rowView = vwObjects.GetRow(e.FocusedRowHandle) as DataRowView;
      if (rowView == null)
        return;
      DataRow dataRow = rowView.Row;

      riComboBox.ReadOnly = ((string)dataRow["Icon"] == CxMsOlapObjectsDefinition.ICON_CUBE_VIRTUAL);
    }

    #endregion

    /// <summary>
    /// Picks the help topic for the object type, or an empty string for any other type.
    /// </summary>
    protected override string GetFormTopic()
    {
      return 
        OlapDefinition.ObjectType == NxMsOlapObjectType.Dimension     ? @"Using GS ETLFlowDesigner_1_6_2_7_1.htm" : 
        OlapDefinition.ObjectType == NxMsOlapObjectType.Cube          ? @"Using GS ETLFlowDesigner_1_6_2_7_2.htm" :
        OlapDefinition.ObjectType == NxMsOlapObjectType.MiningModel   ? @"Using GS ETLFlowDesigner_1_6_2_7_3.htm" : "";
    }
  }
}
