/*
 * Base for actions bound to one connection: the Connection property stores the resolved connection
 * object but reads and writes only its name. GetConnectionList appends that object to the base
 * list, and ExecuteSelect runs a one-column query on the underlying database connection of a user
 * connection.
 */
using System.Collections;

using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner._Standard{
 public abstract class CxAbstractConnectActionDefinition:CxAbstractActionDefinition,IxValidatableObject{
  protected CxAbstractConnectionDefinition m_Connection=null;
  public CxAbstractConnectActionDefinition(CxEtl etl):base(etl){
  }
  public string Connection{
   get{
    // An unset connection reads as an empty name rather than null.
    return (m_Connection==null)?"":m_Connection.Name;
   }
   set{
    m_Connection=Etl.ConnectionManager.FindConnectionByName(value,NxConnectionTypeLevel.All);
   }
  }
  protected override IList GetConnectionList(){
   IList l=base.GetConnectionList();
   l.Add(m_Connection);
   return l;
  }

  protected static IList ExecuteSelect(CxAbstractDatabaseUserConnectionDefinition connection,string sql,params object[] parameters){
   if(connection==null)
    return new ArrayList();
   CxDbConnectionDefinition dbconnection=connection.Connection;
   if(dbconnection==null)
    return new ArrayList();
   IList objectlist=CxDb2.ExecuteOneColumnSelect(CxGlobalOptionsDefinition.GlobalOptions.Connection,dbconnection,sql,parameters);
   return objectlist;
  }
 }
}
