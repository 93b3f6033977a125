/*
 * Describes an action that runs a package file named by PackageFileName. Validate checks through
 * the global options connection that the file exists. GetFileList adds it for transfer, resolved
 * against the flow's file path, only in local mode.
 */
using System.Collections;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public class CxDts2ActionDefinition : CxAbstractActionDefinition, IxValidatableObject {
  protected string m_PackageFileName="";
  protected string m_Prefix="";

  public CxDts2ActionDefinition(CxEtl etl):base(etl){
  }
  
  public string PackageFileName{
   get{
    return m_PackageFileName;
   }
   set{
    m_PackageFileName=value;
   }
  }
  
  public string Prefix{
   get{
    return m_Prefix;
   }
   set{
    m_Prefix=value;
   }
  }
  
  public override int GetImageIndex(){
   return 2; 
  }

  public override string GetToolTip(){
   // Unlike the file list, the tooltip shows the name as stored, without resolving the path.
   return base.GetToolTip()+"\nDTS package in "+m_PackageFileName;
  }
  
  public override void Validate(){
   base.Validate();
   if(!CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection,PackageFileName))
    throw new ExValidationException("DTS package file "+PackageFileName+" does not exist");
  }
 
  public override IList GetFileList() {
   IList l=base.GetFileList();
   if(CxEtl.Etl.Local)
    l.Add(new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(PackageFileName,CxEtl.Etl.GetFilePath()),"","",true,CxEtl.Etl.GetFilePath(),"",this));
   return l;
  }
 }
}
