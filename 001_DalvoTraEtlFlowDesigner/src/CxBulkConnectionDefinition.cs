/*
 * Abstract base for connection definitions that add a server name, user name and password, each
 * defaulting to an empty string.
 */
namespace DalvoTra.EtlFlowDesigner
{
	public abstract class CxBulkConnectionDefinition : CxAbstractConnectionDefinition
	{
		protected string m_UserName ="";
		protected string m_Password ="";
		protected string m_Server="";

		public CxBulkConnectionDefinition(): base()
		{

		}

		public string UserName
		{
			get {return m_UserName;}
			set {m_UserName = value;}
		}

		public string Password
		{
			get {return m_Password;}
			set {m_Password = value;}
		}

		/// <summary>
		/// Reading it yields Password and writing it does nothing; IsStorable keeps this name out
		/// of storage.
		/// </summary>
		public string ConfirmPassword
		{
			get {return m_Password;}
			set {;}
		}

		public string Server
		{
			get {return m_Server;}
			set {m_Server = value;}
		}

		protected override bool IsStorable(string name)
		{
			return (name != "ConfirmPassword")? base.IsStorable(name) : false;
		}
	}
}
