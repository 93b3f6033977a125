/*
 * SQL Server action definition that sets the toolbar image and lists user tables with their owners
 * from sysobjects and sysusers.
 */
namespace DalvoTra.EtlFlowDesigner._Standard
{
  public class CxMsSqlActionDefinition : CxMonitoredSqlActionDefinition
  {
    public CxMsSqlActionDefinition(CxEtl etl) : base(etl)
    {
    }

    public override int GetImageIndex()
    {
      return 9;
    }

    protected override string ComposeGetTablesSql(NxOwnerType ownerType)
    {
      // Default owner type limits the list to the current user's and dbo tables; use_owner is
      // always 'Y'.
      string sql =
        "select su.name as owner, so.name as table_name, 'Y' as use_owner\n" +
        "  from sysobjects so,\n" +
        "       sysusers   su\n" +
        " where so.uid = su.uid\n" +
        "   and so.type = 'U'\n" +
        (ownerType == NxOwnerType.Default ?
        "   and su.name in (user, 'dbo')\n" : "")+
        " order by su.name, so.name";

      return sql;
    }

  }
}
