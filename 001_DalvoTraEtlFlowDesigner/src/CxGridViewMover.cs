/*
 * Adapts a DevExpress grid view to IxRowListMover, moving the focused row by delta only when
 * exactly one row is selected.
 */
namespace DalvoTra.EtlFlowDesigner {
	public class CxGridViewMover : IxRowListMover
	{
		protected DevExpress.XtraGrid.Views.Grid.GridView m_GridView;

		public CxGridViewMover( DevExpress.XtraGrid.Views.Grid.GridView gridView )
		{
			m_GridView = gridView;
		}

		#region IxRowListMover Members

		public void MoveBy( int delta )
		{
			if ( m_GridView.SelectedRowsCount != 1 )
				return;
			
			m_GridView.MoveBy( delta );
		}//CxGridViewMover::MoveBy()

		#endregion
	}
}
