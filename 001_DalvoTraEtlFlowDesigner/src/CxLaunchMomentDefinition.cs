/*
 * Holds one schedule entry for launching an ETL run. It keeps a daily time window, an optional
 * date range and a schedule type with its list of week days, month days or month dates. It also
 * keeps an optional Java or SQL custom function with its database connection, and a polling
 * interval. The schedule type and the custom-function type are each one enum field, exposed as
 * several "true"/"false" string properties so an editor can treat them like radio buttons. Read
 * and Write add the active type's date list to what the base class stores. GetDescription turns
 * the settings into an English sentence, and ValidateCustomFunction checks the function text.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DalvoTra;

namespace DalvoTra.EtlFlowDesigner {
public class CxLaunchMomentDefinition: CxAbstractDefinition, IxConnectionUser, IxEtlBoundedObject {
	//-------------------------------------------------------------------------
	protected const string DATES_TAG="dates";
	//-------------------------------------------------------------------------
	protected string m_Ignore="false";
	/// <summary>
	/// The defaults 00:00:00 to 23:59:59 cover the whole day; GetDescription leaves the time range
	/// out only while both values keep these defaults.
	/// </summary>
	protected string m_FromTime="00:00:00";
	protected string m_ToTime="23:59:59";
	protected NxLaunchMomentType m_LaunchMomentType=NxLaunchMomentType.EveryDay;
	/// <summary>
	/// These lists hold strings, and only the list that matches the current schedule type is read,
	/// written or described. Week days are numbers from 1 (Sunday) to 7 (Saturday), month days are
	/// "order:weekday" pairs, month dates are day numbers, and an order of -1 reads as "last".
	/// </summary>
	protected ArrayList m_WeekDays=new ArrayList();
	protected ArrayList m_MonthDays=new ArrayList();
	protected ArrayList m_MonthDates=new ArrayList();
	protected string m_FromDate="";
	protected string m_ToDate="";
	protected NxCustomFunctionType m_CustomFunctionType=NxCustomFunctionType.None;
	protected string m_CustomFunction="";
	/// <summary>
	/// Always stored in seconds, whatever unit is shown; the default of 3600 seconds is one hour,
	/// which matches the Hours unit.
	/// </summary>
	protected string m_PollingInterval="3600"; //seconds
	protected NxTimeUnit m_PollingIntervalTimeUnit=NxTimeUnit.Hours;
	protected CxDbConnectionDefinition m_Connection=null;
	//-------------------------------------------------------------------------
	protected CxEtl m_Etl=null;
	//-------------------------------------------------------------------------
	public CxLaunchMomentDefinition() {
		}
	//-------------------------------------------------------------------------
	public string Ignore {get{return m_Ignore;} set{m_Ignore=value;}}
	//-------------------------------------------------------------------------
	public string FromTime {get{return m_FromTime;} set{m_FromTime=value;}}
	public string ToTime {get{return m_ToTime;} set{m_ToTime=value;}}
	//-------------------------------------------------------------------------
	
	public string EveryDay {get{return m_LaunchMomentType==NxLaunchMomentType.EveryDay?"true":"false";}
		// Only "true" changes the type, and any other value leaves it as it is, so writing "false"
		// to the selected flag does not clear it. Example: with EveryWeek selected, setting
		// EveryDay="true" switches to EveryDay, and EveryWeek then reads "false".
		set{m_LaunchMomentType=value=="true"?NxLaunchMomentType.EveryDay:m_LaunchMomentType;}}
	public string EveryWeek {get{return m_LaunchMomentType==NxLaunchMomentType.EveryWeek?"true":"false";}
		set{m_LaunchMomentType=value=="true"?NxLaunchMomentType.EveryWeek:m_LaunchMomentType;}}
	public string EveryMonthDay {get{return m_LaunchMomentType==NxLaunchMomentType.EveryMonthDay?"true":"false";}
		set{m_LaunchMomentType=value=="true"?NxLaunchMomentType.EveryMonthDay:m_LaunchMomentType;}}
	public string EveryMonthDate {get{return m_LaunchMomentType==NxLaunchMomentType.EveryMonthDate?"true":"false";}
		set{m_LaunchMomentType=value=="true"?NxLaunchMomentType.EveryMonthDate:m_LaunchMomentType;}}

	public ArrayList WeekDays {get{return m_WeekDays;}}
	public ArrayList MonthDays {get{return m_MonthDays;}}
	public ArrayList MonthDates {get{return m_MonthDates;}}

	public string FromDate {get{return m_FromDate;} set{m_FromDate=value;}}
	public string ToDate {get{return m_ToDate;} set{m_ToDate=value;}}
	//-------------------------------------------------------------------------
	public string NoCustomFunction {get{return m_CustomFunctionType==NxCustomFunctionType.None?"true":"false";}
		// Same pattern as the schedule flags: "true" selects None, and anything else keeps the
		// current custom-function type.
		set{m_CustomFunctionType=value=="true"?NxCustomFunctionType.None:m_CustomFunctionType;}}
	public string JavaCustomFunction {get{return m_CustomFunctionType==NxCustomFunctionType.Java?"true":"false";}
		set{m_CustomFunctionType=value=="true"?NxCustomFunctionType.Java:m_CustomFunctionType;}}
	public string SqlCustomFunction {get{return m_CustomFunctionType==NxCustomFunctionType.Sql?"true":"false";}
		set{m_CustomFunctionType=value=="true"?NxCustomFunctionType.Sql:m_CustomFunctionType;}}
	public string CustomFunction {get{return m_CustomFunction;} set{m_CustomFunction=value;}}
	//-------------------------------------------------------------------------
	public string PollingInterval {get{return m_PollingInterval;} set{m_PollingInterval=value;}}
	
	/// <summary>
	/// Converts between the stored seconds and the selected unit in both directions. Changing the
	/// unit only changes how the same stored seconds are shown, not the stored value.
	/// </summary>
	public string PollingIntervalInUnits {get{return CxTimeConverter.ConvertTime(PollingInterval, NxTimeUnit.Seconds, PollingIntervalTimeUnitEn);}
		set{PollingInterval=CxTimeConverter.ConvertTime(value, PollingIntervalTimeUnitEn, NxTimeUnit.Seconds);}}
	
	public string PollingIntervalTimeUnit {get{return CxTimeConverter.TimeScaleUnitToString(m_PollingIntervalTimeUnit);} 
		set{m_PollingIntervalTimeUnit=CxTimeConverter.StringToTimeScaleUnit(value);}}

	public NxTimeUnit PollingIntervalTimeUnitEn {get{return m_PollingIntervalTimeUnit;} }
	//-------------------------------------------------------------------------
	public CxEtl Etl 
	{
		// Falls back to the shared CxEtl.Etl when no Etl has been assigned.
		get {return m_Etl!=null?m_Etl:CxEtl.Etl;} 
		set 
		{
			// Writing the current name back to ConnectionName looks the connection up again by
			// name in the new Etl's connection manager at EtlFile level.
			m_Etl=value; 
			// repoint the Connection to a new set of connections
			ConnectionName=ConnectionName;
		}
	}
	//-------------------------------------------------------------------------
    public string ConnectionName
    {
		get 
		{
			// Returns an empty string when no connection is set.
			return m_Connection!=null?m_Connection.Name:"";
		}
		set 
		{
			// With no Etl or no connection manager, the current connection is kept; otherwise the
			// field takes whatever the lookup returns for the name.
			if (Etl!=null && Etl.ConnectionManager!=null)
				m_Connection=(CxDbConnectionDefinition)Etl.ConnectionManager.
					FindConnectionByName(value, NxConnectionTypeLevel.EtlFile);
		} 
	}
	//-------------------------------------------------------------------------
	public CxDbConnectionDefinition Connection 
	{
		get {return m_Connection;} 
		set {m_Connection=value;}
	}
	//-------------------------------------------------------------------------
	System.Collections.IList IxConnectionUser.ConnectionList 
	{
		get {return GetConnectionList();}
	}
	//-------------------------------------------------------------------------
	bool IxConnectionUser.UsesConnection(CxAbstractConnectionDefinition connection)
	{
		// Membership is tested with IndexOf on the list built by GetConnectionList, which holds
		// zero or one connections.
		return GetConnectionList().IndexOf(connection)!=-1;
	}
	//-------------------------------------------------------------------------
	protected virtual IList GetConnectionList() 
	{
		ArrayList lx=new ArrayList();
		if (m_Connection!=null) lx.Add(m_Connection);
		return lx;
	}
	//-------------------------------------------------------------------------
	public override void Read(XmlNode parent)
	{
		base.Read(parent);
		
		// read dates
		ArrayList dates=GetDateList();
		// GetDateList is called after base.Read, so it reflects any schedule type set during that
		// read; for EveryDay it returns null and the dates element is not read.
		if (dates!=null)
		{
			string dateString=CxXmlUtils.ReadTextElement(parent, DATES_TAG);
			// The list is cleared before the split values are added, so a read replaces the
			// entries already held instead of appending to them.
			dates.Clear();
			dates.AddRange(CxUtils.DecomposeWithSeparator(dateString, ","));
		}
	}
	//-------------------------------------------------------------------------
	public override void Write(XmlNode parent)
	{
		base.Write(parent);
		
		// write dates
		ArrayList dates=GetDateList();
		// Only the active type's list is saved, joined with commas, e.g. week days 2 and 6 as
		// "2,6"; the lists of the other types are not written.
		if (dates!=null)
			CxXmlUtils.AppendTextElement(parent, DATES_TAG, CxUtils.ComposeWithSeparator(dates, ","));
	}
	//-------------------------------------------------------------------------
	protected ArrayList GetDateList()
	{
		ArrayList dates=null;
		// Returns the live list, not a copy, so callers that clear or fill it change this
		// definition; EveryDay has no list and yields null.
		if (m_LaunchMomentType==NxLaunchMomentType.EveryWeek) dates=WeekDays;
		else if (m_LaunchMomentType==NxLaunchMomentType.EveryMonthDay) dates=MonthDays;
		else if (m_LaunchMomentType==NxLaunchMomentType.EveryMonthDate) dates=MonthDates;
		return dates;
	}
	//-------------------------------------------------------------------------
	public string GetDescription() 
	{
		//activation
		string s="Every "+(m_LaunchMomentType==NxLaunchMomentType.EveryDay?"day":m_LaunchMomentType==NxLaunchMomentType
			.EveryWeek?GetWeekDaysDescription():m_LaunchMomentType==NxLaunchMomentType.EveryMonthDay?GetMonthDaysDescription()
			:m_LaunchMomentType==NxLaunchMomentType.EveryMonthDate?GetMonthDatesDescription():"");
		
		// Example: EveryWeek with WeekDays "2","6", FromTime 08:00:00 and ToTime 18:00:00 gives
		// "Every Monday, Friday from 08:00:00 to 18:00:00". The custom-function clause adds only a
		// label, not the function text.
		s+=FromTime!="00:00:00" || ToTime!="23:59:59"?string.Format(" from {0} to {1}", FromTime, ToTime):"";
		if (CxUtils.NotEmpty(FromDate) || CxUtils.NotEmpty(ToDate))
			s+=" (and only"+(CxUtils.NotEmpty(FromDate)?" from "+FromDate:"")+
				(CxUtils.NotEmpty(ToDate)?	" till "+ToDate:"")+")";
		
		//custom function
		s+=m_CustomFunctionType==NxCustomFunctionType.Java?" with Java custom function "
			:m_CustomFunctionType==NxCustomFunctionType.Sql?" with SQL custom function "
			:"";
		
		return s;
	}
	//-------------------------------------------------------------------------
	protected string GetWeekDaysDescription() 
	{
		StringBuilder sb=new StringBuilder();
		foreach(string s in WeekDays) sb.Append(DecodeWeekDay(s)+", ");
		// Each day is appended with ", " and the trailing separator is trimmed; an empty list
		// gives an empty string.
		return sb.ToString().TrimEnd(new char[]{' ', ','});
	}
	//-------------------------------------------------------------------------
	protected string GetMonthDaysDescription() 
	{
		StringBuilder sb=new StringBuilder();
  		foreach(string s in MonthDays)
		{
			// Each entry is split at the colon into an order number and a weekday, so "-1:6"
			// becomes "last Friday" and "2:2" becomes "2nd Monday". The joined text gets " of
			// month" unless it is empty.
			string orderNo=CxUtils.GetStringPart(s, ":", true);
			string weekDay=CxUtils.GetStringPart(s, ":", false);
			sb.Append(DecodeOrderNumber(orderNo)+" "+DecodeWeekDay(weekDay)+", ");
		}
		string result=sb.ToString().TrimEnd(new char[]{' ', ','});
		return CxUtils.NotEmpty(result)?result+" of month":"";
	}
	//-------------------------------------------------------------------------
	protected string GetMonthDatesDescription()
	{
		StringBuilder sb=new StringBuilder();
  		// Example: "1","15","-1" gives "1st, 15th, last day of month".
  		foreach(string s in MonthDates) sb.Append(DecodeOrderNumber(s)+", ");
		string result=sb.ToString().TrimEnd(new char[]{' ', ','});
		return CxUtils.NotEmpty(result)?result+" day of month":"";
	}
	//-------------------------------------------------------------------------
	public static string DecodeWeekDay(string s)
	{
		// Maps 1 to Sunday through 7 to Saturday; any other parsed value yields an empty string.
		return CxUtils.ParseInt(s, 0)==1?"Sunday":
            CxUtils.ParseInt(s, 0)==2?"Monday":
			CxUtils.ParseInt(s, 0)==3?"Tuesday":
			CxUtils.ParseInt(s, 0)==4?"Wednesday":
			CxUtils.ParseInt(s, 0)==5?"Thursday":
			CxUtils.ParseInt(s, 0)==6?"Friday":
			CxUtils.ParseInt(s, 0)==7?"Saturday":"";
	}
	//-------------------------------------------------------------------------
	public static string DecodeOrderNumber(string s)
	{
		int number=CxUtils.ParseInt(s, 0);
		int mod10=number%10;
		int mod100=number%100;
		// Numbers whose last two digits are 11 to 19 take "th", so 11, 12 and 13 give "11th",
		// "12th" and "13th". Otherwise the last digit decides: 21 is "21st", 22 is "22nd" and 103
		// is "103rd". Only -1 becomes "last".
		return number!=-1?number.ToString()+(mod100<11 || mod100>19?mod10==1?"st":mod10==2?"nd":mod10==3?"rd":"th":"th")
			:"last";
	}
	//-------------------------------------------------------------------------
	protected override bool IsEditable(string name) 
	{
		// The seconds value is hidden from editing, and users edit PollingIntervalInUnits instead.
		return name!="PollingInterval" && base.IsEditable (name);
	}
	//-------------------------------------------------------------------------
	protected override bool IsStorable(string name) 
	{
		// PollingIntervalInUnits is derived from the seconds and the unit, so only PollingInterval
		// is stored.
		return name!="PollingIntervalInUnits" && base.IsStorable (name);
	}
	//-------------------------------------------------------------------------
	protected override IList GetTopProperties()
	{
		IList lx=base.GetTopProperties();
		lx.Add("PollingIntervalTimeUnit");
		lx.Add("EveryDay");
		lx.Add("EveryWeek");
		lx.Add("EveryMonthDay");
		lx.Add("EveryMonthDate");
		return lx;
	}
	//-------------------------------------------------------------------------
	public void ValidateCustomFunction(bool connectionRequired)
	{
		// The checks run in order: no function passes at once, blank text fails, and then the text
		// is checked by its type.
		if (m_CustomFunctionType==NxCustomFunctionType.None)
			return;			// no custom function supplied
		
		if (CxUtils.IsEmpty(CxUtils.TrimSpace(m_CustomFunction)))
			throw new ExValidationException("Custom function text is empty.");

		if (m_CustomFunctionType==NxCustomFunctionType.Sql)
		{
			// A missing connection fails only when connectionRequired is true; otherwise
			// validation goes ahead with a null connection.
			if (m_Connection==null)
				if (connectionRequired)
					throw new ExValidationException("Please select database connection before validation.");
			
			CxValidator.ValidateSql(
				CxGlobalOptionsDefinition.GlobalOptions.Connection,
				m_Connection,
				m_CustomFunction,
				new string[]{"type", "BinaryFunction"});
		}
		else if (m_CustomFunctionType==NxCustomFunctionType.Java)
		{
			// Java functions are checked without the definition's connection; both kinds pass the
			// same "type"/"BinaryFunction" pair.
			CxValidator.ValidateScript(
				CxGlobalOptionsDefinition.GlobalOptions.Connection,
				m_CustomFunction,
				new string[]{"type", "BinaryFunction"});
		}
	}
}// CxLaunchMomentDefinition
}
