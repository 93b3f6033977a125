using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner {
	/// <summary>
	/// Default join is Or: a new list fires when any one moment is valid.
	/// </summary>
	public class CxAbstractLaunchMomentListDefinition : CxAbstractDefinition, IxConnectionUser, IxEtlBoundedObject {
		protected const string MOMENTS_TAG = "launchingMoments";
		protected const string MOMENT_TAG  = "launchingMoment";
		protected ArrayList m_LaunchMoments = new ArrayList();
		protected NxLaunchMomentJoinType m_JoinType = NxLaunchMomentJoinType.Or;
		protected CxEtl m_Etl = null;

		public CxAbstractLaunchMomentListDefinition() {
			;
		}

		/// <summary> Is this object empty ? </summary>
		public bool Empty {
			get { return LaunchMoments.Count == 0; }
		}

		/// <summary> Collection of non-deterministic conditions </summary>
		public IList LaunchMoments {
			get { return m_LaunchMoments; }
		}

		/// <summary> While attribute "AnyMoment" is set to "True", connection becomes
		///  valid if any of its launching moments is valid (if no moments are defined
		///	 the connection is always valid). While this attribute is set to "False",
		///	 the connection becomes valid if all enabled moments are valid (if no moments
		///	 are enabled, the connection remains inactive)
		///	 </summary>
		public string AnyMoment {
			get { return m_JoinType == NxLaunchMomentJoinType.Or ? "true" : "false"; }
			// Only "true" changes the join; "false" leaves it unchanged, so switching to And goes
			// through AllMoments.
			set { m_JoinType = value == "true" ? NxLaunchMomentJoinType.Or : m_JoinType; }
		}

		/// <summary>
		///	 The same as "AnyMoment", but strings "True" and "False" are swapped
		///	 </summary>
		public string AllMoments {
			get { return m_JoinType == NxLaunchMomentJoinType.And ? "true" : "false"; }
			set { m_JoinType = value == "true" ? NxLaunchMomentJoinType.And : m_JoinType; }
		}

		/// <summary>
		///	 Get short string describing details 
		///	 </summary>
		public string GetDescription() {
			StringBuilder buffer = new StringBuilder();
			int n = 0;
			// Ignored moments are skipped and the join word goes only between shown ones, so A, B
			// ignored, C under And gives "A\nand C". No moments, or all ignored, gives "".
			for (int i = 0; i < LaunchMoments.Count; i++) {
				CxLaunchMomentDefinition moment = (CxLaunchMomentDefinition) LaunchMoments[i];
				if (moment.Ignore != "true") {
					if (n > 0)
						buffer.Append("\n" + m_JoinType.ToString().ToLower() + " ");
					buffer.Append(moment.GetDescription());
					n++;
				}
			}

			return buffer.ToString();
		}

		public override void Read(XmlNode parent) {
			base.Read(parent);

			ReadLaunchMoments(parent);
		}

		public override void Write(XmlNode parent) {
			base.Write(parent);

			WriteLaunchMoments(parent);
		}

		protected virtual void ReadLaunchMoments(XmlNode parent) {
			// The launchingMoments element must be present under parent; moments read here are
			// appended to whatever the list already holds.
			XmlNode   moments = parent.SelectSingleNode(MOMENTS_TAG);
			foreach (XmlNode node in moments.SelectNodes(MOMENT_TAG)) {
				CxLaunchMomentDefinition moment = new CxLaunchMomentDefinition();
				moment.Etl = Etl;
				moment.Read(node);
				LaunchMoments.Add(moment);
			}
		}

		protected virtual void WriteLaunchMoments(XmlNode parent) {
			XmlElement   moments = CxXmlUtils.CreateElement(parent, MOMENTS_TAG);
			foreach (CxLaunchMomentDefinition moment in LaunchMoments) {
				XmlElement   node = CxXmlUtils.CreateElement(moments, MOMENT_TAG);
				moment.Write(node);
			}
		}

		public CxEtl Etl {
			// Falls back to the shared CxEtl.Etl until one is set.
			get { return m_Etl != null ? m_Etl : CxEtl.Etl; }
			set {
				// Moments already in the list receive the value as given, even null.
				m_Etl = value;
				foreach (CxLaunchMomentDefinition moment in LaunchMoments)
					moment.Etl = value;
			}
		}

		IList IxConnectionUser.ConnectionList {
			get { return GetConnectionList(); }
		}

		bool IxConnectionUser.UsesConnection(CxAbstractConnectionDefinition connection) {
			return GetConnectionList().IndexOf(connection) != -1;
		}

		/// <summary>
		/// Ignored moments count too, and a connection used by two moments appears twice.
		/// </summary>
		protected virtual IList GetConnectionList() {
			ArrayList  list = new ArrayList();
			foreach (CxLaunchMomentDefinition moment in LaunchMoments)
				list.AddRange(((IxConnectionUser) moment).ConnectionList);

			return list;
		}
	}
}
