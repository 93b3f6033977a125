/*
 * Parses and formats one OLAP object entry of the form name, then an optional partition after a
 * dot, then an optional process type after a colon. The partition part is used only for cubes. The
 * constructor fills in name, partition and process type, using defaults for missing parts.
 * ToString rebuilds the string and omits any part equal to its default. Icon is a string index
 * computed from the object type, the partition and the cube subtype, and it is recomputed whenever
 * SubClassType is set. That subtype is not stored but is recovered from Icon when a row is read.
 */
using System.Data;

namespace DalvoTra.EtlFlowDesigner._Standard {
	public class CxMsOlapObjectDefinition : CxAbstractNameDefinition {
		protected const string DEFAULT_PROCESS_TYPE = "Full Process";
		protected const string DEFAULT_DIM_PROCESS_TYPE = "Rebuild Structure";
		protected const string DEFAULT_VIRTUAL_PROCESS_TYPE = "Default";
		protected const string ALL_PARTITIONS = "Entire cube";
		protected string m_Selected;
		protected string m_Icon;
		protected string m_SubObjectName;
		protected string m_ProcessType;
		protected NxMsOlapObjectType m_ObjectType;
		protected string m_SubClassType;
		public CxMsOlapObjectDefinition(NxMsOlapObjectType objectType, string objectString) {
			m_ObjectType = objectType;
			// For a cube, "Sales.P1:Incremental" gives name Sales, partition P1 and process type
			// Incremental. A plain "Sales" gives partition "Entire cube" and "Full Process". A
			// dimension "Product" gives "Rebuild Structure".
			this.ProcessType = CxUtils.Nvl(
                CxUtils.GetStringPart(objectString, ":", false), 
					(m_ObjectType == NxMsOlapObjectType.Dimension) ?
					DEFAULT_DIM_PROCESS_TYPE : DEFAULT_PROCESS_TYPE);
			string s = CxUtils.Nvl(CxUtils.GetStringPart(objectString, ":", true), objectString);
			if (m_ObjectType == NxMsOlapObjectType.Cube) {
				this.Name = CxUtils.Nvl(CxUtils.GetStringPart(s, ".", true), s);
				this.SubObjectName = CxUtils.Nvl(CxUtils.GetStringPart(s, ".", false), ALL_PARTITIONS);
			} else {
				this.Name = s;
			}
			// The subtype is still unset here, so a cube gets icon 1 with a partition and 0
			// without.
			this.Icon = GetIconIndex(objectType, this.SubObject, this.SubClassType);
		}
		public string Selected {
			get { return m_Selected; }
			set { m_Selected = value; }
		}
		public string Icon {
			get { return m_Icon; }
			set { m_Icon = value; }
		}
		public string SubObjectName {
			get { return m_SubObjectName; }
			set { m_SubObjectName = value; }
		}
		public string ProcessType {
			get { 
				// A virtual cube always reports "Default", whatever value was stored.
				if (m_ObjectType == NxMsOlapObjectType.Cube &&
					this.SubClassType == "Virtual")
					return DEFAULT_VIRTUAL_PROCESS_TYPE;
				return m_ProcessType;
			}
			set { m_ProcessType = value; }
		}
		public override string ToString() {
			// The suffixes are omitted when they match their defaults. A whole cube with "Full
			// Process" prints as "Sales", while partition P1 with "Incremental" prints as
			// "Sales.P1:Incremental". A virtual cube's type is always "Default", so it never gets
			// a suffix.
			return Name + 
				((SubObject) ? "." + SubObjectName : "") +
					((ProcessType != ((m_ObjectType == NxMsOlapObjectType.Dimension) ?
					DEFAULT_DIM_PROCESS_TYPE : (m_ObjectType == NxMsOlapObjectType.Cube &&
					this.SubClassType == "Virtual") ? DEFAULT_VIRTUAL_PROCESS_TYPE :
					DEFAULT_PROCESS_TYPE)) ? ":" + ProcessType : "");
		}
		public bool SubObject {
			get {
				return ((m_ObjectType == NxMsOlapObjectType.Cube) &&
					(SubObjectName != ALL_PARTITIONS));
			}
		}
		public string SubClassType {
			get {
				return m_SubClassType;
			}
			set {
				m_SubClassType = value;
				this.Icon = GetIconIndex(m_ObjectType, SubObject, SubClassType);
			}
		}
		public static string GetIconIndex(NxMsOlapObjectType objectType, 
			bool isSubObject, string subClassType) {
			
			// Cube with a partition 1, virtual cube 2, linked cube 6, other cube 0, mining model
			// 4, dimension 3, any other type 5.
			string result =
				(objectType == NxMsOlapObjectType.Cube) ? 
					((isSubObject) ? "1" : 
						((subClassType == "Virtual") ? "2" : 
						((subClassType == "Linked") ? "6" : "0"))) :
				(objectType == NxMsOlapObjectType.MiningModel) ? "4" :
				(objectType == NxMsOlapObjectType.Dimension) ? "3" : "5";
			return result;
		}
		public override void ReadDataRow(DataRow dataRow) {
			base.ReadDataRow(dataRow);
			// Restores the subtype from icons 2 and 6. Because the setter recomputes Icon, a
			// virtual cube that has a partition ends up with icon 1.
			this.SubClassType = (Icon == "2") ? "Virtual" :
				(Icon == "6") ? "Linked" : this.SubClassType;
		}
		protected override bool IsStorable(string name) {
			// The subtype is left out of storage because it is rebuilt from Icon when read.
			return name != "SubClassType" && base.IsStorable(name);
		}
	}
}
