using System;

namespace DalvoTra.EtlFlowDesigner {
	/// <summary>
	/// Mail notification settings of a shared server, stored under its "Notification" element.
	/// Recipients are separated with semicolons; the two flags are "true" or "false" and the time
	/// is in seconds.
	/// </summary>
	public class CxServerNotificationDefinition : CxAbstractDefinition {

		protected string m_SmtpHost = "";
		protected string m_FromAddr = "";
		protected string m_Recipients = "";
		protected string m_NotifyOnShutdown = "false";
		protected string m_NotifyOnRestore = "false";
		protected string m_TimeWhenNotify = "3000";

		public CxServerNotificationDefinition() {
		}

		public string SmtpHost { get { return m_SmtpHost; } set { m_SmtpHost = value; } }
		public string FromAddr { get { return m_FromAddr; } set { m_FromAddr = value; } }
		public string Recipients { get { return m_Recipients; } set { m_Recipients = value; } }
		public string NotifyOnShutdown { get { return m_NotifyOnShutdown; } set { m_NotifyOnShutdown = value; } }
		public string NotifyOnRestore { get { return m_NotifyOnRestore; } set { m_NotifyOnRestore = value; } }
		public string TimeWhenNotify { get { return m_TimeWhenNotify; } set { m_TimeWhenNotify = value; } }
	}
}
