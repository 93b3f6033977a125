/*
 * Stores and checks an SQL action whose text is either typed in (Sql) or read from a file
 * (FileName), chosen by the Script and File string flags. ValidateSql reads a file either from a
 * local path resolved against the flow's file path or through the global options connection. It
 * then rejects blank text and passes the rest to the validator; Validate uses the non-local read.
 * GetFileList adds the script file for transfer only in local mode.
 */
using System;
using System.Collections;
using System.IO;

using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public class CxAbstractSqlActionDefinition:CxAbstractConnectActionDefinition,IxValidatableObject {
  /// <summary>
  /// Flags are the strings "true" and "false", and only an exact "true" counts.
  /// </summary>
  protected string m_Script="true";
  protected string m_File="false";
  protected string m_Sql="";
  protected string m_FileName="";
  
  public CxAbstractSqlActionDefinition(CxEtl etl):base(etl){
  }

  public string Script{
   get{
    return m_Script;
   }
   set{
    m_Script=value;
   }
  }

  public string File{
   get{
    return m_File;
   }
   set{
    m_File=value;
   }
  }

  public string Sql{
   get{
    return m_Sql;
   }
   set{
    m_Sql=value;
   }
  }

  public string FileName{
   get{
    return m_FileName;
   }
   set{
    m_FileName=value;
   }
  }
  
  public override int GetImageIndex(){
   return 0; 
  }

  public override string GetToolTip(){
   return base.GetToolTip()+
    "\nConnection: "+Connection+
    ((CxUtils.NotEmpty(m_FileName))?"\nSQL script in "+m_FileName:("\nSQL:\n"+m_Sql));
  }

  public virtual void ValidateSql(bool local){
   if(m_Connection==null)
    throw new ExValidationException("Please select database connection before validation.");
   string sql=m_Sql;
   // Only the File flag decides the source: when it is not "true", the typed Sql is used even if
   // FileName is set.
   if(m_File=="true"){
    try{
     if(local)
      sql=CxUtils.GetFileAsString(CxUtils.ConvertIntoAbsolutePath(m_FileName,CxEtl.Etl.GetFilePath()));
     else
      sql=CxUtils.GetFileAsString(CxGlobalOptionsDefinition.GlobalOptions.Connection,m_FileName);
    }catch(Exception e){
     throw new ExValidationException(string.Format("File \"{0}\" does not exist or could not be read:\r\n{1}",m_FileName,e.Message));
    }
   }
   if(CxUtils.IsEmpty(CxUtils.TrimSpace(sql)))
    throw new ExValidationException("SQL script is empty.");
   CxValidator.ValidateSql(CxGlobalOptionsDefinition.GlobalOptions.Connection,(CxDbConnectionDefinition)m_Connection,sql,new string[0]);
  }

  public override void Validate(){
   base.Validate();
   ValidateSql(false);
  }
  
  public override IList GetFileList(){
   IList l=base.GetFileList();
   if(File=="true" && CxEtl.Etl.Local){
    CxAbstractTransferFile2 atf=new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(FileName,CxEtl.Etl.GetFilePath()),
     "","",true,CxEtl.Etl.GetFilePath(),"",this);
    l.Add(atf);
   }
   return l;
  }
 }
}
