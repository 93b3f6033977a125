/*
 * Builds the list of action types once, on first access, from XML plugin descriptors. The plugin
 * directory is taken beside the executable, or a fixed relative path when that folder is missing.
 * Each descriptor names an assembly and help file, and each of its action elements becomes one
 * action type. CreateActionByTypeName then looks up a type by name to build an action.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxConfig.
	/// </summary>
	public class CxActionConfig
	{
		protected static CxActionConfig m_ActionConfig = null;
		protected string m_PluginDirName;

		public static CxActionConfig ActionConfig
		{
			get
			{
				// The instance is built lazily, so plugins load on the first read of ActionConfig.
				if ( m_ActionConfig == null )
					m_ActionConfig = new CxActionConfig();
				return m_ActionConfig;
			}
		}
		
		protected ArrayList m_ActionTypeList = new ArrayList();

		protected CxActionConfig()
		{
			String exeName = Application.ExecutablePath;
			m_PluginDirName = Path.GetDirectoryName( exeName ) + @"\Plugin";
			if ( ! Directory.Exists( m_PluginDirName ) )
				m_PluginDirName = @"..\..\Bin\Debug\Plugin";            
			Load( m_PluginDirName );
		}

		public IList ActionTypeList
		{
			get { return m_ActionTypeList; }
		}

		protected void Load( String pluginDirName )
		{
			// Every *.xml file in the folder is read as a descriptor, in the order the directory
			// listing returns.
			String[] files = Directory.GetFiles( pluginDirName, "*.xml" );
			foreach ( String fileName in files )
				LoadFile( fileName );
		}

		protected void LoadFile( String fileName )
		{
			XmlDocument doc = CxXmlUtils.LoadDocument( fileName );
			String assemblyName = doc.DocumentElement.GetAttribute( "assembly" );
			String helpFileName = doc.DocumentElement.GetAttribute( "helpFile" );
			Assembly assembly = Assembly.LoadFrom( m_PluginDirName + @"\" + assemblyName );
			assembly = Assembly.LoadFrom( m_PluginDirName + @"\" + assemblyName );
			XmlElement actionsPluginXMLElement =
				( XmlElement )doc.GetElementsByTagName( "actions" )[ 0 ];
			XmlNodeList actionElements = actionsPluginXMLElement.GetElementsByTagName( "action" );
			foreach ( XmlNode actionElement in actionElements )
			{
				XmlElement actionXmlElement = ( XmlElement )actionElement;
				CxActionType actionType = new CxActionType( assembly, actionXmlElement,
					helpFileName );
				m_ActionTypeList.Add( actionType );
			}
		}

		public CxAction CreateActionByTypeName( CxEtl etl, string typeName )
		{
			// The first type whose name matches wins, so with duplicate names the earlier-loaded
			// one is used; no match throws.
			foreach ( CxActionType actionType in m_ActionTypeList )
				if ( actionType.Name == typeName )
				{
					CxAction actn =
						new CxAction( etl, actionType );
					return actn;
				}
			throw new ExActionTypeNotFoundException( typeName );
		}
	}
}
