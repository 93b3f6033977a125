using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Base of the definitions: a property bag over the public and protected string properties of the runtime
	/// type. Names are matched case-insensitively, so a dialog control named after a property
	/// reaches it whatever the case. Only properties with a getter and a setter are listed as
	/// editable or storable; subclasses narrow the lists with IsEditable and IsStorable.
	/// </summary>
	public abstract class CxAbstractDefinition : IxDefinition, ICloneable
	{
		protected CxAbstractDefinition() {}

		#region Properties by name
		/// <summary>
		/// An unknown name throws ExPropertyNotFoundException.
		/// </summary>
		public virtual string this[string name]
		{
			get
			{
				PropertyInfo property;
				object owner;
				FindProperty(name, out property, out owner);
				if (property == null)
					throw new ExPropertyNotFoundException(name);
				return (string)property.GetValue(owner, null);
			}
			set
			{
				PropertyInfo property;
				object owner;
				FindProperty(name, out property, out owner);
				if (property == null)
					throw new ExPropertyNotFoundException(name);
				property.SetValue(owner, value, null);
			}
		}

		/// <summary>
		/// Gives null when no string property has that name, so a composite can try its members in
		/// turn.
		/// </summary>
		public virtual void FindProperty(string name, out PropertyInfo property, out object owner)
		{
			property = null;
			owner = this;
			foreach (PropertyInfo info in GetStringProperties())
			{
				if (String.Compare(info.Name, name, true) == 0)
				{
					property = info;
					return;
				}
			}
		}

		public IList EditableProperties
		{
			get { return GetEditableProperties(); }
		}

		public IList StorableProperties
		{
			get { return GetStorableProperties(); }
		}

		protected virtual IList GetEditableProperties()
		{
			return GetPropertyList(true);
		}

		protected virtual IList GetStorableProperties()
		{
			return GetPropertyList(false);
		}

		/// <summary>
		/// These names go ahead of all others, so a unit is set before the value given in that
		/// unit. Subclasses add to the list they get from the base.
		/// </summary>
		protected virtual IList GetTopProperties()
		{
			return new ArrayList();
		}

		protected virtual bool IsEditable(string name)
		{
			return true;
		}

		protected virtual bool IsStorable(string name)
		{
			return true;
		}

		protected virtual bool IsStorableInDataRow(string name)
		{
			return true;
		}

		/// <summary>
		/// A value equal to its default is left out, since Read gives the default back for a
		/// missing element.
		/// </summary>
		protected virtual bool ShouldBeWritten(string name, ref string value)
		{
			return value != GetDefaultValue(name);
		}

		/// <summary>
		/// A dotted name such as "bcp.bcp_name" stands for nested elements in XML; an INI key or a
		/// data row column takes the name as it is.
		/// </summary>
		protected virtual string GetNodeName(string propertyName)
		{
			return propertyName;
		}

		protected virtual string GetDefaultValue(string name)
		{
			return "";
		}

		private IList GetStringProperties()
		{
			ArrayList properties = new ArrayList();
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				MethodInfo getter = property.GetGetMethod(true);
				if (property.PropertyType == typeof(string) && getter != null && !getter.IsPrivate &&
					property.GetIndexParameters().Length == 0)
					properties.Add(property);
			}
			return properties;
		}

		/// <summary>
		/// The definition's own properties, top properties first. Read and Write go through this
		/// list, not the virtual one, because a composite handles its members itself.
		/// </summary>
		private IList GetPropertyList(bool editable)
		{
			ArrayList names = new ArrayList();
			foreach (PropertyInfo property in GetStringProperties())
			{
				if (property.GetSetMethod(true) != null && !names.Contains(property.Name))
					names.Add(property.Name);
			}

			ArrayList result = new ArrayList();
			foreach (string name in GetTopProperties())
			{
				if (names.Contains(name) && !result.Contains(name))
					result.Add(name);
			}
			foreach (string name in names)
			{
				if (!result.Contains(name))
					result.Add(name);
			}

			for (int i = result.Count - 1; i >= 0; i--)
			{
				string name = (string)result[i];
				if (editable ? !IsEditable(name) : !IsStorable(name))
					result.RemoveAt(i);
			}
			return result;
		}
		#endregion

		public virtual string GetViewTitle()
		{
			return "";
		}

		public virtual void Clear()
		{
		}

		#region Copying
		/// <summary>
		/// A shallow copy: lists and referenced objects are shared with the original.
		/// </summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// A new instance of the same type, filled by a Write/Read round trip, so lists written by
		/// the definition are rebuilt with new items.
		/// </summary>
		public virtual IxDefinition DeepCopy()
		{
			CxAbstractDefinition copy = (CxAbstractDefinition)Activator.CreateInstance(GetType());
			XmlDocument doc = CxXmlUtils.CreateDocument("copy");
			Write(doc.DocumentElement);
			copy.Read(doc.DocumentElement);
			return copy;
		}
		#endregion

		#region XML
		/// <summary>
		/// Each storable property takes the text of its element, or its default when the element
		/// is missing.
		/// </summary>
		public virtual void Read(XmlNode parent)
		{
			foreach (string name in GetPropertyList(false))
			{
				XmlNode node = parent;
				foreach (string nodeName in GetNodeName(name).Split('.'))
				{
					if (node != null)
						node = node[nodeName];
				}
				this[name] = node != null ? node.InnerText : GetDefaultValue(name);
			}
		}

		/// <summary>
		/// Properties sharing a path prefix share the outer element, e.g. "general.a" and
		/// "general.b" go into one general element.
		/// </summary>
		public virtual void Write(XmlNode parent)
		{
			foreach (string name in GetPropertyList(false))
			{
				string value = this[name];
				if (ShouldBeWritten(name, ref value))
				{
					XmlNode node = parent;
					string[] path = GetNodeName(name).Split('.');
					for (int i = 0; i < path.Length - 1; i++)
						node = node[path[i]] != null ? node[path[i]] : CxXmlUtils.CreateElement(node, path[i]);
					CxXmlUtils.AppendTextElement(node, path[path.Length - 1], value);
				}
			}
		}

		public virtual void Read(string xml)
		{
			Read(CxXmlUtils.StringToDoc(xml).DocumentElement);
		}

		public virtual string Write(string rootName)
		{
			XmlDocument doc = CxXmlUtils.CreateDocument(rootName);
			Write(doc.DocumentElement);
			return CxXmlUtils.DocToString(doc);
		}

		/// <summary>
		/// The text of Write(rootName), encrypted with a new password that travels with it.
		/// </summary>
		public virtual string WriteEncrypted(string rootName)
		{
			return CxUtils.EncryptWithEmbeddedPassword(Write(rootName), Guid.NewGuid().ToString());
		}
		#endregion

		#region Data rows
		/// <summary>
		/// Columns the row lacks are skipped; an empty cell gives "".
		/// </summary>
		public virtual void ReadDataRow(DataRow dataRow)
		{
			foreach (string name in GetPropertyList(false))
			{
				string columnName = GetNodeName(name);
				if (IsStorableInDataRow(name) && dataRow.Table.Columns.Contains(columnName))
					this[name] = CxUtils.ExtractDataRowValue(dataRow, columnName);
			}
		}

		public virtual void WriteDataRow(DataRow dataRow)
		{
			foreach (string name in GetPropertyList(false))
			{
				string columnName = GetNodeName(name);
				if (IsStorableInDataRow(name) && dataRow.Table.Columns.Contains(columnName))
					dataRow[columnName] = this[name];
			}
		}
		#endregion

		#region INI
		/// <summary>
		/// A key missing from the file leaves the property as it is.
		/// </summary>
		public virtual void ReadIni(string sectionName)
		{
			string iniFileName = CxIniFile.GetAppIniFileName();
			foreach (string name in GetPropertyList(false))
				this[name] = CxIniFile.GetPrivateProfileString(sectionName, GetNodeName(name), this[name], iniFileName);
		}

		public virtual void WriteIni(string sectionName)
		{
			WriteIni(CxIniFile.GetAppIniFileName(), sectionName);
		}

		/// <summary>
		/// The section is written anew, so keys no longer written do not linger.
		/// </summary>
		public virtual void WriteIni(string iniFileName, string sectionName)
		{
			CxIniFile.DeletePrivateProfileSection(sectionName, iniFileName);
			foreach (string name in GetPropertyList(false))
			{
				string value = this[name];
				if (ShouldBeWritten(name, ref value))
					CxIniFile.WritePrivateProfileString(sectionName, GetNodeName(name), value, iniFileName);
			}
		}
		#endregion
	}
}
