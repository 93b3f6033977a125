/*
 * Describes folders and files of a tree under a root path and derives their paths relative to that
 * root. CxFolderDefinition holds the name, path and root. CxFileDefinition adds size and date text
 * and narrows the relative path to the containing folder. IsStorable keeps the derived paths and
 * the size text out of storage.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
	using System.Windows.Forms;    
  using System.IO;

  public class CxFolderDefinition : CxAbstractDefinition {
    protected string m_Name;
    protected string m_Path;
    protected string m_RootPath;
    
    public CxFolderDefinition() {}
    
    public CxFolderDefinition(string name, string path, string rootPath) : this() {
      RootPath = rootPath;
      Name = name;
      Path = path;
    }

    public string Name {
      get {return m_Name;}
      set {m_Name = value;}
    }
    
    public virtual string Path {
      get {return m_Path;}
      set {m_Path = value;}
    }
    
    public string RootPath {
      get {return m_RootPath;}
      set {m_RootPath = value;}
    }
    
    public string FullPath {
      get {
        // With both parts set, the path is resolved against the root; otherwise the root is used,
        // else the path. An empty result stays empty, and any other result loses its trailing
        // slash.
        string Result = CxUtils.NotEmpty(RootPath) && CxUtils.NotEmpty(Path) ? CxUtils.ConvertIntoAbsolutePath(Path, RootPath) : CxUtils.NotEmpty(RootPath) ? RootPath : Path;
        return CxUtils.NotEmpty(Result) ? CxUtils.RemoveLastSlash(Result) : "";  
      }
    }
    
		public string GetPathFromRoot() {
			// With root "/data", Path "/data/in" gives "./in", and a Path equal to the root gives
			// ".", which becomes "./" below.
			string PathFromRoot = Path.Replace(RootPath, ".");
			PathFromRoot = PathFromRoot != "." ? PathFromRoot : PathFromRoot  + @"/";
			return PathFromRoot;
		}

		public string GetParentFromRoot() {
			string ParentFromRoot = CxUtils.GetDirectoryName(Path).Replace(RootPath, ".");
			ParentFromRoot = ParentFromRoot != "." ? ParentFromRoot : ParentFromRoot  + @"/";
			return ParentFromRoot;
		}

    public virtual string RelativePath {
      // Drops the root and the separator after it, so root "/data" with Path "/data/in/a.txt"
      // gives "in/a.txt". If the root does not occur in the path, the path is returned as is.
      get {return CxUtils.NotEmpty(RootPath) && CxUtils.NotEmpty(Path) && Path.IndexOf(RootPath) != -1 ? Path.Substring(RootPath.Length + 1) : Path;}
    }
    
    protected override bool IsStorable(string name) {
      return name != "RootPath" && name != "RelativePath" && name != "FullPath" && base.IsStorable(name);
    }
  }

  public class CxFileDefinition : CxFolderDefinition{
    protected const string DIR_SEPARATOR = "/";

    protected string m_Size;
    protected string m_Date;

    public CxFileDefinition() {}

    public CxFileDefinition(string rootPath) {
      RootPath = rootPath;
    }

    public string Size {
      get {return m_Size;}
      set {m_Size = value;}
    }

    public string Date {
      get {return m_Date;}
      set {m_Date = value;}
    }
    
    public override string RelativePath {
      get {
        string Result = base.RelativePath;
        // A file directly under the root has its name as its whole relative path, so its folder
        // part is empty.
        if (Result == this.Name) {
          return "";          
        }
        // The minus one also removes the separator before the name: "in/a.txt" with Name "a.txt"
        // gives index 2 and "in". A name that is not found leaves the path unchanged.
        int index = Result.LastIndexOf(this.Name) - 1;
        Result = index < 0 ? Result :
                  index > 0 && index < Result.Length ? Result.Substring(0, index) : Result;
        return  Result;
      }
    }
    
    public string RelativeFilePath {
      get {return CxUtils.NotEmpty(RelativePath) ? CxUtils.AddLastSlash(RelativePath) + Name : Name;}
    }
    
    protected override bool IsStorable(string name) {
      return name != "RelativeFilePath" && name != "SizeEx" && base.IsStorable(name);
    }

    public string SizeEx {
      get {return Size != "" ? ConvertSize(long.Parse(Size)) : "";}
    }

    protected string ConvertSize(long size) {
      String SizeInChar = "";
      double SizeInDouble = size;
      // Divides by 1024 up to three times, so 1536 gives "1.5 Kb" and 3221225472 gives "3 Gb".
      // Below 1024 the byte count is kept unrounded with an empty unit, as in "500 ".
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
