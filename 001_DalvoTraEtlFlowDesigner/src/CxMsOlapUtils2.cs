/*
 * Reads MS OLAP metadata through CxServer.Controller and wraps it as objects. GetDatabases returns
 * the database names for one server. GetMsOlapObjects asks the controller to describe one database
 * for one object type, parses the XML string it gets back, and turns each matching element into a
 * CxMsOlapObject. The enum value's text names both the request and the elements that are picked,
 * so the controller's XML must use the same names. Cube objects also build one child object for
 * each nested partition element.
 */
using System;
using System.Collections;
using System.Xml;
using System.Web.Services;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMsOlapUtils2
	{
		#region Static
		/// <summary>
		/// Returns the controller's list as it comes, with no caching, so each call asks the
		/// controller again.
		/// </summary>
		public static string[] GetDatabases(string serverName)
		{
			return CxServer.Controller.getMsOlapDatabaseList(serverName);
	    }

		public static IList GetMsOlapObjects(CxMsOlapConnectionDefinition connection,
			NxMsOlapObjectType type)
		{
			ArrayList result = new ArrayList();
			XmlDocument doc = DescribeMsOlapDatabase(
				connection.Server, 
				connection.Database,
				type);
			// Element and collection names come from the enum text. For Cube the XPath is
			// Cubes/Cube, taken relative to the root element, so only Cubes nodes directly under
			// the root are read.
			string elementName = type.ToString();
			string collectionName = elementName + "s";
			XmlNodeList list = doc.DocumentElement.SelectNodes(collectionName + "/" + elementName);
			foreach(XmlElement element in list) {
				// Each matched element becomes one object. No match gives an empty list, not null.
				CxMsOlapObject msOlapObject = new CxMsOlapObject(type, element);
				result.Add(msOlapObject);
			}
			return result;
		}

		protected static XmlDocument DescribeMsOlapDatabase(string serverName, 
			string databaseName,
			NxMsOlapObjectType type)
		{
			string xmlString = CxServer.Controller.describeMsOlapDatabase(serverName, databaseName, type.ToString());
			XmlDocument doc = CxXmlUtils.StringToDoc(xmlString);
            return doc;
	    }
		#endregion

		#region Structure of report
		public class CxMsOlapObject
		{
			#region Data members
			protected NxMsOlapObjectType m_Type;
			protected string m_Name;
			protected string m_SubClassType;
			protected IList m_ChildObjects = new ArrayList();
			#endregion

			public CxMsOlapObject(NxMsOlapObjectType type, XmlElement element)
			{
				m_Type = type;
				// GetAttribute returns an empty string when the name or subClassType attribute is
				// missing.
				m_Name = element.GetAttribute("name");
				m_SubClassType = element.GetAttribute("subClassType");
				// Children
				if(m_Type == NxMsOlapObjectType.Cube) {
					// A Cube element must contain a Partitions child; otherwise the cast yields
					// null and the next line throws NullReferenceException. Children are created
					// with type Partition, so nesting stops after one level.
					XmlElement partitionsElement = (XmlElement)element.SelectSingleNode("Partitions");
					foreach(XmlElement partitionElement in partitionsElement.SelectNodes("Partition")) {
						CxMsOlapObject msOlapObject = new CxMsOlapObject(NxMsOlapObjectType.Partition, partitionElement);
						ChildObjects.Add(msOlapObject);
					}
				}
			}

			#region Properties
			public NxMsOlapObjectType Type
			{
				get { return m_Type; }
			}

			public string Name
			{
				get { return m_Name; }
			}

			public string SubClassType
			{
				get	{ return m_SubClassType; }
			}

			public IList ChildObjects
			{
				get { return m_ChildObjects; }
			}
			#endregion
		}
		#endregion
	}
}
