/*
 * Gives definitions a name and description, shows the name as their string form, and resets both
 * to empty on Clear. Comparison sorts by string form without regard to case.
 */
using System;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	public abstract class CxAbstractEntityDefinition : CxAbstractDefinition, IxNamedObject, IComparable
	{
		#region Properties

		protected string m_Name = "";
		public virtual string Name {get{return m_Name;} set{m_Name = value;}}

		protected string m_Description = "";
		public string Description {get{return m_Description;} set{m_Description = value;}}

		#endregion

		public CxAbstractEntityDefinition()
		{
		}

		public override void Read(XmlNode parent)
		{
			base.Read (parent); 
		}

		public override void Write(XmlNode parent)
		{
			base.Write (parent);
		}

		public override string ToString()
		{
			return Name;
		}

		public override void Clear() 
		{
			base.Clear();
			Name = "";
			Description = "";
		}

		public virtual int CompareTo(object obj) 
		{
			// Both sides' ToString results are uppercased, so "abc" and "ABC" compare equal.
			return ToString().ToUpper().CompareTo(obj.ToString().ToUpper());
		}
	}
}
