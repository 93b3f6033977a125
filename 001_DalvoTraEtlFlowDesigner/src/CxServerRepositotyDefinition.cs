/*
 * Holds the settings for a server repository connection as string properties: JDBC driver and URL,
 * user, password, table prefix, lock clause, polling frequency and a running flag. The password is
 * held in plain form, and EncryptedPassword converts to and from an encrypted form. The IsEditable
 * override hides EncryptedPassword from editing. The IsStorable override keeps Password and
 * ConfirmPassword out of storage, so only the encrypted form is stored.
 */
using System;

namespace DalvoTra.EtlFlowDesigner {
	public class CxServerRepositotyDefinition : CxAbstractDefinition {

		protected string m_JdbcDriverName = "";
		protected string m_JdbcUrl = "";
		protected string m_UserName = "";
		protected string m_Password = "";
		protected string m_TablePrefix = "";
		protected string m_LockClause;
		/// <summary>
		/// Numeric and boolean settings are kept as strings, with defaults of "60" and "false".
		/// </summary>
		protected string m_PollingFrequency = "60";
		protected string m_Running = "false";

		public CxServerRepositotyDefinition() {
		}

		public string JdbcDriverName { get { return m_JdbcDriverName; } set { m_JdbcDriverName = value; } }
		public string JdbcUrl { get { return m_JdbcUrl; } set { m_JdbcUrl = value; } }
		public string UserName { get { return m_UserName; } set { m_UserName = value; } }
		public string Password { get { return m_Password; } set { m_Password = value; } }
		/// <summary>
		/// Reads the same field as Password and ignores writes, so it always equals Password.
		/// </summary>
		public string ConfirmPassword { get { return m_Password; } set { } }
		public string EncryptedPassword {
			// A newly generated GUID is passed on every read.
			get { return CxUtils.EncryptWithEmbeddedPassword (Password, Guid.NewGuid ().ToString ()); }
			// A null or empty value clears the password rather than being passed to Decrypt.
			set { if (CxUtils.NotEmpty (value))
					Password = CxUtils.Decrypt (value);
				else
					Password = "";
			}
		}
		public string TablePrefix { get { return m_TablePrefix; } set { m_TablePrefix = value; } }
		public string LockClause { get { return m_LockClause; } set { m_LockClause = value; } }
		public string PollingFrequency { get { return m_PollingFrequency; } set { m_PollingFrequency = value; } }
		public string Running { get { return m_Running; } set { m_Running = value; } }

		protected override bool IsEditable (string name) {
			return name != "EncryptedPassword" && base.IsEditable (name);
		}

		protected override bool IsStorable (string name) {
			return name != "Password" && name != "ConfirmPassword" && base.IsStorable (name);
		}
	}
}
