/*
 * Builds a flat list of folder and file definitions from an XML file-system description. Read
 * takes the first folder element under the document's root element and adds a root folder named
 * "./". ReadFolderData then walks the tree depth first, adding each subfolder before that
 * subfolder's own contents and adding a folder's files after all its subfolders. Folders and Files
 * filter that list by type into new lists on each call.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System.IO;
  using System.Collections;
  using System.Xml;


  public class CxFileSystemDefinition : CxAbstractDefinition {
    protected const string FOLDER_TAG = "folder";
    protected const string FILE_TAG = "file";
    protected const string FOLDER_NAME_TAG = "name";
    protected const string FOLDER_PATH_TAG = "path";

    protected IList m_Objects;
    protected string m_RootName;
    protected string m_RootPath;

    public CxFileSystemDefinition() {
      m_Objects = new ArrayList();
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
        foreach(CxFolderDefinition Folder in Objects) {
          if(!(Folder is CxFileDefinition)) {
            Result.Add(Folder);
          }
        }

        return Result;
      }
    }

    public IList Files {
      get {
        ArrayList Result = new ArrayList();
        foreach(CxFolderDefinition Folder in Objects) {
          if(Folder is CxFileDefinition) {
            Result.Add((CxFileDefinition)Folder);
          }
        }

        return Result;
      }
    }

    public override void Read(XmlNode parent) {
      base.Read(parent);
      // The node passed in only feeds base.Read; the tree itself is taken from the owning
      // document's root element.
      XmlElement RootNode = (XmlElement)parent.OwnerDocument.DocumentElement.SelectSingleNode(FOLDER_TAG);
      RootName = RootNode.GetAttribute(FOLDER_NAME_TAG);
      RootPath = RootNode.GetAttribute(FOLDER_PATH_TAG);

      // flat view
      CxFolderDefinition RootFolder = new CxFolderDefinition("./", RootPath, RootPath);
      // Read appends to m_Objects and never clears it, so reading twice duplicates every entry.
      m_Objects.Add(RootFolder);
      ReadFolderData(RootNode);
    }


    protected void ReadFolderData(XmlNode parent) {
      XmlElement Folder = (XmlElement)parent;
      foreach(XmlElement NodeFolder in Folder.SelectNodes(FOLDER_TAG)) {
        string Name = NodeFolder.GetAttribute(FOLDER_NAME_TAG);
        string Path = NodeFolder.GetAttribute(FOLDER_PATH_TAG);
        CxFolderDefinition SubFolder = new CxFolderDefinition(Name, Path, RootPath);
        Objects.Add(SubFolder);
        ReadFolderData(NodeFolder);
      }

      foreach(XmlElement NodeFile in Folder.SelectNodes(FILE_TAG)) {
        // Files get RootPath from this definition so that their relative paths resolve against it.
        CxFileDefinition File = new CxFileDefinition(RootPath);
        File.Read(NodeFile);
        Objects.Add(File);
      }
    }
  }
}
