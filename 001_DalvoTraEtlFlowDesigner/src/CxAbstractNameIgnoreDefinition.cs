/*
 * Adds an Ignore flag to named definitions. The flag is kept as a string and defaults to "false".
 */
namespace DalvoTra.EtlFlowDesigner {
	public class CxAbstractNameIgnoreDefinition : CxAbstractNameDefinition {
		protected string m_Ignore = "false";

		public CxAbstractNameIgnoreDefinition() {
			;
		}

		public string Ignore {
			get { return m_Ignore; }
			set { m_Ignore = value; }
		}
	}
}
