/*
 * Holds the connection definitions of one connection type. The constructor fixes that type and the
 * concrete definition class used to create new entries. Read rebuilds the list from the
 * "connection" children of an XML node, and Write emits the entries under an element named after
 * the type, which is the name CxConnectionManager looks up when reading. Add and Remove keep each
 * definition's back-reference to its list in step with membership, and Remove refuses to drop a
 * connection that something still refers to. Edits and removals of server-level connections are
 * followed by saving the global options.
 */
using System;
using System.Xml;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxConnectionList: CxAbstractDefinition
	{
		protected const string CONNECTION_TAG = "connection";
		protected NxConnectionType m_ConnectionType;

        protected CxConnectionManager m_ConnectionManager;
        protected ArrayList m_ConnectionList = new ArrayList();
        /// <summary>
        /// Concrete definition class for this list's type. Every instance that Read and
        /// AddNewConnection create is of this class, and GetViewTitle reflects on it.
        /// </summary>
        protected Type m_DefinitionType;

      	/// <summary>
      	/// Optional extra check that Remove runs after its built-in reference checks. A non-empty
      	/// message returned by it blocks the removal.
      	/// </summary>
      	protected CxConnectionUsageCheckerDelegate m_ConnectionUsageChecker;

        public CxConnectionList( NxConnectionType connectionType, CxConnectionManager connectionManager )
		{
	        m_ConnectionManager = connectionManager;
	  		m_ConnectionType = connectionType;
	  		// A type outside these cases leaves the definition type null.
	  		switch( connectionType )
	  		{ 
		  		case NxConnectionType.DbConnection:
			  		m_DefinitionType = typeof( CxDbConnectionDefinition );
			  		break;
		  		case NxConnectionType.MsOlapConnection:
			  		m_DefinitionType = typeof( CxMsOlapConnectionDefinition );
			  		break;
		  		case NxConnectionType.MsBcpConnection:
			  		m_DefinitionType = typeof( CxMsBcpConnectionDefinition );
			  		break;
		  		case NxConnectionType.OracleLoaderConnection:
			  		m_DefinitionType = typeof( CxOracleLoaderConnectionDefinition );
			  		break;
		  		case NxConnectionType.InformaticaConnection:
			  		m_DefinitionType = typeof( CxInformaticaConnectionDefinition );
			  		break;
		  		case NxConnectionType.DecisionStreamConnection:
			  		m_DefinitionType = typeof( CxDecisionStreamConnectionDefinition );
			  		break;
		  		case NxConnectionType.ServerConnection:
			  		m_DefinitionType = typeof( CxServerConnectionDefinition );
			  		break;
	  		}
		}

		public ArrayList ConnectionList
		{
			get 
			{
				// The list is sorted on every read, so its items must be mutually comparable. Add
				// goes through this property, so the list is re-sorted before each append, and a
				// newly added item sits at the end until the next read.
				m_ConnectionList.Sort();
				return m_ConnectionList;
			}
		}
 
		public NxConnectionType  ConnectionType
		{
			get { return m_ConnectionType; }
		}

		public Type  DefinitionType
		{
			get { return m_DefinitionType; }
		}

		public override void Clear()
		{
			m_ConnectionList.Clear();
		}

		public bool Edit()
		{
			using( CxConnectionListDialog dialog = new CxConnectionListDialog() )
			{
				dialog.Definition = this;
				bool result = dialog.Edit();
				return result;
			}
		}

		override public string GetViewTitle()
		{
			// Calls a static GetTypeDescr on the definition class by reflection. The list dialog
			// appends " List" to this text for its title.
			string result = (string)CxUtils.InvokeStaticMethod( m_DefinitionType, "GetTypeDescr", null );
			return result;
		}

		public void Add( CxAbstractConnectionDefinition connection )
		{
			// The back-reference is set before the connection joins the list, and Remove clears it
			// again.
			connection.ConnectionList = this;
			ConnectionList.Add( connection );
		}

		public void Remove( CxAbstractConnectionDefinition connection )
		{
			// The checks run in this order, and the first hit throws an ExObjectIsUsedException.
			// Its FixingDeed opens the editor of the first referencing object. The list is left
			// untouched unless every check passes.
			if ( CxEtl.Etl.Options.UsesConnection( connection ) )
			{
				ExObjectIsUsedException e = new ExObjectIsUsedException( "Connection", connection, "for logging repository", null );
				e.FixingDeed = new CxFixingDeedDelegate( CxEtl.Etl.Options.Edit );
				throw e;
			}
			// Only objects in these lists that implement IxConnectionUser and report using this
			// connection count as references.
			IList references = CxConnectionManager.FindConnectionReferences( CxEtl.Etl.ConnectionManager[ NxConnectionType.InformaticaConnection ].ConnectionList, connection );
			if ( references.Count > 0 )
			{
				ExObjectIsUsedException e = new ExObjectIsUsedException( "Connection", connection, "Informatica connection(s)", references );
				e.FixingDeed = new CxFixingDeedDelegate( ( references[ 0 ] as CxInformaticaConnectionDefinition ).Edit );
				throw e;
			}
			references = CxConnectionManager.FindConnectionReferences( CxEtl.Etl.ConnectionManager[ NxConnectionType.DecisionStreamConnection ].ConnectionList, connection );
			if ( references.Count > 0 )
			{
				ExObjectIsUsedException e = new ExObjectIsUsedException( "Connection", connection, "Cognos DecisionStream connection(s)", references );
				e.FixingDeed = new CxFixingDeedDelegate( ( references[ 0 ] as CxDecisionStreamConnectionDefinition ).Edit );
				throw e;
			}
			// Checks the actions of the current ETL, found through the static CxEtl.Etl, not the
			// manager's Etl.
			references = CxEtl.Etl.FindConnectionReferences( connection );
			if ( references.Count > 0 )
			{
				ExObjectIsUsedException e = new ExObjectIsUsedException( "Connection", connection, "action(s)", references );
				e.FixingDeed = new CxFixingDeedDelegate( ( references[ 0 ] as CxAction ).Edit );
				throw e;
			}
			if ( ConnectionUsageChecker != null )
			{
				string emsg = ConnectionUsageChecker( connection );
				if ( CxUtils.NotEmpty( emsg ) ) throw new ExObjectIsUsedException( emsg );
			}

			if ( connection == CxGlobalOptionsDefinition.GlobalOptions.Connection ) throw new ExObjectIsUsedException( "Connection " + connection.Name + " is active GS ETLRunner Server connection." );
			connection.ConnectionList = null;
			ConnectionList.Remove( connection );
			// Server-level connections are kept with the global options rather than the ETL file,
			// so removing one saves them at once.
			if ( CxConnectionManager.GetConnectionTypeLevel( connection.Type ) == NxConnectionTypeLevel.System )
				CxGlobalOptionsDefinition.GlobalOptions.Save();
		}

		public CxAbstractConnectionDefinition FindConnectionByName( string name )
		{
			// The match ignores case, so "src" finds "SRC". The first match in sorted order is
			// returned, and null means no match.
			foreach ( CxAbstractConnectionDefinition definition in ConnectionList )
				if ( definition.Name.ToUpper() == name.ToUpper() )
					return definition;
			return null;
		}

		public override void Read( XmlNode parent )
		{
			base.Read( parent );
			// The list is cleared after the base read so that a second Read replaces the entries
			// instead of appending to them.
			Clear();
			XmlNodeList nodelist = parent.SelectNodes( CONNECTION_TAG );
			foreach ( XmlNode connectionNode in nodelist ) 
			{ 
				CxAbstractConnectionDefinition connection = ( CxAbstractConnectionDefinition )CxUtils.CreateInstance( DefinitionType );
				// The definition receives the ETL before it reads its own node.
				if ( connection is IxEtlBoundedObject ) ( connection as IxEtlBoundedObject ).Etl = m_ConnectionManager.Etl;
				connection.Read( connectionNode );
				// Adding through Add gives each loaded definition its back-reference.
				Add( connection );
			}
		}

		public override void Write( XmlNode parent )
		{
			base.Write( parent );
			// The element name is the enum name, for example DbConnection.
			// CxConnectionManager.Read selects that node and passes it to Read here.
			XmlElement connectionsNode = CxXmlUtils.CreateElement( parent, ConnectionType.ToString() );
			foreach ( CxAbstractConnectionDefinition connection in ConnectionList )  
			{
				XmlElement connectionNode = CxXmlUtils.CreateElement( connectionsNode, CONNECTION_TAG );
				connection.Write( connectionNode );
			}
		}

		public CxAbstractConnectionDefinition AddNewConnection()
		{
			// The connection is added before editing so it already belongs to a list while its
			// dialog is open. If the user cancels, it is taken out again and null is returned.
			CxAbstractConnectionDefinition connection = ( CxAbstractConnectionDefinition )CxUtils.CreateInstance( DefinitionType );
			Add( connection );
			if ( EditConnection( connection ) ) return connection; 
			ConnectionList.Remove( connection );
			return null;
		}

		public bool EditConnection( CxAbstractConnectionDefinition connection )
		{
			if( connection == null ) return false;
			CxAbstractConnectionDialog dialog = connection.CreateDialog();
			try
			{
				dialog.Definition = connection;
				bool ok = dialog.Edit();
				// Saves only on OK and only for server-level connections. ETL-level changes are
				// left for the ETL file.
				if ( ok && CxConnectionManager.GetConnectionTypeLevel( connection.Type ) == NxConnectionTypeLevel.System ) CxGlobalOptionsDefinition.GlobalOptions.Save();
				return ok;
			}
			finally
			{
				// The dialog is disposed even if editing throws.
				if( dialog != null ) dialog.Dispose();
			}
		}

		public IList GetConnectionNames()
		{
			ArrayList names = new ArrayList();
			foreach ( CxAbstractConnectionDefinition connection in ConnectionList ) 
				names.Add( connection.Name );
			return names;
		}

		public CxConnectionUsageCheckerDelegate ConnectionUsageChecker
		{
			get { return m_ConnectionUsageChecker; }
			set { m_ConnectionUsageChecker = value; }
		}
	}
}
