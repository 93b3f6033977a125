/*
 * Describes an action that runs a command line. ValidCode and InvalidCode choose whether the
 * comma-separated list holds accepted or rejected exit codes.
 */
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public class CxExeActionDefinition : CxAbstractActionDefinition {
  protected string m_CmdLine="";
  /// <summary>
  /// Flags are the strings "true" and "false". ValidCode starts as "true", so by default the valid
  /// list, holding 0, applies.
  /// </summary>
  protected string m_ValidCode="true";
  protected string m_InvalidCode="";
  protected string m_ValidCodeList="0";
  protected string m_InvalidCodeList="";

  public CxExeActionDefinition(CxEtl etl):base(etl){
  }
  
  public string CmdLine{
   get{
    return m_CmdLine;
   }
   set{
    m_CmdLine=value;
   }
  }
  
  public string ValidCode{
   get{
    return m_ValidCode;
   }
   set{
    m_ValidCode=value;
   }
  }
  
  public string InvalidCode{
   get{
    return m_InvalidCode;
   }
   set{
    m_InvalidCode=value;
   }
  }
  
  public string ValidCodeList{
   get{
    return m_ValidCodeList;
   }
   set{
    m_ValidCodeList=value;
   }
  }
  
  public string InvalidCodeList{
   get{
    return m_InvalidCodeList;
   }
   set{
    m_InvalidCodeList=value;
   }
  }
  
  public override int GetImageIndex(){
   return 5; 
  }

  public override string GetToolTip(){
   return base.GetToolTip()+
    "\nCommand line: "+m_CmdLine;
  }
 }
}
