/*
 * Describes an Informatica session-run action by its folder and session, and checks both against
 * the repository reached through the action's Informatica connection. Folder and Session are
 * edited separately, while SessionName combines them and is excluded from editing. Validate runs
 * the base checks first. It then queries the folder list, and then the session list for that
 * folder, and fails on the first name it cannot find.
 */
using System;
using System.Collections;


namespace DalvoTra.EtlFlowDesigner._Standard {
	public class CxInfaActionDefinition : CxAbstractConnectActionDefinition {
		protected string m_Folder = "";
		protected string m_Session = "";
		public CxInfaActionDefinition(CxEtl etl) : base(etl) {
		}
		public string Folder {
			get { return m_Folder; }
			set { m_Folder = value; }
		}
		public string Session {
			get { return m_Session; }
			set { m_Session = value; }
		}
		/// <summary>
		/// The getter joins the two fields with a colon, so folder "Sales" and session "Load" give
		/// "Sales:Load". The setter splits the value at the colon back into the two fields.
		/// </summary>
		public string SessionName {
			get { return m_Folder + ":" + m_Session; }
			set {
				m_Folder = CxUtils.GetStringPart(value, ":", true);
				m_Session = CxUtils.GetStringPart(value, ":", false);
			}
		}
		public override int GetImageIndex() {
			return CxImageListForm.INFA_ICON_INDEX;
		}
		public override string GetToolTip() {
			return base.GetToolTip() +
				string.Format("\nConnection: {0}\nFolder: {1}\nSession: {2}",
				Connection, Folder, Session);
		}
		protected override bool IsEditable(string name) {
			return name != "SessionName" && base.IsEditable(name);
		}
		public static IList GetFolderList(
			CxInformaticaConnectionDefinition infaConnection) {

			const string sql =
			"select subj_name "+
			"from opb_subject "+
			"order by 1";
			IList list = ExecuteSelect(infaConnection, sql);
			return list;
		}
		public static IList GetSessionList(
			CxInformaticaConnectionDefinition infaConnection, string folderName) {

			// Lists the session names in the given folder, sorted, leaving out any session that is
			// a member of a batch with a nonzero parent. The "?" is bound to folderName.
			const string sql =
			"select s.sessname\n"+
			"  from opb_load_session s,\n"+
			"       opb_subject      f\n"+
			" where s.subj_id = f.subj_id\n"+
			"   and f.subj_name = ?\n"+
			"   and not exists (select 1\n"+
			"                     from opb_batch_object b\n"+
			"                    where b.object_id = s.session_id\n"+
			"                      and b.parent_id <> 0)\n"+
			" order by 1";

			IList list = ExecuteSelect(infaConnection, sql, folderName);
			return list;
		}
		public override void Validate() {
			base.Validate();
			IList list = GetFolderList((CxInformaticaConnectionDefinition)m_Connection);
			// A missing folder fails here, before the session query is run.
			if (list.IndexOf(this.Folder) == -1) {
				throw new ExValidationException("Folder " + this.Folder +
					" does not exist in Informatica repository");
			}
			IList list2 = GetSessionList((CxInformaticaConnectionDefinition)m_Connection, this.Folder);
			if (list2.IndexOf(this.Session) == -1) {
				throw new ExValidationException("Session " + this.Session +
					" does not exist in folder " + this.Folder + " or contains in a batch");
			}
		}
		public override bool IsSafeStopEnable() {
			return true;
		}
	}
}
