/*
 * Base for named definitions. It keeps a name, empty by default, and the list that owns it. It
 * prints as its name and sorts by name without regard to case.
 */
using System;

namespace DalvoTra.EtlFlowDesigner {
	public class CxAbstractNameDefinition : CxAbstractDefinition, IxNamedObject, IComparable {
		protected IxDefinitionList m_DefinitionList;
		protected string m_Name = "";

		public CxAbstractNameDefinition() {
			;
		}

		public virtual string Name {
			get { return m_Name; }
			set { m_Name = value; }
		}

		public IxDefinitionList DefinitionList {
			get { return m_DefinitionList; }
			set { m_DefinitionList = value; }
		}

		public override string ToString() {
			return Name;
		}

		/// <summary>
		/// Casts obj, so comparing with any other type throws; "abc" and "ABC" compare as equal.
		/// </summary>
		public int CompareTo(object obj) {
			string thatName = ((CxAbstractNameDefinition) obj).Name.ToUpper();
			string thisName = Name.ToUpper();
			return thisName.CompareTo(thatName);
		}
	}
}
