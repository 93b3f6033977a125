/*
 * Pairs a local file with its remote counterpart for a transfer, along with an override option and
 * the actions that refer to it. The first constructor resolves the name against the current path,
 * reads date and size from disk when the file exists, and derives the local directory. For
 * existing files it also seeds the remote name and path. The second constructor then overwrites
 * whichever side the caller supplies. FilesCompare judges the pair from the two dates and sizes.
 */
using System;
using System.IO;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxAbstractTransferFile
	{
		#region Attributes
		protected CxFileDefinition m_LocalFile = new CxFileDefinition();
		protected CxFileDefinition m_RemoteFile = new CxFileDefinition();
		protected bool m_IsFileLocal;
		protected NxOverrideOption m_OverrideOption;
		protected IList m_ActionList;
		protected string m_CurrentPath;
		protected string m_NeedProcess = Boolean.TrueString;
		#endregion

		public CxAbstractTransferFile(string fileName, string currentPath, IxActionDefinition action) {
			m_ActionList = new ArrayList();
			m_CurrentPath = currentPath;
			// A current path starting with '.' is joined directly with the name; otherwise the
			// name is made absolute relative to it.
			string absFileName = (m_CurrentPath.StartsWith(".")) ? CxUtils.AddLastSlash(m_CurrentPath) + fileName : CxUtils.ConvertIntoAbsolutePath(fileName, m_CurrentPath);
			LocalFile.RootPath = m_CurrentPath;
			string localPath = "";
			int pos = -1;
			if (File.Exists(absFileName)) {
				FileInfo fileInfo = new FileInfo(absFileName);
				localPath = CxUtils.ConvertIntoRelativePath(absFileName, m_CurrentPath);
				// Case-insensitive position of the file name inside the relative path, used to cut
				// off the directory below.
				pos = localPath.ToLower().LastIndexOf(fileInfo.Name.ToLower());
				LocalFileName = fileInfo.Name;
				LocalFileDate = fileInfo.LastWriteTime.ToString();
				LocalFileSize = fileInfo.Length.ToString();
			} else {
				LocalFileName = Path.GetFileName(fileName);
				localPath = CxUtils.ConvertIntoRelativePath(fileName, m_CurrentPath);
				pos = localPath.ToLower().LastIndexOf(LocalFileName.ToLower());
				LocalFileDate = "";
				LocalFileSize = "";
			}
			// The directory is the text before the separator that precedes the name. For example,
			// 'data/in.csv' with name 'in.csv' gives pos 5 and 'data'. A bare name gives an empty
			// directory, and any other path is kept whole.
			LocalPath = (pos > 0) ? localPath.Substring(0, pos - 1) : (localPath.ToLower() == LocalFileName.ToLower()) ? "" : localPath;
			// A bare drive such as 'C:' gets a trailing slash, so it names the drive root.
			LocalPath = (LocalPath.Length == 2 && LocalPath.Substring(1) == ":") ? CxUtils.AddLastSlash(LocalPath) : LocalPath;
			AddAction(action);
			if (File.Exists(absFileName))
				SetInitialRemoteValues();
		}

		public CxAbstractTransferFile(string filePath, string fileName, string currentPath, string fileDate, string fileSize, bool localFile, IxActionDefinition action) : this(fileName, currentPath, action) {
			m_IsFileLocal = localFile;
			// The first constructor has already run. This overwrites the side chosen by localFile
			// with the supplied path, date and size.
			if (localFile) {
				LocalFileName = fileName;
				LocalPath = CxUtils.GetDirectoryName(filePath);
				LocalFileDate = fileDate.ToString();
				LocalFileSize = fileSize.ToString();
			} else {
				RemoteFileName = fileName;
				RemotePath = filePath;
				RemoteFileDate = fileDate.ToString();
				RemoteFileSize = fileSize.ToString();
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

		public CxFileDefinition LocalFile {
			get {
				return m_LocalFile;
			}
			set {
				m_LocalFile = value;
			}
		}

		public CxFileDefinition RemoteFile {
			get {
				return m_RemoteFile;
			}
			set {
				m_RemoteFile = value;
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

		public string LocalFullPath {
			get {
				return LocalFile.FullPath;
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

		public NxOverrideOption OverrideOption {
			get {
				return m_OverrideOption;
			}
			set {
				m_OverrideOption = value;
			}
		}

		public NxFilesCompare FilesCompare {
			get {
				// Unknown when the local date or size is missing. Identical when both date and
				// size strings match. New when the remote date or size is empty. Otherwise
				// Changed. A local file whose remote values SetInitialRemoteValues cleared
				// therefore reads as New.
				return (CxUtils.IsEmpty(LocalFile.Date) || CxUtils.IsEmpty(LocalFile.Size)) ? NxFilesCompare.Unknown : ((RemoteFile.Date == LocalFile.Date) && (RemoteFile.Size == LocalFile.Size)) ? NxFilesCompare.Identical : ((RemoteFile.Date == "") || (RemoteFile.Size == "")) ? NxFilesCompare.New : NxFilesCompare.Changed;
			}
		}

		public static string NxOverrideOptionToString(NxOverrideOption option) {
			 // Inverse of StringToNxOverrideOption. Any other option becomes 'Never override', and
			 // any unrecognised string parses as Never.
			 return (option == NxOverrideOption.Always) ? "Always override" : (option == NxOverrideOption.IfDateLater) ? "Override if file date later" : "Never override";
		}

		public static NxOverrideOption StringToNxOverrideOption(string value) {
			return (value == "Always override") ? NxOverrideOption.Always : (value == "Override if file date later") ? NxOverrideOption.IfDateLater : NxOverrideOption.Never;
		}

		public void AddAction(IxActionDefinition action) {
			if (action == null)
				return;
			// Null is ignored, and each action object is stored once; == on the interface type
			// compares references.
			foreach (IxActionDefinition actDef in m_ActionList)
				if (action == actDef)
					return;
			m_ActionList.Add(action);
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

		public bool Equal(string fileName) {
			FileInfo fileInfo = new FileInfo(fileName);
			// DirectorySeparatorChar joins the directory and the file name.
			string fName = LocalFullPath + Path.DirectorySeparatorChar + LocalFileName;
			string fName2 = Path.GetFullPath(fileName);
			// Exact, case-sensitive string comparison. Path.GetFullPath resolves a relative
			// fileName against the process's current directory.
			return (fName == fName2);
		}

		#region Aux Methods
		protected void SetInitialRemoteValues() {
			RemoteFileName = LocalFileName;
			// The remote path is derived from LocalPath only when LocalPath and the current path
			// are set and LocalPath differs from LocalFullPath, ignoring case; otherwise it is
			// empty. Remote date and size are cleared.
			RemotePath = (!CxUtils.IsEmpty(LocalPath) && !CxUtils.IsEmpty(m_CurrentPath) && CxUtils.GetPathWithCorrectDirSeparator(LocalFullPath.ToLower()) != CxUtils.GetPathWithCorrectDirSeparator(LocalPath.ToLower())) ? CxUtils.ConvertIntoRemoteRelativePath(LocalPath, m_CurrentPath) : "";
			RemoteFileDate = "";
			RemoteFileSize = "";
		}
		protected void SetInitialLocalValues() {
			RemoteFileName = LocalFileName;
			RemotePath = (!CxUtils.IsEmpty(LocalPath) && !CxUtils.IsEmpty(m_CurrentPath) && CxUtils.GetPathWithCorrectDirSeparator(LocalFullPath.ToLower()) != CxUtils.GetPathWithCorrectDirSeparator(LocalPath.ToLower())) ? CxUtils.ConvertIntoRemoteRelativePath(LocalPath, m_CurrentPath) : "";
			RemoteFileDate = "";
			RemoteFileSize = "";
		}
		#endregion
	}
}
