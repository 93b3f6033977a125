/*
 * Keeps one CxConnectionList per connection type in an array indexed by the type's integer value.
 * The types fall into two levels: ServerConnection is system-level and lives with the global
 * options, while every other type is stored in the ETL file. Read, Write and Clear touch only the
 * lists of the requested level, or of the ETL level, so loading or clearing an ETL leaves server
 * connections in place. Adding or editing an ETL-level connection through the manager marks the
 * ETL dirty. HandleReferencedConnections merges connections carried by an incoming object into
 * these lists and renames them on clashes.
 */
using System;
using System.Collections;
using System.Xml;

namespace DalvoTra.EtlFlowDesigner
{
	/// Contains all connections of ETL internally. Controls numbers of connection of different types.
	/// Built in ETL connections are stored as instances of CxDbConnectionDefinition.
	/// Microsoft OLAP connections are stored as instances of CxMsOlapConnectionDefinition.
	/// Microsoft BCP connections are stored as instances of CxMsBcpConnectionDefinition.
	/// Oracle Loader connections are stored as instances of CxOracleLoaderConnectionDefinition.
	public class CxConnectionManager
	{
		/// <summary>
		/// Must cover every NxConnectionType value. Lists are built for the values 0 to 6 and are
		/// looked up by casting the enum to int.
		/// </summary>
		protected const int CONNECTION_TYPE_COUNT = 7;

		protected const string CONNECTIONS_TAG = "connections";
		protected CxEtl m_Etl;
		protected CxConnectionList[] m_ConnectionLists = new CxConnectionList[ CONNECTION_TYPE_COUNT ];

		
		public CxConnectionManager( CxEtl etl )
		{
			m_Etl = etl;
			for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
				m_ConnectionLists[ i ] = new CxConnectionList( ( NxConnectionType )i, this );
		}

		public CxEtl Etl 
		{
			get { return m_Etl; }
			set { m_Etl = value; }
		}

		public CxConnectionList this[ NxConnectionType connectionType ]
		{
			get { return m_ConnectionLists[ ( int )connectionType ]; }
			set { m_ConnectionLists[ ( int )connectionType ] = value; }
		}

		public void Clear()
		{
			// Only ETL-level lists are emptied, so server connections survive a change of ETL
			// file.
			for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
				if ( GetConnectionTypeLevel( ( NxConnectionType )i ) == NxConnectionTypeLevel.EtlFile )
					m_ConnectionLists[ i ].Clear();
		}

		public CxAbstractConnectionDefinition FindConnectionByName( string name, NxConnectionTypeLevel connectionTypeLevel )
		{
			for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
				if ( connectionTypeLevel == NxConnectionTypeLevel.All || GetConnectionTypeLevel( ( NxConnectionType )i ) == connectionTypeLevel )
				{
					CxAbstractConnectionDefinition result = m_ConnectionLists[ i ].FindConnectionByName( name );
					if ( result != null ) return result;
				}
			return null;
		}

		public void Read( XmlNode parent, NxConnectionTypeLevel connectionTypeLevel )
		{  
			XmlNode connectionsNode = parent.SelectSingleNode( CONNECTIONS_TAG );
			if ( connectionsNode == null ) return;
			for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
			{
				// Each type's node is looked up by its enum name under the connections element,
				// which is the name CxConnectionList.Write gives it.
				XmlNode connectionTypeNode = connectionsNode.SelectSingleNode( ( ( NxConnectionType )i ).ToString() );
				if ( connectionTypeNode != null && GetConnectionTypeLevel( ( NxConnectionType )i ) == connectionTypeLevel )  
					m_ConnectionLists[ i ].Read( connectionTypeNode );
			}
		}

		public void Write( XmlNode parent, NxConnectionTypeLevel connectionTypeLevel )
		{  
			XmlElement connectionsNode = CxXmlUtils.CreateElement( parent, CONNECTIONS_TAG ) ;
			for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
				if ( GetConnectionTypeLevel( ( NxConnectionType )i ) == connectionTypeLevel )
					m_ConnectionLists[ i ].Write( connectionsNode );
		}

		public CxAbstractConnectionDefinition AddNewConnection( NxConnectionType connectionType )
		{
			CxAbstractConnectionDefinition connection = m_ConnectionLists[ ( int )connectionType ].AddNewConnection();
			// Only ETL-level connections mark the ETL dirty. Server-level ones are saved with the
			// global options by CxConnectionList.
			if ( connection != null && GetConnectionTypeLevel( connection.Type ) == NxConnectionTypeLevel.EtlFile ) CxEtl.Etl.Dirty = true;
			return connection;
		}

		public bool EditConnection( CxAbstractConnectionDefinition connection )
		{
			bool result = connection.Edit();
			if ( result && GetConnectionTypeLevel( connection.Type ) == NxConnectionTypeLevel.EtlFile ) CxEtl.Etl.Dirty = true;
			return result;
		}

		public string GetUniqueConnectionName( string name )
		{
			// Uniqueness is checked against the names of every type, server connections included.
			return CxUtils.GetUniqueName( GetConnectionNames(), name );
		}

		public IList GetConnectionNames()
		{
			ArrayList names = new ArrayList();
			for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
			{
				IList names1 = m_ConnectionLists[ i ].GetConnectionNames();
				names.AddRange( names1 );
			}
			return names;
		}

		public IList AllEtlConnections
		{
			get 
			{ 
				ArrayList list = new ArrayList();
				for ( int i = 0; i < CONNECTION_TYPE_COUNT; i++ ) 
					if ( GetConnectionTypeLevel( ( NxConnectionType )i ) == NxConnectionTypeLevel.EtlFile )
						list.AddRange( m_ConnectionLists[ i ].ConnectionList );
				return list;
			}
		}

		public static IList FindConnectionReferences( IList objectList, CxAbstractConnectionDefinition connection )
		{
			ArrayList result = new ArrayList(); 
			foreach ( object o in objectList ) 
				if( o is IxConnectionUser && ( o as IxConnectionUser ).UsesConnection( connection ) )
					result.Add( o );
			return result;
		}
		
		public void HandleReferencedConnections( object obj )
		{
			if ( obj is IxConnectionUser )
			{
				IList connectionList = ( obj as IxConnectionUser ).ConnectionList;
				foreach ( CxAbstractConnectionDefinition connection in connectionList ) 
				{
					// Recurses first, so connections referenced by this connection are merged
					// before the connection itself.
					HandleReferencedConnections( connection );
					CxAbstractConnectionDefinition conn = FindConnectionByName( connection.Name, NxConnectionTypeLevel.EtlFile );
					// If an ETL-level connection with the same name and type already exists,
					// nothing is added. Otherwise the incoming connection is renamed to a name
					// unique across all types and added to its type's list. For example, an
					// incoming DbConnection named "Src" gets a new unique name when an
					// MsOlapConnection is already called "Src".
					if ( conn == null || conn.Type != connection.Type )
					{
						string name = GetUniqueConnectionName( connection.Name );
						connection.Name = name;
						this[ connection.Type ].Add( connection );
					}
				}
			}
		}

		public static NxConnectionTypeLevel GetConnectionTypeLevel( NxConnectionType type )
		{
			return ( type == NxConnectionType.ServerConnection ? NxConnectionTypeLevel.System : NxConnectionTypeLevel.EtlFile );
		}

	}
}
