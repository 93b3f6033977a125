/*
 * Static helpers that send SQL text and parameter values to a controller service obtained from
 * CxServer.GetController for a server connection, rather than opening a database connection
 * locally. Before each call, every statement is passed through CxUtils.EncryptWithEmbeddedPassword
 * and every parameter array through CxXmlUtils.EncodeObjectValues. Query results come back as an
 * XML string, which is parsed and loaded into a DataTable. ExecuteScalar and
 * ExecuteOneColumnSelect are both built on FillTable.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace DalvoTra.EtlFlowDesigner
{

	/// <summary>
	/// Executes SQL of DB2 using GX Server
	/// </summary>
	public class CxDb2
	{
		public static void FillTable( CxServerConnectionDefinition serverConnection, System.Data.DataTable table, string sql, params object[] paramValues )
		{
			// Passing a null database connection makes the other overload use executeQuery instead
			// of running the query on a given connection.
			FillTable( serverConnection, null, table, sql, paramValues );
		}
	
		public static void FillTable( CxServerConnectionDefinition serverConnection, CxDbConnectionDefinition dbConnection, System.Data.DataTable table, string sql, params object[] paramValues )
		{
			string paramencoded = CxXmlUtils.EncodeObjectValues( paramValues );			
			EtlTaskScheduler._Base.GxControllerService gts = CxServer.GetController( serverConnection );
			string docstr="";
			string encodedisql;
			encodedisql = CxUtils.EncryptWithEmbeddedPassword( sql,new Guid().ToString() );
			if ( dbConnection == null ) 
				 docstr = gts.executeQuery(encodedisql, paramencoded );
			else
			{
				// The database connection is serialized to an XML string under a "connection"
				// element and sent along with the query.
				string connectionstr = dbConnection.Write( "connection" );
				docstr = gts.executeQueryOn( encodedisql, paramencoded, connectionstr );
			}
			System.Xml.XmlDocument doc = CxXmlUtils.StringToDoc( docstr );
			CxUtils.FillDataTable( table, doc );
		}

		public static object ExecuteScalar( CxServerConnectionDefinition serverConnection, string sql, params object[] paramValues )  
		{
			System.Data.DataTable table = new System.Data.DataTable();
			FillTable( serverConnection, table, sql, paramValues );
			// Returns the first column of the first row, or null when the query returns no rows.
			return ( table.Rows.Count > 0 ? table.Rows[ 0 ][ 0 ] : null );
		}

		public static void Execute( CxServerConnectionDefinition serverConnection, string sql, params object[] paramValues )
		{
			string paramencoded = CxXmlUtils.EncodeObjectValues( paramValues );
			string encodedsql;
			encodedsql = CxUtils.EncryptWithEmbeddedPassword( sql,new Guid().ToString() );
			CxServer.GetController( serverConnection ).executeNonQuery(encodedsql, paramencoded);
		}
	
		public static void Execute( CxServerConnectionDefinition serverConnection, IList sqlList, IList listOfParameterArrays )
		{
			// sqlList and listOfParameterArrays are parallel lists. Entry i of the second must be
			// the object[] for statement i, so it needs at least as many entries as the first. All
			// statements go to the server in a single executeBatch call.
			string[] sqlarray = new string[ sqlList.Count ];
			string[] paramsarray = new string[ sqlList.Count ];
			for ( int i = 0; i < sqlList.Count; i++ ) 
			{
				sqlarray[ i ] = CxUtils.EncryptWithEmbeddedPassword( ( string )sqlList[ i ],new Guid().ToString() );
				object[] paramValues = ( object[] )listOfParameterArrays[ i ];
				paramsarray[ i ] = CxXmlUtils.EncodeObjectValues( paramValues ); 
			}
			CxServer.GetController( serverConnection ).executeBatch( sqlarray, paramsarray);
		}

		public static int[] GetIds(CxServerConnectionDefinition serverConnection, int count)
		{
			// The controller supplies count new ids in one request.
			int[] result = CxServer.GetController( serverConnection ).getNewIds(count);
			return result;
		}

		public static IList ExecuteOneColumnSelect( CxServerConnectionDefinition serverConnection, CxDbConnectionDefinition dbConnection, string sql, params object[] parameters )
		{
			ArrayList list = new ArrayList();
			System.Data.DataTable table = new System.Data.DataTable();
			FillTable( serverConnection, dbConnection, table, sql, parameters );
			foreach ( System.Data.DataRow row in table.Rows )
			{
				// Every value in the first column is converted with ToString, so the list holds
				// strings whatever the column type is.
				string name = row[ 0 ].ToString();
				list.Add( name );
			}
			return list;
		}
	}
};
