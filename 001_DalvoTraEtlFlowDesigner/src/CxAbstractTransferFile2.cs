/*
 * Pairs a local and a remote file definition built from one path, with explicit local and remote
 * root paths and a flag telling which side the path belongs to. The constructor stores roots,
 * direction and action before InitTransferFile, because that method reads them. InitTransferFile
 * derives the opposite side: a local file maps under the remote root, and a remote file maps to a
 * local relative path. FilesCompare requires the source side's date and size.
 */
using System;
using System.IO;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxAbstractTransferFile2
	{
		#region Attributes
		protected CxFileDefinition2 m_LocalFile;
		protected CxFileDefinition2 m_RemoteFile;
		protected NxOverrideOption m_OverrideOption;
		protected IList m_ActionList;
		protected string m_RootLocalPath;
		protected string m_RootRemotePath;
		protected bool m_IsLocalFile;
		protected string m_NeedProcess = Boolean.TrueString;
		#endregion

		public CxAbstractTransferFile2(string filePath, string size, string date, bool localFile, string rootLocalPath, string rootRemotePath, IxActionDefinition action) {
			m_ActionList = new ArrayList();
			RootLocalPath = rootLocalPath;
			RootRemotePath = rootRemotePath;
			IsLocalFile = localFile;
			AddAction(action);
			InitTransferFile(filePath, size, date);
		}

		protected void InitTransferFile(string filePath, string size, string date) {
			string fileName = Path.GetFileName(filePath);
			string relativePath = CxUtils.GetDirectoryName(filePath);
			
			if (IsLocalFile) {
				string localFileDate = date;
				string localFileSize = size;
				// Date and size are read from disk only when no size was supplied and the file
				// exists at the given path.
				if (CxUtils.IsEmpty(localFileSize) && File.Exists(CxUtils.AddLastSlash(relativePath) + fileName)) {
					FileInfo fileInfo = new FileInfo(CxUtils.AddLastSlash(relativePath) + fileName);
					localFileDate = CxUtils.FormatDateTime(fileInfo.LastWriteTime);
					localFileSize = fileInfo.Length.ToString();
				}
				m_LocalFile = new CxFileDefinition2(fileName, relativePath, localFileSize, localFileDate, true);
				string remoteRelativePath = CxUtils.GetDirectoryName(m_LocalFile.GetRelativePath(RootLocalPath));

				// A relative directory that is empty, starts with '..', or has a colon at index 1
				// (as in 'D:') lies outside the local root. In that case the remote side uses the
				// remote root itself; otherwise the directory is appended under the remote root.
				if (CxUtils.IsEmpty(remoteRelativePath) || remoteRelativePath.StartsWith("..") || (remoteRelativePath.Length > 1 && remoteRelativePath.Substring(1, 1) == ":"))
					remoteRelativePath = RootRemotePath;
				else
					remoteRelativePath = CxUtils.AddLastSlash(RootRemotePath) + remoteRelativePath;
				m_RemoteFile = new CxFileDefinition2(fileName, remoteRelativePath, "", "", false);
			} else {
				relativePath = CxUtils.ConvertIntoRemoteRelativePath(relativePath, RootRemotePath);
				string localFileRelativepath = relativePath;
				// A remote path such as './in' loses its first two characters, giving the local
				// relative path 'in'.
				if (localFileRelativepath.StartsWith("."))
					localFileRelativepath = localFileRelativepath.Substring(2);
				// Only the remote side receives the supplied size and date; the local side starts
				// empty.
				m_RemoteFile = new CxFileDefinition2(fileName, relativePath, size, date, false);
				m_LocalFile = new CxFileDefinition2(fileName, localFileRelativepath, "", "", true);
			}
		}

		public string RootLocalPath {
			get {
				return m_RootLocalPath;
			}
			set {
				m_RootLocalPath = value;
			}
		}

		public string RootRemotePath {
			get {
				return m_RootRemotePath;
			}
			set {
				m_RootRemotePath = value;
			}
		}

		public string NeedProcess {
			get {
				return m_NeedProcess;
			}
			set {
				m_NeedProcess = value;
			}
		}

		public CxFileDefinition2 LocalFile {
			get {
				return m_LocalFile;
			}
			set {
				m_LocalFile = value;
			}
		}

		public CxFileDefinition2 RemoteFile {
			get {
				return m_RemoteFile;
			}
			set {
				m_RemoteFile = value;
			}
		}

		public NxOverrideOption OverrideOption {
			get {
				return m_OverrideOption;
			}
			set {
				m_OverrideOption = value;
			}
		}

		public bool IsLocalFile {
			get {
				return m_IsLocalFile;
			}
			set {
				m_IsLocalFile = value;
			}
		}

		public IList ActionList {
			get {
				return m_ActionList;
			}
		}

		public string ActionNameList {
			get {
				if (ActionList.Count == 0)
					return "";
				else {
					ArrayList strList = new ArrayList();
					foreach (IxActionDefinition actDef in ActionList)
						strList.Add(actDef.ToString()); 
					return CxUtils.ComposeWithSeparator(strList, ", ");
				}
			}
		}

		public string LocalPath {
			get {
				return LocalFile.Path;
			}
			set {
				LocalFile.Path = value;
			}
		}

		public string LocalFileName {
			get {
				return LocalFile.Name;
			}
			set {
				LocalFile.Name = value;
			}
		}

		public string LocalFileDate {
			get {
				return LocalFile.Date;
			}
			set {
				LocalFile.Date = value;
			}
		}

		public string LocalFileSize {
			get {
				return LocalFile.Size;
			}
			set {
				LocalFile.Size = value;
			}
		}

		public string LocalFileSizeEx {
			get {
				return LocalFile.SizeEx;
			}
		}

		public string RemotePath {
			get {
				return RemoteFile.Path;
			}
			set {
				RemoteFile.Path = value;
			}
		}

		public string RemoteFileName {
			get {
				return RemoteFile.Name;
			}
			set {
				RemoteFile.Name = value;
			}
		}

		public string RemoteFileDate {
			get {
				return RemoteFile.Date;
			}
			set {
				RemoteFile.Date = value;
			}
		}

		public string RemoteFileSize {
			get {
				return RemoteFile.Size;
			}
			set {
				RemoteFile.Size = value;
			}
		}

		public string RemoteFileSizeEx {
			get {
				return RemoteFile.SizeEx;
			}
		}

		public NxFilesCompare FilesCompare {
			get {
				return GetFilesCompare();
			}
		}

		protected NxFilesCompare GetFilesCompare() {
			// The last four characters of each non-empty date are dropped before any comparison.
			string sLocalDate = CxUtils.IsEmpty(LocalFile.Date) ? LocalFile.Date : LocalFile.Date.Substring(0, LocalFile.Date.Length - 4);
			string sRemoteDate = CxUtils.IsEmpty(RemoteFile.Date) ? RemoteFile.Date : RemoteFile.Date.Substring(0, RemoteFile.Date.Length - 4);
			// The source side (local when IsLocalFile) must have a date and size, else the result
			// is Unknown. Matching trimmed dates and sizes give Identical. An empty date or size
			// on the other side gives New; otherwise the result is Changed. For example, a local
			// file with date and size against an empty remote side is New.
			return (IsLocalFile && (CxUtils.IsEmpty(sLocalDate) || CxUtils.IsEmpty(LocalFile.Size))) ? NxFilesCompare.Unknown :
				(!IsLocalFile && (CxUtils.IsEmpty(sRemoteDate) || CxUtils.IsEmpty(RemoteFile.Size))) ? NxFilesCompare.Unknown :
				((sRemoteDate == sLocalDate) && (RemoteFile.Size == LocalFile.Size)) ? NxFilesCompare.Identical :
				(IsLocalFile && ((sRemoteDate == "") || (RemoteFile.Size == ""))) ? NxFilesCompare.New :
				(!IsLocalFile && ((sLocalDate == "") || (LocalFile.Size == ""))) ? NxFilesCompare.New :
				NxFilesCompare.Changed;
		}

		public static string NxOverrideOptionToString(NxOverrideOption option) {
			// Uses the enum member names, unlike the display strings in CxAbstractTransferFile.
			// StringToNxOverrideOption reverses it, and an unrecognised string parses as Never.
			return option.ToString();
		}

		public static NxOverrideOption StringToNxOverrideOption(string value) {
			return (value == NxOverrideOption.Always.ToString()) ? NxOverrideOption.Always : (value == NxOverrideOption.IfDateLater.ToString()) ? NxOverrideOption.IfDateLater : NxOverrideOption.Never;
		}

		public void AddAction(IxActionDefinition action) {
			if (action == null)
				return;
			// Null is ignored, and each action object is stored once, compared by reference.
			foreach (IxActionDefinition actDef in m_ActionList)
				if (action == actDef)
					return;
			m_ActionList.Add(action);
		}

		public bool Equal(string fileName) {
			FileInfo fileInfo = new FileInfo(fileName);
			// LocalPath passed through AddLastSlash, then the name, compared with the full form of
			// fileName as an exact, case-sensitive string.
			string fName = CxUtils.AddLastSlash(LocalPath) + LocalFileName;
			string fName2 = Path.GetFullPath(fileName);
			return (fName == fName2);
		}
	}
}
