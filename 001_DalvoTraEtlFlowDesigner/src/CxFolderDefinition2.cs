/*
 * Describes a folder or file by its name and parent path. It builds the full path and paths
 * relative to another folder, using local or remote rules chosen by LocalFileSystem.
 * CxFileDefinition2 adds size and date text and a readable size. IsStorable keeps the derived
 * properties out of storage.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
	using System.Windows.Forms;    
  using System.IO;

  public class CxFolderDefinition2 : CxAbstractDefinition {
    protected string m_Name;
    protected string m_Path;
    protected bool m_LocalFileSystem;
    
    public CxFolderDefinition2() {}
    
    public CxFolderDefinition2(string name, string path, bool localFileSystem) : this() {
      Name = name;
      Path = path;
			LocalFileSystem = localFileSystem;
    }

    public string Name {
      get {return m_Name;}
      set {m_Name = value;}
		}
		
		public string Path {
			get {return m_Path;}
			set {m_Path = value;}
		}
		
		public bool LocalFileSystem {
			get {return m_LocalFileSystem;}
			set {m_LocalFileSystem = value;}
		}
		
		public string DirSeparator {
			get {return CxUtils.GetDirSeparator(Path);}
		}
		
		public string FullPath {
			// Joins the parent Path and Name through CxUtils.AddLastSlash, so Path holds the
			// parent directory, not the entry itself.
			get {return CxUtils.AddLastSlash(Path) + Name;}
		}
		
		public string GetRelativePath(string currentPath) {
			// GetRelativeParentPath makes the same LocalFileSystem choice but relativizes the
			// parent Path instead of FullPath.
			return LocalFileSystem ? CxUtils.ConvertIntoRelativePath(FullPath, currentPath) : CxUtils.ConvertIntoRemoteRelativePath(FullPath, currentPath);
		}
		
		public string GetRelativeParentPath(string currentPath) {
			return LocalFileSystem ? CxUtils.ConvertIntoRelativePath(Path, currentPath) : CxUtils.ConvertIntoRemoteRelativePath(Path, currentPath);
		}
		
		protected override bool IsStorable(string name) {
			return name != "DirSeparator" && name != "FullPath" && base.IsStorable(name);
    }
  }

  public class CxFileDefinition2 : CxFolderDefinition2 {
    protected string m_Size;
    protected string m_Date;

    public CxFileDefinition2() {}

    public CxFileDefinition2(string name, string path, string size, string date, bool localFileSystem) : base(name, path, localFileSystem) {
      Size = size;
      Date = date;
    }

    public string Size {
      get {return m_Size;}
      set {m_Size = value;}
    }

    public string Date {
      get {return m_Date;}
      set {m_Date = value;}
    }
    
    public string SizeEx {
      // An empty Size gives an empty display; otherwise Size must parse as a long.
      get {return Size != "" ? ConvertSize(long.Parse(Size)) : "";}
		}

    protected override bool IsStorable(string name) {
      return name != "SizeEx" && base.IsStorable(name);
    }
    
    protected string ConvertSize(long size) {
      String SizeInChar = "";
      double SizeInDouble = size;
      // The scaling matches CxFileDefinition: 1048576 gives "1 Mb", 2560 gives "2.5 Kb", and
      // values under 1024 keep no unit.
      if (SizeInDouble / 1024 >= 1) {
        SizeInDouble = SizeInDouble / 1024;
        SizeInChar = "Kb";        
      }
      if (SizeInDouble / 1024 >= 1) {
        SizeInDouble = SizeInDouble / 1024;
        SizeInChar = "Mb";        
      }
      if (SizeInDouble / 1024 >= 1) {
        SizeInDouble = SizeInDouble / 1024;
        SizeInChar = "Gb";        
      }
      if (SizeInChar != "") {
        SizeInDouble = System.Math.Round(SizeInDouble, 2);
      }
      return SizeInDouble.ToString() + " " + SizeInChar;
		}
  }
}
