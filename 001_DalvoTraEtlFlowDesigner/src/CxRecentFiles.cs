using System;
using System.Collections;
using System.IO;
using DevExpress.XtraBars;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxRecentFiles.
	/// </summary>
	public class CxRecentFiles
	{
		#region Fields
		protected const string KEY_FILE_NAME = "File_";
		protected const string KEY_CONNECTION_NAME = "Connection_";

		protected NxRecentListType m_RecentListType;
		/// <summary>
		/// Caps both how many numbered keys are read at load time and how long the list can grow in
		/// RegisterFile.
		/// </summary>
		protected int m_StoreFileCount = 10;
		/// <summary>
		/// The name of the settings file is resolved once, when the object is created.
		/// </summary>
		protected string m_IniFileName = CxIniFile.GetAppIniFileName();
		protected string m_SectionName = "RecentFiles";
		protected IList m_RecentFilesList = new ArrayList();
		protected IList m_RecentServersList = new ArrayList();
		protected IList m_RecentCaptionList = new ArrayList();
		#endregion

		#region Constructor(s)
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="recentItems">Recent files storage</param>
		public CxRecentFiles(IList recentItems, NxRecentListType recentListType)
		{
			// This list belongs to the caller, and the class fills it and changes it in place.
			m_RecentFilesList = recentItems;
			m_RecentListType = recentListType;
			ReadFromIniFile();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="recentItems">Recent files storage</param>
		/// <param name="storeFileCount">Maximum number of files to keep</param>
		public CxRecentFiles(IList recentItems, NxRecentListType recentListType, int storeFileCount)
		{
			m_RecentFilesList = recentItems;
			m_RecentListType = recentListType;
			m_StoreFileCount = storeFileCount;
			ReadFromIniFile();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets file objects
		/// </summary>
		public IList RecentFilesList
		{
			get
			{
				return m_RecentFilesList;
			}
		}

		/// <summary>
		/// Gets item captions
		/// </summary>
		public IList RecentCaptionsList
		{
			get
			{
				return m_RecentCaptionList;
			}
		}

		/// <summary>
		/// Gets or sets the number of file to store in the Recent Files list
		/// </summary>
		public int StoreFileCount
		{
			get
			{
				return m_StoreFileCount;
			}
			set
			{
				m_StoreFileCount = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reads list of recently used documents from INI file
		/// </summary>
		protected void ReadFromIniFile()
		{
			// Clear current recent files list
			m_RecentFilesList.Clear();

			// Read recent files and connections from ini file
			for (int i = 1; i <= m_StoreFileCount; i++)
			{
				string workPath;
				string key = KEY_FILE_NAME + i.ToString();
				workPath = CxIniFile.GetPrivateProfileString(m_SectionName, key, "", m_IniFileName);

				string tmpKey = KEY_CONNECTION_NAME + i.ToString();
				string bstrCaption = CxIniFile.GetPrivateProfileString(m_SectionName, tmpKey, "", m_IniFileName);

				// A blank file key is skipped without ending the loop, so a gap such as File_2
				// missing still lets File_3 load; it shifts up one slot and is renumbered on the
				// next save.
				if (workPath != "")
				{
					CxRecentFile recentFile = new CxRecentFile(workPath, bstrCaption);
					// Passing -1 appends, keeping the file's order so that File_1 stays the most
					// recent.
					AddFileInList(recentFile, -1);
				}
			}
			// Captions are rebuilt after loading so that caption index i matches file index i,
			// which the caption lookups depend on.
			FillRecentCaptions();

		}

		/// <summary>
		/// Saves the list of recently used documents in the INI file location
		/// </summary>
		protected void SaveInIniFile()
		{
			// The whole section is deleted first, so keys left over from a longer earlier list do
			// not survive beside the new ones.
			CxIniFile.DeletePrivateProfileSection(m_SectionName, m_IniFileName);

			// Keys are numbered from 1 while the list is 0-based, so entry i-1 is written under
			// File_i and Connection_i.
			for (int i = 1; i <= m_RecentFilesList.Count; i++)
			{
				CxRecentFile recentFile = (CxRecentFile)m_RecentFilesList[i - 1];
				string key = KEY_FILE_NAME + i.ToString();
				string value = recentFile.FileName;
				CxIniFile.WritePrivateProfileString(m_SectionName, key, value, m_IniFileName);

				string tmpKey = KEY_CONNECTION_NAME + i.ToString();
				string tmpValue = recentFile.ServerConnection;
				CxIniFile.WritePrivateProfileString(m_SectionName, tmpKey, tmpValue, m_IniFileName);
			}
		}

		/// <summary>
		/// Add a new file in the top of recently used files list
		/// </summary>
		/// <param name="fileName">File name to add</param>
		/// <param name="serverConnection">Server connection name related to file</param>
		public void RegisterFile(string fileName, string serverConnection)
		{
			CxRecentFile recentFile = new CxRecentFile(fileName, serverConnection);

			// First check to see if the file is already in the list and remove it if any
			int index = CxUtils.IndexOfIgnoreCase(m_RecentFilesList, recentFile.ToString());
			if (index != -1)
			{
				m_RecentFilesList.RemoveAt(index);
				// reset to -1 to begin adding at the first index
				index = -1;
			}

			// Always inserts at position 0: after a removal index was reset to -1, and when
			// nothing matched it was already -1, so the newest entry ends up first.
			AddFileInList(recentFile, index + 1);

			// Ensure that we don't exceed the maximum number of files
			// to be kept in the list.
			while (m_RecentFilesList.Count > m_StoreFileCount)
				m_RecentFilesList.RemoveAt(m_StoreFileCount);

			FillRecentCaptions();

			SaveInIniFile();
		}

		/// <summary>
		/// Clears all entries in the recent files sub menu
		/// </summary>
		public void ResetRecentFilesList()
		{
			m_RecentFilesList.Clear();
			m_RecentCaptionList.Clear();
			SaveInIniFile();
		}

		protected void AddFileInList(CxRecentFile recentFile, int pos)
		{
			// Insert to the list
			if (pos == -1)
				m_RecentFilesList.Add(recentFile);
			else
				m_RecentFilesList.Insert(pos, recentFile);
		}

		/// <summary>
		/// Fill each caption for recent files
		/// </summary>
		protected void FillRecentCaptions()
		{
			m_RecentCaptionList.Clear();
			for (int i=0; i<m_RecentFilesList.Count; i++)
				m_RecentCaptionList.Add("&" + (i+1).ToString() + ". " + GetRecentFile(i));
		}

		/// <summary>
		/// Returns file name associated with the specified index
		/// </summary>
		/// <param name="index">Index of file in list</param>
		/// <returns>File name</returns>
		protected string GetRecentFile(int index)
		{
			return (string)m_RecentFilesList[index].ToString();
		}

		public string GetConnectionName(int index)
		{
			return ((CxRecentFile)m_RecentFilesList[index]).ServerConnection;
		}

		public string GetConnectionName(string caption)
		{
			// Uses the position of the caption in the caption list as the file index. This relies
			// on the two lists being rebuilt together after every change.
			int position = m_RecentCaptionList.IndexOf(caption);
			return GetConnectionName(position);
		}

		public string GetFileName(int index)
		{
			return ((CxRecentFile)m_RecentFilesList[index]).FileName;
		}

		public string GetFileName(string caption)
		{
			int position = m_RecentCaptionList.IndexOf(caption);
			return GetFileName(position);
		}

		protected void SetRecentMenuEnabled()
		{
		}
		#endregion

	}
}
