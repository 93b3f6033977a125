/*
 * Describes an action that runs a build or job stream object, either by catalog name or from a
 * build file with an optional reference file. Three string flags pick the object type, and
 * GetObjectType maps them to a one-letter code. GetObjectList uses that code to query the
 * component table through the connection. Validate checks that the named object appears in that
 * list, or else that the build and reference files exist. GetFileList queues those files for
 * transfer only when reading from file in local mode.
 */
using System;
using System.Collections;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public class CxDecisionStreamActionDefinition : CxAbstractConnectActionDefinition {
  protected string m_FromCatalog="true";
  protected string m_FromFile="false";
  protected string m_FactBuild="true";
  protected string m_DimBuild="false";
  protected string m_JobStream="false";
  protected string m_ObjectName="";
  protected string m_BuildFileName="";
  protected string m_RefFileName="";
  protected string m_Options="";

  public CxDecisionStreamActionDefinition(CxEtl etl):base(etl){
  }

  protected string FromCatalog{
   get{
    return m_FromCatalog;
   }
   set{
    m_FromCatalog=value;
   }
  }
  
  protected string FromFile{
   get{
    return m_FromFile;
   }
   set{
    m_FromFile=value;
   }
  }
  
  protected string FactBuild{
   get{
    return m_FactBuild;
   }
   set{
    m_FactBuild=value;
   }
  }

  protected string DimBuild{
   get{
    return m_DimBuild;
   }
   set{
    m_DimBuild=value;
   }
  }

  protected string JobStream{
   get{
    return m_JobStream;
   }
   set{
    m_JobStream=value;
   }
  }

  /// <summary>
  /// The value is derived from the three flags on every read, and assigned values are discarded.
  /// IsEditable excludes it from editing.
  /// </summary>
  protected string ObjectType{
   get{
    return GetObjectType(FactBuild,DimBuild,JobStream);
   }
   set{
   }
  }

  protected string ObjectName{
   get{
    return m_ObjectName;
   }
   set{
    m_ObjectName=value;
   }
  }

  protected string BuildFileName{
   get{
    return m_BuildFileName;
   }
   set{
    m_BuildFileName=value;
   }
  }

  protected string RefFileName{
   get{
    return m_RefFileName;
   }
   set{
    m_RefFileName=value;
   }
  }

  protected string Options{
   get{
    return m_Options;
   }
   set{
    m_Options=value;
   }
  }

  public override int GetImageIndex(){
   return 13; 
  }

  public override string GetToolTip(){
   // In catalog mode the text reads, for example, "Fact Build X from catalog". Otherwise it reads
   // "from file" followed by ObjectName, plus a reference-file line when RefFileName is set.
   return base.GetToolTip()+
    "\nConnection: "+Connection+
    "\n"+GetObjectTypeName()+" "+((this.FromCatalog=="true")?(ObjectName+" from catalog"):("from file "+ObjectName+((CxUtils.NotEmpty(RefFileName))?(("\n with reference file "+RefFileName)):(""))));
  }

  public string GetObjectTypeName(){
   // Fact build takes precedence over dimension build. When neither flag is "true", the name falls
   // back to Job Stream even if that flag is not set.
   return (FactBuild=="true")?"Fact Build":((DimBuild=="true")?"Dimension Build":"Job Stream");
  }

  protected override bool IsEditable(string name){
   return name!="ObjectType" && base.IsEditable(name);
  }

  public static string GetObjectType(string factBuild,string dimBuild,string jobStream){
   // Uses the same precedence: fact gives "B", dimension "S" and job stream "J", with an empty
   // code when no flag is "true".
   return (factBuild=="true")?"B":((dimBuild=="true")?"S":((jobStream=="true")?"J":""));
  }

  public static IList GetObjectList(CxDecisionStreamConnectionDefinition connection,string objectType){
   // The single ? placeholder receives the one-letter object type, and rows come back sorted by
   // name in descending order.
   string sql="select component_name\n  from ds_component\n where component_type = ?\n order by 1 desc";
   IList objectlist=CxAbstractConnectActionDefinition.ExecuteSelect(connection,sql,objectType);
   return objectlist;
  }

  public override void Validate(){
   base.Validate();
   if(FromCatalog=="true"){
    // The connection is cast to the catalog connection type, and the object name must match a list
    // entry exactly.
    IList l=GetObjectList((CxDecisionStreamConnectionDefinition)m_Connection,ObjectType);
    if(l.IndexOf(ObjectName)==-1)
     throw new ExValidationException(GetObjectTypeName()+" "+ObjectName+" does not exist in the catalog");
   }
   else{
    if(!CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection,BuildFileName))
     throw new ExValidationException("Build file "+BuildFileName+" does not exist");
    if(CxUtils.NotEmpty(RefFileName) && !CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection,RefFileName))
     throw new ExValidationException("Reference file "+RefFileName+" does not exist");
   }
  }

  public override IList GetFileList() {
   IList l=base.GetFileList();
   if(FromFile=="true" && CxEtl.Etl.Local){
    l.Add(new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(BuildFileName,CxEtl.Etl.GetFilePath()),"","",true,CxEtl.Etl.GetFilePath(),"",this));
    if(CxUtils.NotEmpty(RefFileName))
     l.Add(new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(RefFileName,CxEtl.Etl.GetFilePath()),"","",true,CxEtl.Etl.GetFilePath(),"",this));
   }
   return l;
  }
 }
}
