/*
 * Combines several definitions into one, each registered under a tag name, and exposes their
 * properties with the prefix "tag__". FindProperty sends a prefixed name to the member with that
 * tag. Otherwise it searches the members in insertion order and then the base class. The editable
 * and storable lists are the base list followed by each member's prefixed names. Reading and
 * writing give each tagged member its own child element, while untagged members share the parent
 * node.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Design;
using Northwoods.Go;


namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxCompositeDefinition.
	/// </summary>
	public class CxCompositeDefinition : CxAbstractDefinition
	{
		/// <summary>
		/// m_Members and m_TagNames are parallel lists, matched by index. AddDefinition appends to
		/// both together.
		/// </summary>
		protected ArrayList m_Members = new ArrayList();
		protected ArrayList m_TagNames = new ArrayList();

		public CxCompositeDefinition() {}

		public void AddDefinition(CxAbstractDefinition definition, string tagName)
		{
			m_Members.Add(definition);
			m_TagNames.Add(tagName);
		}

		/// <summary>
		/// Replaces in place, so the new definition takes over the old one's tag name and position.
		/// </summary>
		public void ReplaceDefinition(CxAbstractDefinition oldDefinition, CxAbstractDefinition newDefinition)
		{
			int i = m_Members.IndexOf(oldDefinition);
			m_Members[i] = newDefinition;
		}

		public override void FindProperty(string name, out PropertyInfo property, out object owner)
		{
			// The name is split around "__": the tag part picks the member and the inner part is
			// the name passed on to it.
			string innerName = CxUtils.GetStringPart(name, "__", false);
			string tagName = CxUtils.GetStringPart(name, "__", true);
			// Example: "src__Name" with a member tagged "src" becomes a lookup of "Name" in that
			// member. An empty or unknown tag falls through to a search of all members using the
			// full name.
			int memberIndex = CxUtils.NotEmpty(tagName) ? m_TagNames.IndexOf(tagName) : -1;
			if(memberIndex != -1)
			{
				CxAbstractDefinition definition = (CxAbstractDefinition)m_Members[memberIndex];
				definition.FindProperty(innerName, out property, out owner);
			}
			else
			{
				// The first member that reports the property wins, so when untagged members share
				// a name, the earliest added one is used.
				foreach(CxAbstractDefinition definition in m_Members)
				{
					definition.FindProperty(name, out property, out owner);
					if(property != null)
						return;
				}
				base.FindProperty(name, out property, out owner);
			}
		}

		protected override IList GetEditableProperties()
		{
			ArrayList properties = new ArrayList();
			properties.AddRange(base.GetEditableProperties());
			for(int i = 0; i < m_Members.Count; i++)
			{
				CxAbstractDefinition definition = (CxAbstractDefinition)m_Members[i];
				string tagName = (string)m_TagNames[i];
				foreach(string innerProperty in definition.EditableProperties)
					properties.Add((CxUtils.NotEmpty(tagName) ? tagName + "__" : "") + innerProperty);
			}
			return properties;
		}

		protected override IList GetStorableProperties()
		{
			ArrayList properties = new ArrayList();
			properties.AddRange(base.GetStorableProperties());
			for(int i = 0; i < m_Members.Count; i++)
			{
				CxAbstractDefinition definition = (CxAbstractDefinition)m_Members[i];
				string tagName = (string)m_TagNames[i];
				foreach(string innerProperty in definition.StorableProperties)
					properties.Add((CxUtils.NotEmpty(tagName) ? tagName + "__" : "") + innerProperty);
			}
			return properties;
		}

		public override void Read(XmlNode parent)
		{
			base.Read (parent);
			for(int i = 0; i < m_Members.Count; i++)
			{
				IxDefinition definition = (IxDefinition)m_Members[i];
				string tagName = (string)m_TagNames[i];
				// A tagged member whose child element is absent is skipped and keeps its current
				// values.
				XmlNode parentNode = CxUtils.IsEmpty(tagName) ? parent : parent.SelectSingleNode(tagName);
				if(parentNode != null)
					definition.Read(parentNode);
			}
		}

		public override void Write(XmlNode parent)
		{
			base.Write (parent);
			for(int i = 0; i < m_Members.Count; i++)
			{
				IxDefinition definition = (IxDefinition)m_Members[i];
				string tagName = (string)m_TagNames[i];
				// Uses the same tag-to-element mapping as Read, so data written here is read back
				// into the same members.
				XmlNode parentNode = CxUtils.IsEmpty(tagName) ? parent : CxXmlUtils.CreateElement(parent, tagName);
				definition.Write(parentNode);
			}
		}
	}
}
