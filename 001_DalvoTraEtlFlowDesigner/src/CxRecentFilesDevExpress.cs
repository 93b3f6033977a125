using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxRecentFilesDevExpress.
	/// </summary>
	public class CxRecentFilesDevExpress
	{
		#region Fields
		protected CxRecentFiles recentFiles;
		protected BarItem barItem;
		protected NxRecentListType m_RecentListType;
		protected RecentFileSelectedDelegate m_RecentFileSelected;
		protected IList m_RecentFilesList = new ArrayList();
		#endregion

		#region Constructor(s)
		/// <summary>
		/// Initializes a new instance of the <see cref="CxRecentFilesDevExpress"/> class.
		/// </summary>
		/// <param name="recentBarItem">Recent bar item parent for files list</param>
		/// <param name="recentFileSelected">Delegate for user check on file</param>
		public CxRecentFilesDevExpress(BarSubItem recentBarItem, RecentFileSelectedDelegate recentFileSelected)
		{
			m_RecentFileSelected = recentFileSelected;
			m_RecentListType = NxRecentListType.AsSubMenu;
			barItem = (BarItem)recentBarItem;
			// The shared list is handed over before Syncronize, so the menu shows whatever was
			// loaded from the settings file.
			recentFiles = new CxRecentFiles(m_RecentFilesList, m_RecentListType);
			Syncronize();
		}
		#endregion

		#region Method(s)
		/// <summary>
		/// Add a new file in the top of recently used files list
		/// </summary>
		/// <param name="fileName">File name to add</param>
		/// <param name="serverConnection">Server connection name related to file</param>
		public void RegisterFile(string fileName, string serverConnection)
		{
			recentFiles.RegisterFile(fileName, serverConnection);
			Syncronize();
		}

		/// <summary>
		/// Refresh AppRecentList list
		/// </summary>
		public void Refresh()
		{
			Syncronize();
		}

		/// <summary>
		/// Dispatch the list according to the mode selected
		/// </summary>
		protected void Syncronize()
		{
			if (m_RecentListType == NxRecentListType.AsSubMenu)
			{
				// Reset sub menu and insert a new button for each recent item
				((BarSubItem)barItem).ClearLinks();
				((BarItem)barItem).Enabled = false;
				if (recentFiles.RecentFilesList.Count > 0)
				{
					for (int i=0; i<recentFiles.RecentFilesList.Count; i++)
					{
						// The button caption is the caption string itself, because the click
						// handler finds the file again by matching this exact text.
						BarButtonItem bbiNew = new BarButtonItem(barItem.Manager, recentFiles.RecentCaptionsList[i].ToString()); 
						// A new button and a new handler are created on every sync, and only the
						// links are cleared here.
						bbiNew.ItemClick += new ItemClickEventHandler(biOnClick);
						((BarSubItem)barItem).AddItem(bbiNew);
					}
					((BarItem)barItem).Enabled = true;

				}
			}
		}

		public void biOnClick(object sender, ItemClickEventArgs e)
		{
			// Looks up both the file and the connection by the clicked item's caption, then passes
			// them to the delegate supplied at construction.
			m_RecentFileSelected(recentFiles.GetFileName(e.Item.Caption), recentFiles.GetConnectionName(e.Item.Caption));

		}
		#endregion
	}
}
