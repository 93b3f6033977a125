/*
 * One entry of a database-type choice list: a display name, the panel shown for it, a JDBC driver
 * kind, and default values keyed by control name.
 */
using System.Collections;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxComboDbType
	{
		protected NxJdbcDriverType m_JdbcDriverType;
		protected string m_Name = "";
		protected Panel m_Panel = null;

		protected Hashtable m_DefValue = new Hashtable();

		public CxComboDbType(string name, Panel curPanel, NxJdbcDriverType JdbcDriverType, string[] controlNames, string[] controlValues)
		{
			m_Name = name;
			m_Panel = curPanel;
			m_JdbcDriverType = JdbcDriverType;

			// Pairs the two arrays by index, so controlValues needs at least as many items as
			// controlNames, and a repeated control name makes Hashtable.Add throw.
			for (int i = 0; i  <=  controlNames.Length - 1; i++)
				m_DefValue.Add(controlNames[i], controlValues[i]);
		}

		public string Name {get {return m_Name;}}
		public Panel CurrentPanel
		{
			get {return m_Panel;}
			set {m_Panel = value;}
		}

		public NxJdbcDriverType DriverType {get {return m_JdbcDriverType;}}
		public string JdbcDriverType  {get {return DriverTypeToString(m_JdbcDriverType);}}
		public Hashtable DefValue  {get {return m_DefValue;}}

		/// <summary>
		/// The name is what a list control displays for this item.
		/// </summary>
		public override string ToString(){return m_Name;}

		public static string DriverTypeToString(NxJdbcDriverType driverType)
		{
			return driverType.ToString();
		}

		/// <summary>
		/// Matching is exact and case-sensitive against the enum names that DriverTypeToString
		/// produces; any other string, null included, gives Other.
		/// </summary>
		public static NxJdbcDriverType StringToDriverType(string driverType)
		{
			switch (driverType)
			{
				case "OracleOci":
					return NxJdbcDriverType.OracleOci;
				case "OracleThin":
					return NxJdbcDriverType.OracleThin;
				case "SqlServer":
					return NxJdbcDriverType.SqlServer;
				default:
					return NxJdbcDriverType.Other;
			}
		}
	}
}
