/*
 * Keeps a list of transfer-file entries for moving files between a local directory and a server
 * connection, and refreshes their dates and sizes before an upload, download or general transfer
 * dialog is shown. Setting Connection fetches a snapshot of the remote file system at once, and
 * each mapping method fetches it again. MapFiles chooses by transfer type. For upload it matches
 * the existing entries against remote files. For download it rebuilds the list from remote files
 * and then reads local dates and sizes from disk. Each dialog method prepares the list and then
 * hands this definition to a form.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
    //=======================
    public class CxAbstractTransferFileListDefinition: CxAbstractDefinition
    {
        protected string m_LocalDirectory;
        protected string m_RemoteDirectory;
        /// <summary>
        /// Snapshot of the remote file system, replaced whenever Connection is assigned or a
        /// mapping or loading method runs.
        /// </summary>
        protected CxFileSystemDefinition2 m_RemoteFileSystem;
        /// <summary>
        /// Set only by ShowUploadDialog and ShowDownloadDialog; MapFiles switches on it.
        /// </summary>
        protected NxTransferType m_TransferType;
        protected IList m_TransferFilesList = null;
        /// <summary>
        /// Used as the fallback remote directory in the constructor and as the prefix length
        /// stripped in MapRemoteOnLocal.
        /// </summary>
        protected string m_InitialRootFolder = "./";
        protected CxServerConnectionDefinition m_Connection = null;
        //----------------------------------------------
        public CxAbstractTransferFileListDefinition()
        {
            m_TransferFilesList = new ArrayList();
            // Starts from the global ETL remote directory and falls back to "./" through Nvl.
            RemoteDirectory = CxUtils.Nvl(CxEtl.Etl.RemoteDirectory, m_InitialRootFolder);
        }
        //----------------------------------------------
        public IList TransferFilesList
        {
            get { return m_TransferFilesList; }
            set { m_TransferFilesList = value; }
        }
        //-------------------------------------------------
        public string ConnectionName
        {
            get { return Connection != null ? Connection.Name : "";  }
            // The name is looked up at system level and the result goes through the Connection
            // setter, so assigning a name also queries the remote file system.
            set { Connection = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager.FindConnectionByName(value, NxConnectionTypeLevel.System); }
        }
        //------------------------------------
        public CxServerConnectionDefinition Connection
        {
            get { return m_Connection; }
            set
            {
                m_Connection = value;
                // Every assignment refetches the remote file system for the new connection, so
                // setting a connection costs a server round trip.
                m_RemoteFileSystem = GetRemoteFileSystem(); 
            }
        }
        //---------------------------------
        public NxTransferType TransferType
        {
            get { return m_TransferType; }
        }
        //-----------------------------------
        public bool Add(CxAbstractTransferFile2 transferFile)
        {
            foreach (CxAbstractTransferFile2 tf in m_TransferFilesList)
            {
                // Entries are keyed by local path plus local file name, compared exactly and
                // case-sensitively; entries with a new key are appended.
                if (tf.LocalPath == transferFile.LocalPath && tf.LocalFileName == transferFile.LocalFileName)
                {
                    // Every action of the incoming file is merged. An incoming duplicate with no
                    // actions makes Add return false.
                    bool merged = false;
                    foreach (IxActionDefinition action in transferFile.ActionList)
                    {
                        tf.AddAction(action);
                        merged = true;
                    }
                    return merged;
                }
            }
            m_TransferFilesList.Add(transferFile);
            return true;
        }
        //-----------------------------------
        public bool Update(string fileName, string path, bool isLocal, string needProcess, NxOverrideOption overrideOption, string transferFileName, string transferPath)
        {
            foreach (CxAbstractTransferFile2 tf in m_TransferFilesList)
            {
                // The first entry matching on the local side (isLocal) or the remote side is
                // changed, and its opposite side is rewritten. For example, with isLocal true,
                // path "in" and fileName "a.csv", the entry with that local path and name gets
                // transferFileName and transferPath as its remote name and path. If nothing
                // matches, false is returned and the list is unchanged.
                if ((isLocal && tf.LocalPath == path && tf.LocalFileName == fileName) ||
                     (!isLocal && tf.RemotePath == path && tf.RemoteFileName == fileName))
                {
                    tf.OverrideOption = overrideOption;
                    tf.NeedProcess = needProcess;
                    if (isLocal)
                    {
                        tf.RemoteFileName = transferFileName;
                        tf.RemotePath = transferPath;
                    }
                    else
                    {
                        tf.LocalFileName = transferFileName;
                        tf.LocalPath = transferPath;
                    }
                    return true;
                }
            }
            return false;
        }
        //----------------------------------
        public string RemoteDirectory
        {
            get { return m_RemoteDirectory; }
            set { m_RemoteDirectory = value; }
        }
        //---------------------------------------------------------------------
        public string LocalDirectory
        {
            get { return m_LocalDirectory; }
            set { m_LocalDirectory = value; }
        }
        //--------------------------------------------------
        public string LocalSize
        {
            get
            {
                long totSize = 0;
                foreach (CxAbstractTransferFile2 tf in TransferFilesList)
                    totSize += long.Parse(CxUtils.Nvl(tf.LocalFileSize, "0"));
                return totSize.ToString();
            }
        }
        //------------------------------------------------
        public string RemoteSize
        {
            get
            {
                long totSize = 0;
                foreach (CxAbstractTransferFile2 tf in TransferFilesList)
                    totSize += long.Parse(CxUtils.Nvl(tf.RemoteFileSize, "0"));
                return totSize.ToString();
            }
        }
        //---------------------------------
        public CxFileSystemDefinition2 RemoteFileSystem
        {
            get { return m_RemoteFileSystem; }
        }
        //---------------------------------------------------------------------
        public void Add(IList transferFileList)
        {
            // Every element must be a CxAbstractTransferFile2, or the foreach cast throws; the
            // merge results of Add are discarded.
            foreach (CxAbstractTransferFile2 tf in transferFileList)
                Add(tf);
        }
        //------------------------------------------------------------
        public void Add(string fullFilePath, bool needTransfer)
        {
            foreach (CxAbstractTransferFile2 tf in m_TransferFilesList)
            {
                // A path that any existing entry reports as Equal is ignored, so repeated calls
                // add nothing.
                if (tf.Equal(fullFilePath))
                    return;
            }
            string fileName = Path.GetFileName(fullFilePath);
            string dirName = CxUtils.GetDirectoryName(fullFilePath);
            CxAbstractTransferFile2 transferFile = new CxAbstractTransferFile2(fullFilePath, "", "", true, fullFilePath, "", null);
            m_TransferFilesList.Add(transferFile);
        }
        //-------------------------------------------
        public bool ShowTransferDialog()
        {
            // The server is pinged before mapping, so the dialog opens on fresh remote data.
            CxServer.Controller.ping();

            // Uses whichever transfer type was last set by the upload or download dialog.
            MapFiles(RemoteDirectory, LocalDirectory);
            using (CxAbstractTransferFileListDialog dlg = new CxAbstractTransferFileListDialog())
            {
                dlg.Definition = this;
                bool result = dlg.Edit();
                return result;
            }
        }
        //---------------------------------
        public CxFileSystemDefinition2 GetRemoteFileSystem()
        {
            // Asks the file-transfer service for the connection's file system as XML and reads its
            // root element into a new definition.
            XmlDocument xmlDoc = CxFileTransfer.GetRemoteFileSystem(Connection);
            CxFileSystemDefinition2 fileSystem = new CxFileSystemDefinition2(false);
            fileSystem.Read(xmlDoc.DocumentElement);
            return fileSystem;
        }
        //---------------------------------
        public void MapLocalOnRemote(string remoteDirectory)
        {
            m_RemoteFileSystem = GetRemoteFileSystem(); 

            foreach (CxAbstractTransferFile2 transferFile in TransferFilesList)
            {
                // Remote date and size are cleared first, so entries with no remote match end up
                // empty rather than stale.
                transferFile.RemoteFile.Date = "";
                transferFile.RemoteFile.Size = "";
            }

            foreach (CxFileDefinition2 fileDef in m_RemoteFileSystem.Files)
            {
                string relativePath =  CxUtils.GetPathWithCorrectDirSeparator( fileDef.GetRelativePath(m_RemoteFileSystem.RootPath));
                foreach (CxAbstractTransferFile2 transferFile in TransferFilesList)
                {
                    // The expected remote path is remoteDirectory, the entry's remote path and its
                    // name joined with AddLastSlash. It is compared case-insensitively with the
                    // remote file's path relative to the root, and the inner break stops at the
                    // first entry that matches.
                    string path = CxUtils.AddLastSlash(CxUtils.AddLastSlash(remoteDirectory) + transferFile.RemoteFile.Path) + transferFile.RemoteFile.Name;
                    if (path.ToLower() == relativePath.ToLower())
                    {
                        transferFile.RemoteFile.Date = fileDef.Date;
                        transferFile.RemoteFile.Size = fileDef.Size;
                        break;
                    }
                }
            }
        }
        //---------------------------------
        protected void MapRemoteOnLocal(string remoteDirectory, string localDirectory)
        {
            m_RemoteFileSystem = GetRemoteFileSystem();
            
            // The length of the initial root folder is removed. With "./data" this gives "data".
            // If remoteDirectory is shorter than "./", the result is empty.
            string relativePath = remoteDirectory.Remove(0, Math.Min(remoteDirectory.Length, m_InitialRootFolder.Length));
            
            foreach (CxAbstractTransferFile2 transferFile in TransferFilesList)
            {
                // The local file is looked up as localDirectory, the entry's local path and its
                // name joined with AddLastSlash.
                string fileName = CxUtils.AddLastSlash(CxUtils.AddLastSlash(localDirectory) + transferFile.LocalFile.Path) + transferFile.LocalFile.Name;

                if (File.Exists(fileName))
                {
                    FileInfo fi = new FileInfo(fileName);
                    // The date comes from the last write time formatted by CxUtils, and the size
                    // is the length in bytes.
                    transferFile.LocalFileDate = CxUtils.FormatDateTime(fi.LastWriteTime);
                    transferFile.LocalFile.Size = fi.Length.ToString();
                }
                else
                {
                    // A file missing on disk gets an empty date and size instead of keeping old
                    // values.
                    transferFile.LocalFile.Date = "";
                    transferFile.LocalFile.Size = "";
                }
            }
        }
        //-------------------------------------
        public void SelectAllToProcess(bool select)
        {
            foreach (CxAbstractTransferFile2 transferFile in TransferFilesList)
                transferFile.NeedProcess = select.ToString();
        }

        protected override bool IsEditable(string name)
        {
            // The computed totals LocalSize and RemoteSize are never editable; other names defer
            // to the base rule.
            return name != "LocalSize" && name != "RemoteSize" && base.IsEditable(name);
        }
        //------------------------------------------------
        public bool ShowUploadDialog()
        {
            using (CxUploadFileListForm dlg = new CxUploadFileListForm())
            {
                // The connection is checked before the remote snapshot is taken.
                CxServer.CheckConnection(m_Connection, null);
                // Upload mapping is called directly, before the type is set, so it does not depend
                // on m_TransferType.
                MapLocalOnRemote(this.RemoteDirectory);
                 m_TransferType = NxTransferType.Upload;
                dlg.Definition = this;
                bool result = dlg.Edit();
                return result; 
            }
        }
        //------------------------------------------------
        public bool ShowDownloadDialog()
        {
            using (CxDownloadFileListForm dlg = new CxDownloadFileListForm())
            {
                CxServer.CheckConnection(m_Connection, null);
                // The type is set before MapFiles so that the download branch runs.
                m_TransferType = NxTransferType.Download;
                MapFiles(RemoteDirectory, LocalDirectory);
                dlg.Definition = this;
                bool result = dlg.Edit();
                return result;
            }
        }
        //---------------------------------------
        protected void LoadTransferFilesFromRemoteFileSystem(string RemoteDirectory)
        {
            // The list is rebuilt from scratch, so earlier entries and their merged actions are
            // dropped.
            TransferFilesList.Clear();
            
            // The parameter shadows the property of the same name. Both the directory and each
            // remote relative path are lowercased and given the same separators, so the StartsWith
            // test below ignores case. It is a plain text prefix test, so any relative path that
            // begins with the directory text is taken.
            string remoteDir = CxUtils.GetPathWithCorrectDirSeparator(RemoteDirectory.ToLower());
            m_RemoteFileSystem = GetRemoteFileSystem();
           
            string remoteRoot = m_RemoteFileSystem.RootPath;
            foreach (CxFileDefinition2 fileDef in m_RemoteFileSystem.Files)
            {
                string fileName = CxUtils.GetPathWithCorrectDirSeparator(fileDef.GetRelativePath(remoteRoot).ToLower());
                if (fileName.StartsWith(remoteDir))
                {
                    CxAbstractTransferFile2 transferFile = new CxAbstractTransferFile2(
                         fileDef.FullPath, fileDef.Size, fileDef.Date, false, LocalDirectory, remoteRoot, null);
                    // Loaded entries start unselected for processing.
                    transferFile.NeedProcess = bool.FalseString;
                    // Goes through Add, so remote files that resolve to the same local path and
                    // name merge into one entry.
                    Add(transferFile);
                    
                }
            }
        }
        //--------------------------------
        public void MapFiles(string remoteDirectory, string localDirectory)
        {
            // Other transfer types leave the list and its dates unchanged.
            switch (m_TransferType)
            {
                case NxTransferType.Upload:
                    MapLocalOnRemote(remoteDirectory);
                    break ;
                case NxTransferType.Download:
                    LoadTransferFilesFromRemoteFileSystem(remoteDirectory);
                    MapRemoteOnLocal(remoteDirectory, localDirectory);
                    break ;
            }
        }
    }
}
