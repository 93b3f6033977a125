/*
 * Declares the value sets shared across the designer. They cover node processing states,
 * scheduling and time units, connection and object kinds, layout and alignment choices, and run
 * outcomes and errors. A callback type carries a recent file name together with its server
 * connection. Nothing here holds state, so each value's meaning depends on the code that switches
 * on it.
 */
namespace DalvoTra.EtlFlowDesigner
{
	public delegate void RecentFileSelectedDelegate(string fileName, string serverConnection);

	public enum NxNodeState { NotProcessed, InProgress, Processed }
	
	// Following enums describe used object types
	public enum NxValidationObjectType { Connection, Script, Sql, LogTablePresence, CreateLogObjects }

	public enum NxExportableObjectType { Connection, LogProps, MailProps, MailingList, InfaProps, OtherProps, UserDefinedProps, TimingProps }

	public enum NxLayoutAlgorithm { FlowArrange, GanttChartArrange } 

	public enum NxDepthType { FromDate, LastNDays, LastNRuns }

	public enum NxScheduleType { RunOnce, RunAtTime, RunPeriodically }
	public enum NxTimeUnit { Seconds, Minutes, Hours, Days, Weeks, Months, Years }
	/// <summary>
	/// Declared in the same order as NxTimeUnit, so equal ordinals pair up:
	/// (NxTimeUnitShort)NxTimeUnit.Hours is h. Months uses mn because m already stands for Minutes.
	/// </summary>
	public enum NxTimeUnitShort { s, m, h, d, w, mn, y }

	public enum NxOverrideOption { Always, Never, IfDateLater }
	
	public enum NxJdbcDriverType { Other, OracleOci, OracleThin, SqlServer }

	public enum NxProductType { Demo, Professional }

	public enum NxLaunchMomentType { EveryDay, EveryWeek, EveryMonthDay, EveryMonthDate }
	public enum NxLaunchMomentJoinType { Or, And }

	public enum NxInvalidLaunchingMomentActionType { GoFurther, TreatAsFailed, Wait }

	/// <summary>
	/// InvalidCodes is pinned to 4, so the values are 0, 1, 2 and 4, and no member is 3.
	/// </summary>
	public enum NxRegistrationStatus { Registered, Expired, Unregistered, InvalidCodes = 4, }

	public enum NxStopType { Immediate, Soft }

	/// <summary>
	/// Numbering starts at 1, so the default value 0 of an unset field matches no member.
	/// </summary>
	public enum NxEtlNodeKind { Ellipse = 1, Rectangle }

	public enum NxLayoutDirection { Horizontal, Vertical }

	public enum NxCustomFunctionType { None, Java, Sql }

	public enum NxAlignType
	{
		HorizontalCenter, HorizontalTop, HorizontalBottom,
		VerticalCenter, VerticalLeft, VerticalRight
	}

	/// <summary>
	/// Reuses two names from NxAlignType, but the numbers differ: VerticalCenter is 3 there and 1
	/// here.
	/// </summary>
	public enum NxDistributeType { HorizontalCenter, VerticalCenter }

	public enum NxConnectionType
	{
		DbConnection, MsOlapConnection, MsBcpConnection,
		OracleLoaderConnection, InformaticaConnection, DecisionStreamConnection,
		ServerConnection,
	}

	public enum NxConnectionTypeLevel { EtlFile, System, All }

	public enum NxMsOlapObjectType
	{
		Cube, Partition, Dimension, MiningModel
	}

	public enum NxConditionType { OnSuccess, OnFailure, OnComplete }

	public enum NxAggregationType { Min, Avg, Max }

	public enum NxDelayType { Start, End }

	public enum NxTransferType { Upload, Download }

	public enum NxExportImportDirection { Export, Import }

	public enum NxFilesCompare { Unknown, Identical, New, Changed }

	public enum NxExecuteResult { ErrorOnStart, FinishedWithoutFile, FileAppeared }
	
	/// <summary>
	/// Has the same member names as NxExecuteResult but different numbers (-1, 0, -2 versus 0, 1,
	/// 2), so converting between the two must go by name, not by casting.
	/// </summary>
	public enum NxEtlRunResult { ErrorOnStart = -1, FinishedWithoutFile = 0, FileAppeared = -2 }

	public enum NxEtlRunError
	{
		InvalidFileExtension, CommandFileFailure, ResultFileAbsent, ResultFileBadFormed,
		EtlAlreadyOpen, EtlPreventedFromRun, NoOpenEtl
	}

	public enum NxErrorType { Error, Information }

	public enum NxEstimatedOrActualTime { Estimated, Actual }

	public enum NxEtlFlowType { MainFlow, OnErrorFlow, FinallyFlow }

	public enum NxPaintMode { Normal, GanttChart, Scheduler }

	public enum NxRecentListType { AsList, AsSubMenu }
}
