/*
 * Holds one scheduled ETL task's settings as string properties and moves them between an edit
 * dialog and the scheduler tables. Edit records the server communicator and the create-or-update
 * mode, loads an existing task through ReadFromDatabase, and then hands itself to the dialog.
 * WriteToDatabase and Delete build parallel lists of statements and parameter arrays and run each
 * list in a single Execute call. Each launch moment's text is stored as PART_LEN-sized chunks and
 * joined again on read. WriteToDatabase uses fields that only Edit sets, so Edit must run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Text;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxSchedulerLaunchMomentListDefinition : CxAbstractLaunchMomentListDefinition
	{
		/// <summary>
		/// Maximum characters per stored definition part. A 4500-character moment text gives
		/// Ceiling(4500/2000)=3 parts of 2000, 2000 and 500.
		/// </summary>
		protected const int PART_LEN=2000;

		protected IxServerRepositoryCommunicator m_ServerCommunicator;
		protected bool m_CreateNew;

		protected string m_TaskName="";
		protected string m_TaskDesc="";
		protected string m_Ignore="false";
		protected string m_EtlFile="";
		protected string m_SchedDefText="";
		protected string m_SkipEtlFailure="false";
		protected NxScheduleType m_ScheduleType=NxScheduleType.RunOnce;
		/// <summary>
		/// Run-once date and time default to the moment of construction.
		/// </summary>
		protected string m_RunOnceDate=CxUtils.FormatDate(DateTime.Now);
		protected string m_RunOnceTime=CxUtils.FormatTime(DateTime.Now);
		protected string m_RunAtTimeTime="18:00:00";
		/// <summary>
		/// Held in seconds, because RepeatPeriodInUnits and Timeout's counterpart convert from
		/// NxTimeUnit.Seconds to the chosen unit.
		/// </summary>
		protected string m_RepeatPeriod="3600";
		protected NxTimeUnit m_RepeatPeriodTimeUnit=NxTimeUnit.Hours;
		protected string m_TimeoutOnOff="false";
		protected string m_Timeout="3600";
		protected NxTimeUnit m_TimeoutTimeUnit=NxTimeUnit.Hours;
		protected NxStopType m_StopType=NxStopType.Immediate;
		/// <summary>
		/// Stays -1 unless ReadFromDatabase finds the requested schedule id. It is then the index
		/// of that moment in LaunchMoments.
		/// </summary>
		protected int m_LaunchMomentNo=-1;

		public CxSchedulerLaunchMomentListDefinition(): base()
		{
		}

		public string TASK_NAME { get { return m_TaskName; } set { m_TaskName=value; } }
      public string TASK_DESC { get { return m_TaskDesc; } set { m_TaskDesc=value; } }
		public string IGNORE { get { return m_Ignore; } set { m_Ignore=value; } }
		public string ETL_FILE { get { return m_EtlFile; } set { m_EtlFile=value; } }
		public string SCHED_DEF_TEXT { get{ return m_SchedDefText; } set { m_SchedDefText=value; } }
		public string SkipEtlFailure { get{ return m_SkipEtlFailure; } set { m_SkipEtlFailure=value; } }

		/// <summary>
		/// These three setters only switch the type when given "true"; "false" leaves it unchanged.
		/// Setting another flag to "true" is what clears this one, so exactly one reads "true".
		/// </summary>
		public string RunOnce { get { return m_ScheduleType==NxScheduleType.RunOnce ? "true" : "false"; } set { m_ScheduleType=(value=="true" ? NxScheduleType.RunOnce : m_ScheduleType); } }
		public string RunAtTime { get { return m_ScheduleType==NxScheduleType.RunAtTime ? "true" : "false"; } set { m_ScheduleType=(value=="true" ? NxScheduleType.RunAtTime : m_ScheduleType); } }
		public string RunPeriodically { get { return m_ScheduleType==NxScheduleType.RunPeriodically ? "true" : "false"; } set { m_ScheduleType=(value=="true" ? NxScheduleType.RunPeriodically : m_ScheduleType); } }
		public string RunOnceDate { get { return m_RunOnceDate; } set { m_RunOnceDate=value; } }
		public string RunOnceTime { get { return m_RunOnceTime; } set { m_RunOnceTime=value; } }
		public string RunAtTimeTime { get{ return m_RunAtTimeTime; } set { m_RunAtTimeTime=value; } }
		public string RepeatPeriod { get{ return m_RepeatPeriod; } set { m_RepeatPeriod=value; } }
		/// <summary>
		/// The getter converts the stored seconds to the current unit and the setter converts back.
		/// Changing the unit therefore changes the displayed number, not the stored seconds.
		/// </summary>
		public string RepeatPeriodInUnits { get{ return CxTimeConverter.ConvertTime(RepeatPeriod,NxTimeUnit.Seconds,RepeatPeriodTimeUnitEn); } set { RepeatPeriod=CxTimeConverter.ConvertTime(value,RepeatPeriodTimeUnitEn,NxTimeUnit.Seconds); } }
		public string RepeatPeriodTimeUnit { get{ return CxTimeConverter.TimeScaleUnitToString(m_RepeatPeriodTimeUnit); } set { m_RepeatPeriodTimeUnit=CxTimeConverter.StringToTimeScaleUnit(value); } }
		public NxTimeUnit RepeatPeriodTimeUnitEn { get{ return m_RepeatPeriodTimeUnit; } }

		public string Timeout { get{ return m_Timeout; } set { m_Timeout=value; } }
		public string TimeoutOnOff { get{ return m_TimeoutOnOff; } set { m_TimeoutOnOff=value; } }
		public string TimeoutInUnits { get{ return CxTimeConverter.ConvertTime(Timeout,NxTimeUnit.Seconds,TimeoutTimeUnitEn); } set { m_Timeout=CxTimeConverter.ConvertTime(value,TimeoutTimeUnitEn,NxTimeUnit.Seconds); } }
		public string TimeoutTimeUnit { get{ return CxTimeConverter.TimeScaleUnitToString(m_TimeoutTimeUnit); } set { m_TimeoutTimeUnit=CxTimeConverter.StringToTimeScaleUnit(value); } }
		public NxTimeUnit TimeoutTimeUnitEn { get{ return m_TimeoutTimeUnit; } }

		public string StopType { get{ return StopTypeToString(m_StopType); } set { m_StopType=StringToStopType(value); } }
		public NxStopType StopTypeEn { get{ return m_StopType; } }
		/// <summary>
		/// Read-only view of the enum name; assignments are ignored.
		/// </summary>
		public string StopTypeS { get{ return StopTypeEn.ToString(); } set { } }

		protected override bool IsEditable(string name)
		{
			// Raw seconds, the definition text and StopTypeS are not editable; users edit the
			// in-units and text forms instead.
			return name!="RepeatPeriod" && name!="SCHED_DEF_TEXT" && name!="Timeout" && name!="StopTypeS" && base.IsEditable(name);
		}

		protected override bool IsStorable(string name)
		{
			// The in-units values are derived from the seconds fields, so only the seconds are
			// stored.
			return name!="RepeatPeriodInUnits" && name!="TimeoutInUnits" && base.IsStorable(name);
		}

		protected override IList GetTopProperties()
		{
			IList list=base.GetTopProperties();
			list.Add("ETL_FILE");
			list.Add("RepeatPeriodTimeUnit");			
			list.Add("TimeoutTimeUnit");			
			list.Add("StopType");
			list.Add("TimeoutOnOff");
			return list;
		}

		#region stop type
		public static NxStopType StringToStopType(string value)
		{
			// Any other text, including null or empty, maps to Immediate.
			return value=="try to stop it" ? NxStopType.Soft : NxStopType.Immediate;
		}

		public static string StopTypeToString(NxStopType value)
		{
			switch (value)
			{
				case NxStopType.Immediate: return "stop it immediately";
				case NxStopType.Soft: return "try to stop it";
			}
			// Reached only by an enum value other than the two handled.
			return "";
		}		
		#endregion stop type

		#region edit / write to db / delete
		public bool Edit(IxServerRepositoryCommunicator serverCommunicator, bool createNew, int scheduleId)
		{
			// The dialog is disposed when Edit returns, whatever the result.
			using (CxSchedulerLaunchMomentListDialog dialog=new CxSchedulerLaunchMomentListDialog())
			{
				this.m_ServerCommunicator=serverCommunicator;
				this.m_CreateNew=createNew;
				
				// For a new task nothing is loaded, so LaunchMoments and m_LaunchMomentNo keep
				// their current contents.
				if (!m_CreateNew)
				{									
					ReadFromDatabase(scheduleId);			      
				}

				dialog.Definition=this;
				dialog.LaunchMomentNo=m_LaunchMomentNo;
				bool b=dialog.Edit();

				return b;
			}
		}

		/// <summary>
		/// Rows keyed by the task name are removed as definition parts first, then schedules, then
		/// the task row.
		/// </summary>
		public void Delete(IxServerRepositoryCommunicator serverCommunicator)
		{
			string tablePrefix=serverCommunicator.TablePrefix;
			ArrayList commands=new ArrayList();
			ArrayList parameters=new ArrayList();			

			commands.Add(CxMetadata.GetDeleteTaskScheduleDefStmt(tablePrefix));
			parameters.Add(new object[] { m_TaskName });

			commands.Add(CxMetadata.GetDeleteTaskScheduleStmt(tablePrefix));
			parameters.Add(new object[] { m_TaskName });

			commands.Add(CxMetadata.GetDeleteTaskStmt(tablePrefix));
			parameters.Add(new object[] { m_TaskName });
			
			CxDb2.Execute(serverCommunicator.Connection,commands,parameters);
		}						

		protected void ReadFromDatabase(int scheduleIdToShow)
		{
			CxServerConnectionDefinition connection=this.m_ServerCommunicator.Connection;
			string tablePrefix=this.m_ServerCommunicator.TablePrefix;
			// Task-level values come from the stored definition text. ReadLaunchMoments is empty,
			// so moments come only from the tables, and the list is cleared first.
			Read(m_SchedDefText);
			LaunchMoments.Clear();
				
			//fill data table by task schedule data
			DataTable taskScheduleTable=new DataTable();
			CxDb2.FillTable(connection,taskScheduleTable,CxMetadata.GetTaskScheduleQuery(tablePrefix,"task_sched_id"),new object[] { m_TaskName });

			//fill data table by task schedule def data
			DataTable taskScheduleDefTable=new DataTable();
			// Sorting by schedule id and then part id returns parts in id order, which the
			// concatenation below depends on.
			CxDb2.FillTable(connection,taskScheduleDefTable,CxMetadata.GetTaskScheduleDefQuery(tablePrefix,"task_sched_id, task_schedule_def_id"),new object[] { m_TaskName });							

			//transfer task schedule data to list launch moments
			foreach (DataRow taskScheduleRow in taskScheduleTable.Rows)
			{	
				// Every part row is scanned for each schedule row, and matching parts are appended
				// in query order.
				StringBuilder sb=new StringBuilder();

				//find task schedule id
				int taskScheduleId=Convert.ToInt32(taskScheduleRow["task_sched_id"]);
	
				//collect all parts to one string, and read launch moment values
				foreach (DataRow taskScheduleDefRow in taskScheduleDefTable.Rows)
					if (Convert.ToInt32(taskScheduleDefRow["task_sched_id"])==taskScheduleId)
						sb.Append((string)taskScheduleDefRow["definition_text"]);
					
				//set launch moment
				CxLaunchMomentDefinition definition=new CxLaunchMomentDefinition();
				definition.Read(sb.ToString());				
				LaunchMoments.Add(definition);

				// The index is taken right after Add, so it points at this moment.
				if (scheduleIdToShow==taskScheduleId)					
					m_LaunchMomentNo=LaunchMoments.Count-1;
			}
		}

		public void WriteToDatabase()
		{
			CxServerConnectionDefinition connection=this.m_ServerCommunicator.Connection;
			string tablePrefix=this.m_ServerCommunicator.TablePrefix;
			ArrayList commands=new ArrayList();
			ArrayList parameters=new ArrayList();			

			// An existing task loses all its schedule rows, which are inserted again with new ids.
			// Its task row is updated instead of inserted.
			if (!this.m_CreateNew)
			{												
				commands.Add(CxMetadata.GetDeleteTaskScheduleDefStmt(tablePrefix));
				parameters.Add(new object[] { m_TaskName });

				commands.Add(CxMetadata.GetDeleteTaskScheduleStmt(tablePrefix));
				parameters.Add(new object[] { m_TaskName });								
			}			
			
			// WriteLaunchMoments is empty, so this text holds only task-level settings.
			string scheduleDefText=Write("task");
			
			commands.Add(m_CreateNew ? 
				CxMetadata.GetInsertTaskStmt(tablePrefix) : 
				CxMetadata.GetUpdateTaskStmt(tablePrefix));
			// Parameter order must match the insert and update statements, with the task name
			// last. An Ignore value of "true" becomes "Y" and any other value becomes an empty
			// string.
			parameters.Add(new object[] { m_TaskDesc, m_Ignore=="true" ? "Y" : "", m_EtlFile, GetScheduleDescription(), scheduleDefText, DateTime.Now, m_TaskName });

			// One id per launch moment is fetched before the loop, and ids[i] links each schedule
			// row to its parts.
			int[] ids=CxDb2.GetIds(m_ServerCommunicator.Connection,LaunchMoments.Count);

			for (int i=0;i<LaunchMoments.Count;i++)
			{
				CxLaunchMomentDefinition launchMoment=(CxLaunchMomentDefinition)LaunchMoments[i];
				
				commands.Add(CxMetadata.GetInsertTaskScheduleStmt(tablePrefix));
				parameters.Add(new object[] { ids[i],m_TaskName,launchMoment.Ignore=="true" ? "Y" : "",launchMoment.GetDescription() });

				// Line breaks are normalized before the length is measured and split. Empty text
				// gives zero parts, so no part rows are written.
				string s=CxUtils.NormalizeCrLf(launchMoment.Write("moment"));
				int parts=(int)Math.Ceiling((1.0*s.Length)/PART_LEN);
				int[] partIds=CxDb2.GetIds(m_ServerCommunicator.Connection,parts);
				for (int j=0;j<parts;j++)
				{							
					// The last part takes the remainder; earlier parts take exactly PART_LEN
					// characters.
					string m=j==parts-1 ? s.Substring(j*PART_LEN) : s.Substring(j*PART_LEN,PART_LEN);

					commands.Add(CxMetadata.GetInsertTaskScheduleDefStmt(tablePrefix));
					parameters.Add(new object[] { partIds[j], ids[i], m });
				}
			}			
			
			try
			{
				CxDb2.Execute(connection,commands,parameters);
			}
			catch (Exception e)
			{
				// A message naming PK_RTA_TASK, in any case, becomes a duplicate-name validation
				// error. Every other failure is wrapped and rethrown.
				if (e.Message.ToUpper().IndexOf("PK_RTA_TASK")!=-1)
					throw new ExValidationException("Task with name <"+TASK_NAME+"> already exists");
				else
					throw new ExEncapsulatedException(e);
			}
		}			
		#endregion edit / write to db / delete

		#region Write / Read
		/// <summary>
		/// Launch moments are kept out of the XML because they have their own tables.
		/// </summary>
		protected override void ReadLaunchMoments(XmlNode parent)
		{
		}

		protected override void WriteLaunchMoments(XmlNode parent)
		{
		}
		#endregion Write / Read

		/// <summary>
		/// The text is built from the current unit, e.g. "Run every " plus RepeatPeriodInUnits and
		/// the unit name. An unhandled type gives an empty string.
		/// </summary>
		protected string GetScheduleDescription()
		{
			switch (m_ScheduleType)
			{
				case NxScheduleType.RunOnce: return "Run once at "+RunOnceDate+" "+RunOnceTime;
				case NxScheduleType.RunAtTime: return "Run every day at "+RunAtTimeTime;
				case NxScheduleType.RunPeriodically: return "Run every "+RepeatPeriodInUnits+" "+RepeatPeriodTimeUnit;
			}
			return "";
		}

		protected override bool IsStorableInDataRow(string name)
		{
			// Only these two properties are placed in a data row.
			return name=="TASK_NAME" || name=="SCHED_DEF_TEXT";
		}
	}
}
