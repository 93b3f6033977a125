/*
 * Builds a flat list of folder and file definitions from an XML file-system description, which it
 * can also fetch from a server. Read adds a root folder, then ReadFolderData adds a folder's files
 * before recursing into its subfolders. Each name is stored without its directories, and each path
 * is stored as its parent directory. Files returns the files grouped by folder and sorted by name,
 * case-insensitively.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
	using System.IO;
  using System.Collections;
  using System.Xml;

  public class CxFileSystemDefinition2 : CxAbstractDefinition {
    protected const string FOLDER_TAG = "folder";
    protected const string FILE_TAG = "file";
    protected const string FOLDER_NAME_TAG = "name";
    protected const string FOLDER_PATH_TAG = "path";

    protected IList m_Objects = new ArrayList();
    protected string m_RootName;
    protected string m_RootPath;
    /// <summary>
    /// This flag is passed to each folder created here so the folder picks local or remote
    /// relative-path rules.
    /// </summary>
    protected bool m_LocalFileSystem;

    public CxFileSystemDefinition2(bool localFileSyetem){
			LocalFileSystem = localFileSyetem;
    }

		public bool LocalFileSystem {
			get {return m_LocalFileSystem;}
			set {m_LocalFileSystem = value;}
		}

		public IList Objects {
      get {return m_Objects;}
      set {m_Objects = value;}
    }

    public string RootName {
      get {return m_RootName;}
      set {m_RootName = value;}
    }

    public string RootPath {
      get {return m_RootPath;}
      set {m_RootPath = value;}
		}

    public IList Folders {
      get {
        ArrayList Result = new ArrayList();
        foreach(CxFolderDefinition2 Folder in Objects) {
          if(!(Folder is CxFileDefinition2)) {
            Result.Add(Folder);
          }
        }

        return Result;
      }
    }

    public IList Files {
			get {return GetSortedFiles();}
    }

    public override void Read(XmlNode parent) {
      base.Read(parent);
      XmlElement RootNode = (XmlElement)parent.OwnerDocument.DocumentElement.SelectSingleNode(FOLDER_TAG);
      RootName = RootNode.GetAttribute(FOLDER_NAME_TAG);
      RootPath = RootNode.GetAttribute(FOLDER_PATH_TAG);

      // The root folder's Path is the directory above RootPath, matching the parent-directory form
      // used for the entries below it.
      CxFolderDefinition2 RootFolder = new CxFolderDefinition2(RootName, CxUtils.GetDirectoryName(RootPath), LocalFileSystem);
      m_Objects.Add(RootFolder);
      ReadFolderData(RootNode);
    }

    protected void ReadFolderData(XmlNode parent) {
      XmlElement Folder = (XmlElement)parent;
			foreach(XmlElement NodeFile in Folder.SelectNodes(FILE_TAG)) {
        CxFileDefinition2 File = new CxFileDefinition2();
        File.Read(NodeFile);
        // Reduces the stored values so that Name is the bare file name and Path is its directory,
        // the form GetSortedFiles groups by.
        File.Name = System.IO.Path.GetFileName(File.Name);
        File.Path = CxUtils.GetDirectoryName(File.Path);
        Objects.Add(File);
			}
    	
      foreach(XmlElement NodeFolder in Folder.SelectNodes(FOLDER_TAG)) {
        string Name = NodeFolder.GetAttribute(FOLDER_NAME_TAG);
        string Path = CxUtils.GetDirectoryName(NodeFolder.GetAttribute(FOLDER_PATH_TAG));
        CxFolderDefinition2 SubFolder = new CxFolderDefinition2(Name, Path, LocalFileSystem);
        Objects.Add(SubFolder);
        ReadFolderData(NodeFolder);
      }
    }
    
    public static CxFileSystemDefinition2 GetRemoteFileSystem(CxServerConnectionDefinition connection) {
      XmlDocument FileSystem = CxFileTransfer.GetRemoteFileSystem(connection);
      CxFileSystemDefinition2 FileSystemDef = new CxFileSystemDefinition2(false);
      // Always built with LocalFileSystem false, since this tree is fetched from the server.
      FileSystemDef.Read(FileSystem.DocumentElement);
      return FileSystemDef;
    }

    protected IList GetSortedFiles() {
      ArrayList Files = new ArrayList();
      ArrayList Result = new ArrayList();
      foreach(CxFolderDefinition2 Folder in Objects) {
        if(Folder is CxFileDefinition2) {
          Files.Add((CxFileDefinition2)Folder);
        }
      }
      if(Files.Count == 0) {
        return Result;
      }
      // Collects each distinct folder path in lower case and sorts them, so "/B" and "/a" come out
      // as "/a", "/b".
      ArrayList Folders = new ArrayList(this.Folders.Count);
      foreach(CxFileDefinition2 CurrentFolder in Files) {
        if(Folders.IndexOf(CurrentFolder.Path.ToLower()) == -1) {
          Folders.Add(CurrentFolder.Path.ToLower());
        }
      }
      Folders.Sort();
      ArrayList FilesInThisFolder = new ArrayList();
      ArrayList SortedFilesInFolder = new ArrayList();
      ArrayList FileNames = new ArrayList();
      foreach(string folder in Folders) {
        FilesInThisFolder.Clear();
        FileNames.Clear();
        SortedFilesInFolder.Clear();
        foreach(CxFileDefinition2 file in Files) {
          // Paths are compared in lower case with a trailing slash added, so "/a" and "/A/" count
          // as the same folder.
          if(CxUtils.AddLastSlash(folder).ToLower() == CxUtils.AddLastSlash(file.Path).ToLower()) {
            FileNames.Add(file.Name.ToLower());
            FilesInThisFolder.Add(file);
          }
        }
        FileNames.Sort();
        // Maps each sorted name back to the first file in this folder that has that name.
        foreach(string fileName in FileNames) {
          foreach(CxFileDefinition2 file in FilesInThisFolder) {
            if(fileName == file.Name.ToLower()) {
              SortedFilesInFolder.Add(file);
              break;
            }
          }
        }
        Result.AddRange(SortedFilesInFolder);
      }
      return Result;
    }
  }
}
