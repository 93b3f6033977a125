/*
 * Moves the single selected row of a ListView by a given step, clamping at both ends; with zero or
 * several rows selected, nothing happens.
 */
using System;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner {

	public class CxListViewMover: IxRowListMover {
		protected ListView m_ListView;
		public CxListViewMover(ListView listView) {m_ListView=listView;}
		///-------------------------------------------------------------------------------
		public void MoveBy(int delta) {
			if (m_ListView.SelectedIndices.Count!=1) return;
			int row=m_ListView.SelectedIndices[0];
			m_ListView.Items[row].Selected=false;
			// Example: in five rows, row 3 moved by +4 lands on row 4, the last one; row 0 moved
			// by -1 stays at 0.
			row=Math.Min(Math.Max(row+delta, 0), m_ListView.Items.Count-1);
			m_ListView.Items[row].Selected=true;
			m_ListView.Refresh();
			}
		///-------------------------------------------------------------------------------
		}// CxListViewMover
}
