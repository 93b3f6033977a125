/*
 * Oracle action definition. It keeps a profiler flag as the string "true" or "false", picks its
 * image from that flag and lists tables from all_tables.
 */
namespace DalvoTra.EtlFlowDesigner._Standard
{
  public class CxOracleActionDefinition : CxMonitoredSqlActionDefinition
  {
    protected string m_IsProfilerActive = "false";

    public CxOracleActionDefinition(CxEtl etl) : base(etl)
    {
    }

    public string IsProfilerActive
    {
      get
      {
        return m_IsProfilerActive;
      }
      set
      {
        m_IsProfilerActive = value;
      }
    }

    public override int GetImageIndex()
    {
      // Image 7 when the profiler is on, otherwise 1.
      return IsProfilerActive == "true" ? 7 : 1;
    }

    protected override string ComposeGetTablesSql(NxOwnerType ownerType)
    {
      // Default owner type lists only the current user's tables, with use_owner 'N'. Otherwise it
      // lists all owners except SYS and SYSTEM, with use_owner 'Y'.
      string sql =
        "select owner, table_name, " + 
        (ownerType == NxOwnerType.Default ? "'N'" : "'Y'") + 
        " as use_owner\n" +
        "  from all_tables\n" +
        " where owner not in ('SYS', 'SYSTEM')\n" +
        (ownerType == NxOwnerType.Default ? "   and owner = user\n" : "" ) +
        " order by owner, table_name";

      return sql;
    }
  }
}
