/*
 * Builds SQL text for the run-time log tables and the task scheduling tables; none of it is
 * executed here. Every builder puts tablePrefix in front of each table name. Builders that take
 * orderBy add an order by clause only when CxUtils.NotEmpty accepts it. Each ? is a positional
 * parameter that the caller must bind in the order it appears. Ids passed as strings (etlId,
 * actionId, taskLogId) are pasted into the text as they are.
 */
using System;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMetadata
	{
		#region Static
		/// <summary>
		/// Takes one parameter, the earliest TIME_START to include. TASK_NAME comes from the task
		/// log row with the same task_log_id, so it is null when no such row exists. Example:
		/// prefix "X_" gives "from X_rta_etl_log e".
		/// </summary>
		public static string GetEtlQuery(string tablePrefix, string orderBy)
		{
			// Example: orderBy "TIME_START desc" appends "order by TIME_START desc"; otherwise
			// nothing follows the where clause.
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select ETL_ID,\n" 
				+ "       ETL_NAME,\n"
				+ "       TIME_START,\n"
				+ "       TIME_END,\n"
				+ "       TIME_END - TIME_START as F_DUR__DURATION,\n"
				+ "       SUCCESS_FLG,\n"
				+ "       PREVENT_RUN_FLG,\n"
				+ "       ERROR_DESC,\n"
				+ "       WARNING,\n"
				+ "       (select task_name\n"
				+ "          from {0}rta_task_log l\n"
				+ "         where l.task_log_id = e.task_log_id\n"
				+ "       ) as TASK_NAME,\n"
				+ "       TASK_LOG_ID\n"
				+ "  from {0}rta_etl_log e\n"
				+ " where e.time_start >= ?\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy);
		}

		/// <summary>
		/// Has no ? parameters. etlId is placed straight after "etl_id =", so it must already be
		/// valid SQL text such as 42.
		/// </summary>
		public static string GetActionQuery(string tablePrefix, string orderBy, string etlId)
		{
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select ACTION_ID,\n" 
				+ "       ACTION_NAME,\n"
				+ "       TIME_START,\n"
				+ "       TIME_END,\n"
				+ "       TIME_END - TIME_START as F_DUR__DURATION,\n"
				+ "       ACTION_DESC,\n"
				+ "       ACTION_TYPE,\n"
				+ "       OEM_CD,\n"
				+ "       SUCCESS_FLG,\n"
				+ "       ERROR_DESC,\n"
				+ "       WARNING,\n"
				+ "       ETL_ID\n"
				+ "  from {0}rta_action_log a\n"
				+ " where a.etl_id = {2}\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy,
				etlId);
		}

		/// <summary>
		/// Same shape as GetActionQuery, but it filters step rows by the actionId text.
		/// </summary>
		public static string GetStepQuery(string tablePrefix, string orderBy, string actionId)
		{
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select STEP_ID,\n" 
				+ "       STEP_NAME,\n"
				+ "       OBJECT_NAME,\n"
				+ "       ROWS_SUCCEED,\n"
				+ "       ROWS_FAILED,\n"
				+ "       TIME_START,\n"
				+ "       TIME_END,\n"
				+ "       TIME_END - TIME_START as F_DUR__DURATION,\n"
				+ "       TIME_LAST_UPDATE,\n"
				+ "       SUCCESS_FLG,\n"
				+ "       ERROR_DESC,\n"
				+ "       WARNING,\n"
				+ "       ACTION_ID\n"
				+ "  from {0}rta_step_log s\n"
				+ " where s.action_id = {2}\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy,
				actionId);
		}

		/// <summary>
		/// Clears prevent_run_flg for the one run named by etlId and takes no parameters.
		/// </summary>
		public static string GetClearPreventRunFlgStmt(string tablePrefix, string etlId)
		{
			return String.Format(
				  "update {0}rta_etl_log\n"
				+ "   set prevent_run_flg = null\n"
				+ " where etl_id = {1}\n",
				tablePrefix,
				etlId);
		}

		/// <summary>
		/// Marks the run as failed, unexpectedly ended and blocked from running. The single ? is
		/// time_end, which the caller must bind.
		/// </summary>
		public static string GetCloseEtlStmt(string tablePrefix, string etlId)
		{
			return String.Format(
				  "update {0}rta_etl_log\n"
				+ "   set prevent_run_flg = 'Y',\n"
				+ "       success_flg = 'N',\n"
				+ "       unexpected_end_flg = 'Y',\n"
				+ "       time_end = ?,\n"
				+ "       error_desc = 'ETL was closed manually'\n"
				+ " where etl_id = {1}\n",
				tablePrefix,
				etlId,
				DateTime.Now.ToString());
		}

		/// <summary>
		/// LAST_RUN_TIME and LAST_RUN_RESULT both come from the log row with the highest
		/// task_log_id for the task, not the latest start time. A null or empty error_message
		/// counts as Success. A task with no log rows gets null in both columns.
		/// </summary>
		public static string GetTaskQuery(string tablePrefix, string orderBy)
		{
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select TASK_NAME,\n" 
				+ "       TASK_DESC,\n"
				+ "       IGNORE,\n"
				+ "       ETL_FILE,\n"
				+ "       SCHED_DESC,\n"
				+ "       SCHED_DEF_TEXT,\n"
				+ "       (select max(i1.time_start)\n"
				+ "          from {0}rta_task_log i1\n"
				+ "         where i1.task_log_id =\n"
				+ "               (select max(i2.task_log_id)\n"
				+ "                  from {0}rta_task_log i2\n"
				+ "                 where task_name = t.task_name)\n"
				+ "       ) as LAST_RUN_TIME,\n"
				+ "       (select (case when i1.error_message is null or i1.error_message = ''\n"
				+ "                           then 'Success'\n"
				+ "                           else 'Failure'\n"
				+ "                       end)\n"
				+ "          from {0}rta_task_log i1\n"
				+ "         where i1.task_log_id =\n"
				+ "               (select max(i2.task_log_id)\n"
				+ "                  from {0}rta_task_log i2\n"
				+ "                 where task_name = t.task_name)\n"
				+ "       ) as LAST_RUN_RESULT\n"
				+ "  from {0}rta_task t\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy);
		}

		/// <summary>
		/// Takes one parameter, the name of the task whose schedules are listed.
		/// </summary>
		public static string GetTaskScheduleQuery(string tablePrefix, string orderBy)
		{
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select TASK_SCHED_ID,\n" 
				+ "       TASK_NAME,\n"
				+ "       IGNORE,\n"
				+ "       DESCRIPTION\n"
				+ "  from {0}rta_task_schedule s\n"
				+ " where s.task_name = ?\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy);
		}

		/// <summary>
		/// Takes two parameters in this order: the task name, then the earliest start time.
		/// </summary>
		public static string GetTaskLogQuery(string tablePrefix, string orderBy)
		{
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select TASK_LOG_ID,\n" 
				+ "       TASK_NAME,\n"
				+ "       TIME_START,\n"
				+ "       TIME_END,\n"
				+ "       EXIT_CODE,\n"
				+ "       ERROR_MESSAGE\n"
				+ "  from {0}rta_task_log l\n"
				+ " where l.task_name = ?\n"
				+ "   and l.time_start >= ?\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy);
		}

		/// <summary>
		/// Takes one parameter, the task name, and returns a single row with log_count.
		/// </summary>
		public static string GetTaskLogCountQuery(string tablePrefix)
		{
			return String.Format(
				  "select count(*) as log_count\n"
				+ "  from {0}rta_task_log l\n"
				+ " where l.task_name = ?\n",
				tablePrefix);
		}

		/// <summary>
		/// Reaches definitions through rta_task_schedule, so a definition whose schedule row is
		/// gone is not returned.
		/// </summary>
		public static string GetTaskScheduleDefQuery(string tablePrefix, string orderBy)
		{
			string q_OrderBy = CxUtils.NotEmpty(orderBy) ? "order by " + orderBy : "";
			return String.Format(
				  "select task_sched_id,\n" 
				+ "       definition_text\n"
				+ "  from {0}rta_task_schedule_def\n"
				+ "      where task_sched_id in\n"
				+ "            (select task_sched_id\n"
				+ "               from {0}rta_task_schedule\n"
				+ "              where task_name = ?)\n"
				+ " {1}",
				tablePrefix,
				q_OrderBy);
		}

		/// <summary>
		/// task_name is bound last, so the seven parameters follow the same order as in
		/// GetUpdateTaskStmt, where it is the where value. One parameter list can serve both
		/// statements.
		/// </summary>
		public static string GetInsertTaskStmt(string tablePrefix)
		{
			return String.Format(
				  "insert into {0}rta_task\n"
				+ "            (task_desc,\n"
				+ "             ignore,\n"
				+ "             etl_file,\n"
				+ "             sched_desc,\n"
				+ "             sched_def_text,\n"
				+ "             last_updated,\n"
				+ "             task_name\n"
				+ ")     values (?, ?, ?, ?, ?, ?, ?)",
				tablePrefix);
		}

		public static string GetUpdateTaskStmt(string tablePrefix)
		{
			return String.Format(
				  "update {0}rta_task\n"
				+ "   set task_desc = ?,\n"
				+ "       ignore = ?,\n"
				+ "       etl_file = ?,\n"
				+ "       sched_desc = ?,\n"
				+ "       sched_def_text = ?,\n"
				+ "       last_updated = ?\n"
				+ " where task_name = ?",
				tablePrefix);
		}

		public static string GetDeleteTaskStmt(string tablePrefix)
		{
			return String.Format(
				  "delete from {0}rta_task\n"
				+ "      where task_name = ?",
				tablePrefix);
		}

		public static string GetDeleteTaskScheduleStmt(string tablePrefix)
		{
			return String.Format(
				  "delete from {0}rta_task_schedule\n"
				+ "      where task_name = ?",
				tablePrefix);
		}

		/// <summary>
		/// Finds rows through rta_task_schedule, so this must run before GetDeleteTaskScheduleStmt.
		/// Once the schedule rows are deleted, the subquery matches nothing and the definitions
		/// remain.
		/// </summary>
		public static string GetDeleteTaskScheduleDefStmt(string tablePrefix)
		{
			return String.Format(
				  "delete from {0}rta_task_schedule_def\n"
				+ "      where task_sched_id in\n"
				+ "            (select task_sched_id\n"
				+ "               from {0}rta_task_schedule\n"
				+ "              where task_name = ?)",
				tablePrefix);
		}

		/// <summary>
		/// The caller supplies the id. Parameters in order: schedule id, task name, ignore,
		/// description.
		/// </summary>
		public static string GetInsertTaskScheduleStmt(string tablePrefix)
		{
			return String.Format(
				  "insert into {0}rta_task_schedule\n"
				+ "            (task_sched_id,\n"
				+ "             task_name,\n"
				+ "             ignore,\n"
				+ "             description\n"
				+ ")     values (?, ?, ?, ?)",
				tablePrefix);
		}

		/// <summary>
		/// Takes three parameters: definition id, schedule id, definition text.
		/// </summary>
		public static string GetInsertTaskScheduleDefStmt(string tablePrefix)
		{
			return String.Format(
				  "insert into {0}rta_task_schedule_def\n"
				+ "            (task_schedule_def_id,\n"
				+ "             task_sched_id,\n"
				+ "             definition_text\n"
				+ ")     values (?, ?, ?)",
				tablePrefix);
		}

		/// <summary>
		/// The ? is time_end. taskLogId is pasted into the where clause as text.
		/// </summary>
		public static string GetCloseTaskLogStmt(string tablePrefix, string taskLogId)
		{
			return String.Format(
				  "update {0}rta_task_log\n"
				+ "   set time_end = ?,\n"
				+ "       error_message = 'Task instance was closed manually'\n"
				+ " where task_log_id = {1}\n",
				tablePrefix,
				taskLogId,
				DateTime.Now.ToString());
		}
		#endregion
	}
}
