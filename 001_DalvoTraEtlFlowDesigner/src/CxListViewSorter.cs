/*
 * Sorts a ListView by the text of a clicked column, and clicking the same column again reverses
 * the order. The constructor installs the instance as the view's item sorter and subscribes to its
 * column clicks, so creating it is enough to turn sorting on.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner {

	public class CxListViewSorter: IComparer{
		///-------------------------------------------------------------------------------
		protected ListView m_ListView;
		///-------------------------------------------------------------------------------
		protected int m_ColumnNo=-1;
		protected int m_Direction=1;
		protected bool m_Enabled=true;
		///-------------------------------------------------------------------------------
		public CxListViewSorter(ListView listView) {
			m_ListView=listView;
			m_ListView.ListViewItemSorter=this;
			m_ListView.ColumnClick+=new ColumnClickEventHandler(OnColumnClick);
			}
		///-------------------------------------------------------------------------------
		public int ColumnNo {
			get{return m_ColumnNo;}
			set{
				int old=m_ColumnNo;
				m_ColumnNo=value;
				// Setting the same column again flips the direction, while a new column starts
				// ascending (1); this happens on any assignment, not only on clicks.
				m_Direction=old==m_ColumnNo?-m_Direction:1;
				}
			}
		///-------------------------------------------------------------------------------
		public bool Enabled {get{return m_Enabled;} set{m_Enabled=value;}}
		// IComparer
		///-------------------------------------------------------------------------------
		public int Compare(object x, object y) {
			ListViewItem xx=(ListViewItem)x;
			ListViewItem yy=(ListViewItem)y;
			// Column -1 keeps items in index order; otherwise subitem texts are compared as
			// strings, so "10" sorts before "9".
			return ColumnNo==-1?Math.Sign(xx.Index-yy.Index):m_Direction*String.Compare(xx.SubItems[ColumnNo].Text, yy.SubItems[ColumnNo].Text);
			}
		///-------------------------------------------------------------------------------
		protected void OnColumnClick(object sender, ColumnClickEventArgs e) {
			// While disabled, clicks neither change the column nor resort the list.
			if (Enabled) {ColumnNo=e.Column; m_ListView.Sort();}
			}
		///-------------------------------------------------------------------------------
		}// CxListViewSorter
}
