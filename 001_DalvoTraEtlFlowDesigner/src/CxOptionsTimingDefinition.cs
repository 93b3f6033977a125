namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Data;
	public class CxOptionsTimingDefinition : CxAbstractDefinition, IxNamedObject
	{
		protected string m_UseEstimatedTime = "true";
		protected string m_UseActualTime = "true";
		protected string m_AggregationType = "average";
		protected string m_DepthType = "for runs in last N days";
		protected string m_Depth = "100";
		/// <summary>
		/// The default start date is 100 days before the moment the instance is created, not before
		/// the moment it is used.
		/// </summary>
		protected string m_DateFrom = CxUtils.FormatDate(DateTime.Now.AddDays(-100));
		protected string m_TimeScaleUnit = CxTimeConverter.TimeScaleUnitToString(NxTimeUnit.Minutes);
		protected string m_TimeScaleStep = "1";

		public CxOptionsTimingDefinition()
		{
		}
		/// <summary>
		/// Gets or sets a value indicating whether [use estimated time].
		/// </summary>
		/// <value><c>true</c> if [use estimated time]; otherwise, <c>false</c>.</value>
		public string UseEstimatedTime
		{
			get { return m_UseEstimatedTime;}
			set { m_UseEstimatedTime = value;}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [use actual time]
		/// </summary>
		/// <value><c>true</c> if [use actual time] otherwise, <c>false</c>.</value>
		public string UseActualTime
		{
			get { return m_UseActualTime;}
			set { m_UseActualTime = value;}
		}
		/// <summary>
		/// Esitameds the or actual time.
		/// </summary>
		/// <value>The esitamed or actual time.</value>
		public NxEstimatedOrActualTime EsitamedOrActualTime
		{
			// When UseEstimatedTime is anything other than "true", the actual time is used.
			// UseActualTime has no effect on this result.
			get { return UseEstimatedTime == "true" ? NxEstimatedOrActualTime.Estimated : NxEstimatedOrActualTime.Actual;}
		}
		/// <summary>
		/// Gets or sets the type of the aggregation.
		/// </summary>
		/// <value>The type of the aggregation.</value>
		public string AggregationType
		{
			get { return m_AggregationType;}
			set { m_AggregationType = value;}
		}
		/// <summary>
		/// Gets the type of the aggregation en.
		/// </summary>
		/// <value>The type of the aggregation en.</value>
		public NxAggregationType AggregationTypeEn
		{
			get  
			{
				// Matching is case-insensitive. Any text other than minimal or maximal gives
				// Average.
				string lower = AggregationType.ToLower();
				return lower == "minimal" ? NxAggregationType.Min : lower == "maximal" ? NxAggregationType.Max : NxAggregationType.Avg;
			}
		}
		/// <summary>
		/// Gets or sets the type of the depth.
		/// </summary>
		/// <value>The type of the depth.</value>
		public string DepthType
		{
			get { return m_DepthType;}
			set { m_DepthType = value;}
		}
		/// <summary>
		/// Gets the type of the depth en.
		/// </summary>
		/// <value>The type of the depth en.</value>
		public NxDepthType DepthTypeEn
		{
			// Matching is exact and case-sensitive. Any unrecognised text, including an empty
			// string, gives LastNRuns.
			get { return m_DepthType == "for runs from" ? NxDepthType.FromDate : 
						  m_DepthType == "for runs in last N days" ? NxDepthType.LastNDays : NxDepthType.LastNRuns;}
		}
		/// <summary>
		/// Gets or sets the depth.
		/// </summary>
		/// <value>The depth.</value>
		public string Depth
		{
			get { return m_Depth;}
			set { m_Depth = value;}
		}
		/// <summary>
		/// Gets or sets from date.
		/// </summary>
		/// <value>From date.</value>
		public string DateFrom
		{
			get { return m_DateFrom; }
			set { m_DateFrom = value;}
		}
		/// <summary>
		/// Gets or sets the time scale unit.
		/// </summary>
		/// <value>The time scale unit.</value>
		public string TimeScaleUnit
		{
			get { return m_TimeScaleUnit;}
			set { m_TimeScaleUnit = value;}
		}
		/// <summary>
		/// Gets the times the scale unit en.
		/// </summary>
		/// <value>The times the scale unit en.</value>
		public NxTimeUnit TimeScaleUnitEn
		{
			get { return CxTimeConverter.StringToTimeScaleUnit(m_TimeScaleUnit); }
		}
		/// <summary>
		/// Gets or sets the time scale step.
		/// </summary>
		/// <value>The time scale step.</value>
		public string TimeScaleStep
		{
			get { return m_TimeScaleStep;}
			set { m_TimeScaleStep = value;}
		}
		/// <summary>
		/// Gets the time scale step int.
		/// </summary>
		/// <value>The time scale step int.</value>
		public int TimeScaleStepInt
		{
			// A step that does not parse as an integer falls back to 1.
			get { return CxUtils.ParseInt(m_TimeScaleStep, 1);}
		}

		#region IxNamedObject Members

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return "Timing options"; }
			set {}
		}
		/// <summary>
		/// Gets the name of the type.
		/// </summary>
		/// <value>The name of the type.</value>
		public string TypeName
		{
			get { return ""; }
		}
		#endregion
		/// <summary>
		/// Determines whether the specified name is editable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is editable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsEditable(string name)
		{
			return name != "Name" && name != "TypeName" && base.IsEditable(name);
		}
		/// <summary>
		/// Determines whether the specified name is storable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is storable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsStorable(string name)
		{
			return name != "Name" && name != "TypeName" && base.IsStorable(name);
		}
		/// <summary>
		/// Determines whether [is new time unit cycle] [the specified position].
		/// </summary>
		/// <param name="pos">The position.</param>
		/// <param name="currUnit">The curr unit.</param>
		/// <returns>
		/// 	<c>true</c> if [is new time unit cycle] [the specified position]; otherwise, <c>false</c>.
		/// </returns>
		public static bool StartNewUnitCycle(float pos, NxTimeUnit currUnit)
		{
			// Returns true when pos is a whole multiple of the number of units in the next larger
			// unit, such as 60 minutes or 24 hours. For example, pos 120 in Minutes gives true and
			// pos 90 gives false. Days use a fixed 30 per month.
			switch(currUnit)
			{
				case NxTimeUnit.Seconds:
					return pos/60 == (int)(pos/60);
				case NxTimeUnit.Minutes:
					return pos/60 == (int)(pos/60);
				case NxTimeUnit.Hours:
					return pos/24 == (int)(pos/24);
				case NxTimeUnit.Days:
					return pos/30 == (int)(pos/30); // not exact
				case NxTimeUnit.Months:
					return pos/12 == (int)(pos/12);
				case NxTimeUnit.Years:
					return false;
				default:
					return false;
			}
		}
		/// <summary>
		/// Calculates the actual time.
		/// </summary>
		/// <param name="logConnection">The log connection.</param>
		public void CalculateActualTime(CxDbConnectionDefinition logConnection)
		{
			// The resource name is built from the driver and the depth type. Any driver that is
			// not SQL Server uses the Oracle script, for example
			// "ActualTime_Oracle_LastNDays.sql".
			string file = "ActualTime_" + (logConnection.JdbcDriverTypeEn == NxJdbcDriverType.SqlServer ? "MsSql_" : "Oracle_")
				+ DepthTypeEn.ToString() + ".sql";

			string sql = CxUtils.LoadFileContentsFromResource(file, GetType());
			object[] paramValues = new object[2] {CxEtl.Etl.Name, CxUtils.ParseInt(Depth, 0)};
			// For FromDate, the second parameter is the parsed start date instead of the depth
			// count.
			if(DepthTypeEn == NxDepthType.FromDate)
				paramValues[1] = CxUtils.ParseDate(DateFrom);

			// This script takes the run count through String.Format instead of as a bound
			// parameter, so only the flow name is passed as a parameter.
			if(file == "ActualTime_MsSql_LastNRuns.sql")
			{
				paramValues = new object[1] {CxEtl.Etl.Name};
				sql = String.Format(sql, CxUtils.ParseInt(Depth, 0));
			}

			DataTable table = new DataTable();
			CxDb2.FillTable(CxGlobalOptionsDefinition.GlobalOptions.Connection, logConnection, table, sql, paramValues);
		
			// Previous actual times are cleared before the new ones are filled in. Actions that
			// have no row in the result keep no value.
			CxEtl.Etl.ClearActionActualTime();
			foreach(DataRow row in table.Rows)
			{
				string actionName = (string)row["action_name"];
				object duration = row[AggregationTypeEn.ToString().ToLower() + "_duration"]; 
				// The duration column holds either an int or a decimal, and any other type fails
				// the cast. The value is raised to at least 1 and rounded up, so 0.4 becomes "1"
				// and 2.1 becomes "3".
				decimal durVal = duration is int ? new decimal((int)duration) : (decimal)duration;
				CxAction action = CxEtl.Etl.FindActionByName(actionName);
				if(action != null)
					action.ActionDefinition.ActualDuration = Math.Ceiling(Convert.ToDouble(Math.Max(durVal, 1))).ToString();
			}		
			CxEtl.Etl.Dirty = true;
		}
	}
}
