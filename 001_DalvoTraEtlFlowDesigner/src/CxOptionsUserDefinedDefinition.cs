namespace DalvoTra.EtlFlowDesigner {
	using System.Xml;
	using System.Collections;
	
	public class CxOptionsUserDefinedDefinition : CxAbstractDefinition, IxNamedObject
	{
		protected const string USER_DEFINED_ATTR = "UserDefined";
		protected ArrayList m_Options = new ArrayList();

		public CxOptionsUserDefinedDefinition()
		{
		}
		/// <summary>
		/// Gets the options.
		/// </summary>
		/// <value>The options.</value>
		public ArrayList Options
		{
			get { return m_Options;}
		}
		/// <summary>
		/// Read raw definition
		/// </summary>
		/// <param name="parent">Parent node</param>
		public override void Read(XmlNode parent)
		{
			// Only children marked with UserDefined="true" are loaded. Other child elements under
			// the same parent belong to other option sets.
			m_Options.Clear();
			foreach(XmlNode child in parent.ChildNodes)
			{
				if (child is XmlElement && ((XmlElement)child).GetAttribute(USER_DEFINED_ATTR) == "true")
				{
					CxOptionDefinition option = new CxOptionDefinition();
					option.Name = child.Name;
					// The value is read by name from the parent, so when two elements share a
					// name, both options get the value of whichever element that read returns.
					option.Value = CxXmlUtils.ReadTextElement(parent, option.Name);
					m_Options.Add(option);
				}
			}
		}
		/// <summary>
		/// Write raw definition
		/// </summary>
		/// <param name="parent">Parent node</param>
		public override void Write(XmlNode parent)
		{
			foreach(CxOptionDefinition option in m_Options)
			{
				XmlElement node = CxXmlUtils.AppendTextElement(parent, option.Name, option.Value);
				// The marker attribute is what allows Read to pick these elements out again.
				node.SetAttribute(USER_DEFINED_ATTR, "true");
			}
		}

		#region IxNamedObject Members

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return "User-defined options"; }
			set {}
		}
		#endregion
		/// <summary>
		/// Determines whether the specified name is editable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is editable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsEditable(string name)
		{
			return name != "Name" && base.IsEditable(name);
		}
		/// <summary>
		/// Determines whether the specified name is storable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is storable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsStorable(string name)
		{
			return name != "Name" && base.IsStorable(name);
		}
	}
}
