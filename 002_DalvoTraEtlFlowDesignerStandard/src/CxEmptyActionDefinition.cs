/*
 * Describes a placeholder action that either waits or fails. AnyCondition makes it an OR joiner,
 * and Fail selects the failure image. The sleep time is stored as SleepTime, while
 * SleepTimeInUnits presents it in the chosen unit and converts in both directions. IsEditable and
 * IsStorable each exclude one of the pair.
 */
using System.Collections;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public class CxEmptyActionDefinition:CxAbstractActionDefinition{
  protected string m_SleepTime="0";
  protected NxTimeUnit m_SleepTimeUnit=NxTimeUnit.Minutes;

  protected string m_AllConditions="true";
  protected string m_AnyCondition="false";
  protected string m_Continue="true";
  protected string m_Fail="false";
  /// <summary>
  /// Message used by default when the action is set to fail.
  /// </summary>
  protected string m_FailureReason="This action should always fail!";

  public CxEmptyActionDefinition(CxEtl etl):base(etl){
  }
  
  public override int GetImageIndex(){
   return ((Fail=="true")?12:11); 
  }
  
  public string AllConditions{
   get{
    return m_AllConditions;
   }
   set{
    m_AllConditions=value;
   }
  }
  
  public string AnyCondition{
   get{
    return m_AnyCondition;
   }
   set{
    m_AnyCondition=value;
   }
  }
  
  public override bool IsOrJoiner(){
   return AnyCondition=="true";
  }
  
  public string SleepTime{
   get{
    return m_SleepTime;
   }
   set{
    m_SleepTime=value;
   }
  }
  
  public string SleepTimeInUnits{
   get{
    // Reading converts the stored value from seconds into the current unit, and writing converts
    // back to seconds, so the result depends on SleepTimeUnit at the time of the call.
    return CxTimeConverter.ConvertTime(SleepTime,NxTimeUnit.Seconds,SleepTimeUnitEn);
   }
   set{
    SleepTime=CxTimeConverter.ConvertTime(value,SleepTimeUnitEn,NxTimeUnit.Seconds);
   }
  }

  public string SleepTimeUnit{
   get{
    return CxTimeConverter.TimeScaleUnitToString(m_SleepTimeUnit);
   }
   set{
    m_SleepTimeUnit=CxTimeConverter.StringToTimeScaleUnit(value);
   }
  }

  public NxTimeUnit SleepTimeUnitEn{
   get{
    return m_SleepTimeUnit;
   }
  }

  protected string Continue{
   get{
    return m_Continue;
   }
   set{
    m_Continue=value;
   }
  }
  
  public string Fail{
   get{
    return m_Fail;
   }
   set{
    m_Fail=value;
   }
  }
  
  public string FailureReason{
   get{
    return m_FailureReason;
   }
   set{
    m_FailureReason=value;
   }
  }
  
  protected override bool IsEditable(string name){
   return name!="SleepTime" && base.IsEditable(name);
  }
  
  /// <summary>
  /// Only the value in seconds is persisted; the per-unit value is recomputed when read.
  /// </summary>
  protected override bool IsStorable(string name){
   return name!="SleepTimeInUnits" && base.IsStorable(name);
  }
  
  protected override IList GetTopProperties(){
   IList l=base.GetTopProperties();
   l.Add("SleepTimeUnit");
   return l;
  }
 }
}
