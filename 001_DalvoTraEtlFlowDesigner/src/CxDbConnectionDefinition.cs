/*
 * Holds the settings for one database connection as separate field sets for Oracle OCI, Oracle
 * thin, SQL Server and a generic driver, chosen by a driver-type string that is kept in step with
 * an enum. The generic UserName, Password and JdbcUrl properties route to whichever set the
 * current type selects, and JdbcUrl is composed from the per-driver parts. When a per-driver part
 * such as a host, port or database has not been set, it is parsed back out of the stored URL. The
 * per-driver properties are kept out of storage by IsStorable, and validation runs the ETL runner
 * checks plus a SQL check of PreSql before the base validation.
 */
using System.Collections;
using DevExpress.XtraEditors;

namespace DalvoTra.EtlFlowDesigner
{
    /*=====================================================================
    CxDbConnectionDefinition 
    Definition options for database connection, based on the JDBC definition.
    =====================================================================*/
    public class CxDbConnectionDefinition : CxAbstractConnectionDefinition
    {
        //- Constants -------------------------------------------------------
        public const string ORACLE_DRIVER_NAME = "oracle.jdbc.driver.OracleDriver";

        public const string MSSQL_DRIVER_NAME = "com.microsoft.jdbc.sqlserver.SQLServerDriver";
        /// <summary>
        /// This prefix both starts the URL built in GetJdbcUrl and is searched for by GetMsSqlHost
        /// and GetMsSqlPort, so changing it changes parsing as well as composing.
        /// </summary>
        protected const string MSSQL_URL_PREFIX = "jdbc:microsoft:sqlserver://";
        public const string MSSQL_DEFAULT_PORT = "1433";

        //- Constructors --------------------------------------------------
        public CxDbConnectionDefinition() : base()
        {
            // Every other constructor chains here, so each instance is marked as a database
            // connection before any driver fields are filled.
            m_Type = NxConnectionType.DbConnection;
        }

        /// <summary>
        /// Fills only the field set of the given driver; for SQL Server the port is fixed at 1433
        /// and the database stays unset, so MsSqlDatabase is later parsed from the empty default
        /// URL.
        /// </summary>
        public CxDbConnectionDefinition(NxJdbcDriverType driverType, string userName, string password, string server) : this()
        {
            m_JdbcDriverTypeEn = driverType; 
            // The string form is what GetUserName, GetPassword and GetJdbcUrl switch on, so it
            // must be set along with the enum.
            m_JdbcDriverType = CxComboDbType.DriverTypeToString(m_JdbcDriverTypeEn);
            switch (m_JdbcDriverTypeEn)
            {
                case NxJdbcDriverType.OracleOci:
                    JdbcDriverName = ORACLE_DRIVER_NAME;
                    OraThickUser = userName;
                    OraThickPassword = password;
                    OraThickTns = server;
                    break;

                case NxJdbcDriverType.SqlServer:
                    JdbcDriverName = MSSQL_DRIVER_NAME;
                    MsSqlUser = userName;
                    MsSqlPassword = password;
                    MsSqlHost = server;
                    MsSqlPort = MSSQL_DEFAULT_PORT;
                    break;
                
                // Any driver type other than Oracle OCI or SQL Server, including Oracle thin and
                // Other, cannot be built through this constructor and throws.
                default:
                    throw new ExException("Direct database connection construction not allowed for " + 
                        driverType.ToString() + " JDBC driver type.");
            }
        }

        /// <summary>
        /// Copies the repository connection verbatim into the generic fields and marks the type as
        /// Other, so UserName, Password and JdbcUrl return these values unchanged.
        /// </summary>
        public CxDbConnectionDefinition(CxServerPropertiesDefinition serverProps) : this()
        {
            m_JdbcDriverTypeEn = NxJdbcDriverType.Other;
            m_JdbcDriverType = CxComboDbType.DriverTypeToString(m_JdbcDriverTypeEn);
            m_JdbcDriverName = serverProps.Repository.JdbcDriverName; 
            m_JdbcUrl = serverProps.Repository.JdbcUrl;
            m_UserName = serverProps.Repository.UserName;
            m_Password = serverProps.Repository.Password;
        }

        //- Public read-only/write specific properties -----------
        public string JdbcDriverType
        {
            get { return m_JdbcDriverType; }
            // Setting the string also re-derives the enum, which keeps JdbcDriverTypeEn and the
            // switches in the protected helpers in agreement.
            set 
            { 
                m_JdbcDriverType = value; 
                m_JdbcDriverTypeEn = 
                    CxComboDbType.StringToDriverType(m_JdbcDriverType); 
            }
        }
        public NxJdbcDriverType JdbcDriverTypeEn
        {
            get { return m_JdbcDriverTypeEn; }
        }
        /// <summary>
        /// Reads and writes go to the field set of the current driver type, so assign
        /// JdbcDriverType before UserName; otherwise the name lands in the wrong set.
        /// </summary>
        public string UserName
        {
            get { return GetUserName(); }
            set { SetUserName(value); }
        }
        /// <summary>
        /// Routed by driver type in the same way as UserName, so the driver type must be set first
        /// here too.
        /// </summary>
        public string Password
        {
            get { return GetPassword(); }
            set { SetPassword(value); }
        }
        public string PreSql { get { return m_PreSql; } set { m_PreSql = value; } }
        /// <summary>
        /// The setter discards its value, so the confirmation field always reads back the current
        /// password; the per-driver confirmation properties below follow the same pattern.
        /// </summary>
        public string ConfirmPassword
        {
            get { return GetPassword(); }
            set {}
        }
        public string OraThickUser
        {
            get { return m_OraThickUser; }
            set { m_OraThickUser = value; }
        }

        public string OraThinUser
        {
            get { return m_OraThinUser; }
            set { m_OraThinUser = value; }
        }
        public string MsSqlUser
        {
            get { return m_MsSqlUser; }
            set { m_MsSqlUser = value; }
        }
        public string OraThickPassword
        {
            get { return m_OraThickPassword; }
            set { m_OraThickPassword = value; }
        }
        public string OraThickConfirmPassword
        {
            get { return m_OraThickPassword; }
            set {}
        }
        public string OraThinPassword
        {
            get { return m_OraThinPassword; }
            set { m_OraThinPassword = value; }
        }
        public string OraThinConfirmPassword
        {
            get { return m_OraThinPassword; }
            set {}
        }
        public string MsSqlPassword
        {
            get { return m_MsSqlPassword; }
            set { m_MsSqlPassword = value; }
        }
        public string MsSqlConfirmPassword
        {
            get { return m_MsSqlPassword; }
            set {}
        }
        /// <summary>
        /// A null field means "not set", so the TNS name is then parsed from the stored URL;
        /// assigning an empty string stops the fallback and returns "".
        /// </summary>
        public string OraThickTns
        {
            get
            { 
                if (m_OraThickTns != null) return m_OraThickTns; 
                return GetOraThickTns(m_JdbcUrl); 
            }
            set { m_OraThickTns = value; }
        }
        /// <summary>
        /// Host, SID and port of the thin driver use the same null-means-derive rule, each parsing
        /// its own segment of the stored URL.
        /// </summary>
        public string OraThinHost 
        { 
            get 
            {
                if (m_OraThinHost != null) return m_OraThinHost; 
                return GetOraThinHost(m_JdbcUrl); 
            }
            set { m_OraThinHost = value; }
        }
        public string OraThinSid 
        { 
            get 
            {
                if (m_OraThinSid != null) return m_OraThinSid; 
                return GetOraThinSid(m_JdbcUrl); 
            }
            set { m_OraThinSid = value; }
        }
        public string OraThinPort 
        { 
            get 
            {
                if (m_OraThinPort != null) return m_OraThinPort; 
                return GetOraThinPort(m_JdbcUrl); 
            }
            set { m_OraThinPort = value; }
        }
        /// <summary>
        /// The SQL Server host, port and database fall back to parsing m_JdbcUrl whenever their
        /// fields are null, as after the serverProps constructor or after loading only a URL.
        /// </summary>
        public string MsSqlHost 
        { 
            get 
            {
                if (m_MsSqlHost != null) return m_MsSqlHost; 
                return GetMsSqlHost(m_JdbcUrl); 
            }
            set { m_MsSqlHost = value; }
        }
        public string MsSqlPort 
        { 
            get 
            {
                if (m_MsSqlPort != null) return m_MsSqlPort; 
                return GetMsSqlPort(m_JdbcUrl); 
            }
            set { m_MsSqlPort = value; }
        }
        public string MsSqlDatabase 
        { 
            get 
            {
                if (m_MsSqlDatabase != null) return m_MsSqlDatabase; 
                return GetMsSqlDatabase(m_JdbcUrl); 
            }
            set { m_MsSqlDatabase = value; }
        }
        /// <summary>
        /// The getter composes a URL from the per-driver parts, while the setter stores the raw
        /// string, so reading back may give a different value than was assigned for Oracle or SQL
        /// Server types.
        /// </summary>
        public string JdbcUrl 
        { 
            get { return GetJdbcUrl(); }
            set { m_JdbcUrl = value; }
        }
        public string JdbcDriverName
        {
            get { return m_JdbcDriverName; }
            set { m_JdbcDriverName = value; }
        }

        //- Public functions --------------------------------------
        public static string GetTypeDescr() { return "Database Connection"; }
        /// <summary>
        /// Each call returns a new dialog instance for editing this connection type.
        /// </summary>
        public override CxAbstractConnectionDialog CreateDialog()
        {
            return new CxDbConnectionDialog(); 
        }

        //- Protected functions --------------------------------------
        protected override bool IsStorable(string name) 
        {
            // Excludes all confirmation and per-driver properties, so only the generic properties
            // and base-allowed names are storable; a new per-driver property must be added here to
            // stay out of storage.
            return (name != "ConfirmPassword" && name != "MsSqlConfirmPassword" && name != "OraThinConfirmPassword" && 
                name != "OraThickConfirmPassword" && name != "OraThickUser" && name != "OraThickPassword" && name != "OraThickTns" && 
                name != "OraThinUser" && name != "OraThinPassword" && name != "OraThinHost" && name != "OraThinSid" && 
                name != "OraThinPort" && name != "MsSqlUser" && name != "MsSqlPassword" && name != "MsSqlHost" && name != "MsSqlPort" && 
                name != "MsSqlDatabase" && base.IsStorable(name)); 
        }

        protected string GetJdbcUrl()
        {
            switch (CxComboDbType.StringToDriverType(m_JdbcDriverType))
            {
                case NxJdbcDriverType.OracleOci:
                    return "jdbc:oracle:oci8:@" + OraThickTns;

                case NxJdbcDriverType.OracleThin:
                    return "jdbc:oracle:thin:@" + OraThinHost + ":" + OraThinPort + ":" + OraThinSid;

                case NxJdbcDriverType.SqlServer:
                    return MSSQL_URL_PREFIX + MsSqlHost + ":" + MsSqlPort + 
                        ";databasename=" + MsSqlDatabase;

                // Other and unknown types both return the stored URL unchanged.
                case NxJdbcDriverType.Other:
                    return m_JdbcUrl;
            
                default:
                    return m_JdbcUrl;
            }
        }

        /// <summary>
        /// Unrecognised driver types return an empty string, while Other returns the generic
        /// m_UserName.
        /// </summary>
        protected string GetUserName()
        {
            switch (CxComboDbType.StringToDriverType(m_JdbcDriverType))
            {
                case NxJdbcDriverType.OracleOci:
                    return OraThickUser;
                
                case NxJdbcDriverType.OracleThin:
                    return OraThinUser;

                case NxJdbcDriverType.SqlServer:
                    return MsSqlUser;

                case NxJdbcDriverType.Other:
                    return m_UserName;
            
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unlike the getter, an unrecognised type still writes to m_UserName, which GetUserName
        /// then does not return for that type.
        /// </summary>
        protected void SetUserName(string userName)
        {
            switch (CxComboDbType.StringToDriverType(m_JdbcDriverType))
            {
                case NxJdbcDriverType.OracleOci:
                    m_OraThickUser = userName;
                    break;

                case NxJdbcDriverType.OracleThin:
                    m_OraThinUser = userName;
                    break;

                case NxJdbcDriverType.SqlServer:
                    m_MsSqlUser = userName;
                    break;

                case NxJdbcDriverType.Other:
                    m_UserName = userName;
                    break;

                default:
                    m_UserName = userName;
                    break;
            }
        }

        /// <summary>
        /// Mirrors GetUserName: per-driver field for known types, m_Password for Other, "" for
        /// anything else.
        /// </summary>
        protected string GetPassword()
        {
            switch (CxComboDbType.StringToDriverType(m_JdbcDriverType))
            {
                case NxJdbcDriverType.OracleOci:
                    return OraThickPassword;
                
                case NxJdbcDriverType.OracleThin:
                    return OraThinPassword;

                case NxJdbcDriverType.SqlServer:
                    return MsSqlPassword;

                case NxJdbcDriverType.Other:
                    return m_Password;
            
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unrecognised types store into m_Password, as Other does.
        /// </summary>
        protected void SetPassword(string newPassword)
        {
            switch (CxComboDbType.StringToDriverType(m_JdbcDriverType))
            {
                case NxJdbcDriverType.OracleOci:
                    m_OraThickPassword = newPassword;
                    break;

                case NxJdbcDriverType.OracleThin:
                    m_OraThinPassword = newPassword;
                    break;

                case NxJdbcDriverType.SqlServer:
                    m_MsSqlPassword = newPassword;
                    break;

                case NxJdbcDriverType.Other:
                    m_Password = newPassword;
                    break;

                default:
                    m_Password = newPassword;
                    break;
            }
        }

        protected string GetDriverName()
        {
            switch (CxComboDbType.StringToDriverType(m_JdbcDriverType))
            {
                case NxJdbcDriverType.OracleOci:
                    return OraThickUser;
                
                case NxJdbcDriverType.OracleThin:
                    return OraThinUser;

                case NxJdbcDriverType.SqlServer:
                    return MsSqlUser;

                case NxJdbcDriverType.Other:
                    return m_UserName;
            
                default:
                    return "";
            }
        }

        /// <summary>
        /// Passes the whole URL to GetStringPart with "@" as the separator and the flag false.
        /// </summary>
        protected string GetOraThickTns(string currUrl)
        {
            string tns = "";
            tns = CxUtils.GetStringPart(currUrl, "@", false);
            return tns;
        }

        /// <summary>
        /// Yields a host only when splitting on "@" gives exactly two parts; otherwise it returns
        /// "".
        /// </summary>
        protected string GetOraThinHost(string currUrl)
        {
            string host = "";
            IList parts = CxUtils.DecomposeWithSeparator(currUrl, "@");
            if (parts.Count == 2)
                host = CxUtils.GetStringPart(parts[parts.Count - 1].ToString(), ":", true);
            return host;
        }

        /// <summary>
        /// Applies GetStringPart to the segment after "@" twice, first with flag false and then
        /// with flag true, and only makes the second call when the first result is non-empty.
        /// </summary>
        protected string GetOraThinPort(string currUrl)
        {
            string port = "";
            IList parts = CxUtils.DecomposeWithSeparator(currUrl, "@");
            if (parts.Count == 2)
            {
                port = CxUtils.GetStringPart(parts[parts.Count - 1].ToString(), ":", false);
                if (port != "")
                    port = CxUtils.GetStringPart(port, ":", true);
            }
            return port;
        }

        /// <summary>
        /// Calls GetStringPart with ":" and flag false twice in a row on the same segment that
        /// GetOraThinPort uses.
        /// </summary>
        protected string GetOraThinSid(string currUrl)
        {
            string sid = "";
            IList parts = CxUtils.DecomposeWithSeparator(currUrl, "@");
            if (parts.Count == 2)
            {
                sid = CxUtils.GetStringPart(parts[parts.Count - 1].ToString(), ":", false);
                if (sid != "")
                    sid = CxUtils.GetStringPart(sid, ":", false);
            }
            return sid;
        }

        /// <summary>
        /// Scans the ";"-separated parts and stops at the first part where searching for the SQL
        /// Server prefix gives a non-empty result, then applies ":" with flag true to it; no match
        /// leaves "".
        /// </summary>
        protected string GetMsSqlHost(string currUrl)
        {
            string host = "";
            IList parts = CxUtils.DecomposeWithSeparator(currUrl, ";");
            if (parts.Count > 0)
            {
                for (int i = 0; i < parts.Count; i++)
                {
                    host = CxUtils.GetStringPart(parts[i].ToString(), MSSQL_URL_PREFIX, false);
                    if (host != "")
                    {
                        host = CxUtils.GetStringPart(host, ":", true);
                        break;
                    }
                }
            }
            return host;
        }

        /// <summary>
        /// Uses the same scan as GetMsSqlHost but applies ":" with flag false to the matched part.
        /// </summary>
        protected string GetMsSqlPort(string currUrl)
        {
            string port = "";
            IList parts = CxUtils.DecomposeWithSeparator(currUrl, ";");
            for (int i = 0; i < parts.Count; i++)
            {
                port = CxUtils.GetStringPart(parts[i].ToString(), MSSQL_URL_PREFIX, false);
                if (port != "")
                {
                    port = CxUtils.GetStringPart(port, ":", false);
                    break;
                }
            }
            return port;
        }

        /// <summary>
        /// Stops at the first ";"-separated part where "databasename=" gives a non-empty result;
        /// the search is for the lowercase key exactly as GetJdbcUrl writes it.
        /// </summary>
        protected string GetMsSqlDatabase(string currUrl)
        {
            string database = "";
            IList parts = CxUtils.DecomposeWithSeparator(currUrl, ";");
            for (int i = 0; i < parts.Count; i++)
            {
                database = CxUtils.GetStringPart(parts[i].ToString(), "databasename=", false);
                if (database != "")
                {
                    break;
                }
            }
            return database;
        }

        //- Validates any jdbc driver 
        public override void Validate()
        {
            // The ETL runner checks run before the base validation, so a failure there stops
            // validation before base.Validate is reached.
            ValidateWithEtlRunner();
            base.Validate();
        }

        //- Validates any jdbc driver via connection through etl runner
        public override void ValidateWithEtlRunner()
        {
            // - General validations...
            base.ValidateWithEtlRunner();

            // - Specific ones...
            CxValidator.ValidateSql(CxGlobalOptionsDefinition.GlobalOptions.Connection, this, 
                PreSql, new string[0]);
        }

        /// <summary>
        /// The sid argument is placed in SERVICE_NAME, giving a full TCP descriptor that can stand
        /// where a TNS alias is expected.
        /// </summary>
        public static string ComposeOracleTnsAlias(string host, string port, string sid)
        {
            return string.Format
                ("(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1})))(CONNECT_DATA=(SERVICE_NAME={2})))",
                host, port, sid);
        }

        /// <summary>
        /// Builds "user/password@target", where the target is the TNS name for OCI or a composed
        /// descriptor for thin; any other type gives "".
        /// </summary>
        public string GetOracleConnectionString()
        {
            return 
                (JdbcDriverTypeEn == NxJdbcDriverType.OracleOci) ? 
                (OraThickUser + "/" + OraThickPassword + "@" + OraThickTns) : 
                ((JdbcDriverTypeEn == NxJdbcDriverType.OracleThin) ? 
                (OraThinUser + "/" + OraThinPassword + "@" + 
                ComposeOracleTnsAlias(OraThinHost, OraThinPort, OraThinSid)) : "");
        }

        /// <summary>
        /// Reads the MsSql properties directly rather than the routed UserName and Password, so it
        /// reflects the SQL Server fields even when they are derived from the URL.
        /// </summary>
        public string GetSqlServerConnectionString()
        {
            // Returns an empty string for non-SQL Server types; the Data Source is the host,
            // followed by ",port" when a port is set.
            return 
                (JdbcDriverTypeEn != NxJdbcDriverType.SqlServer) ? "" : 
                (string.Format("User Id={0};Password={1};Database={2};Data Source={3}",
                MsSqlUser, MsSqlPassword, MsSqlDatabase,
                string.IsNullOrEmpty(MsSqlPort) ? MsSqlHost : MsSqlHost + "," + MsSqlPort));
        }

        //- Protected data members ----------------------------------
        protected string m_PreSql = "";
        protected CxComboDbType m_ComboDbType;
        /// <summary>
        /// The string form of the driver type, which all routing switches parse again on each call.
        /// </summary>
        protected string m_JdbcDriverType;
        protected NxJdbcDriverType m_JdbcDriverTypeEn;
        protected string m_JdbcDriverName = "";
        protected string m_JdbcUrl = "";
        protected string m_UserName = "";
        protected string m_Password = "";
        /// <summary>
        /// The per-driver fields start as null, unlike the generic ones that start as "", and for
        /// the URL-derived parts null is what triggers parsing from m_JdbcUrl.
        /// </summary>
        protected string m_OraThickUser;
        protected string m_OraThinUser;
        protected string m_MsSqlUser;
        protected string m_OraThickPassword;
        protected string m_OraThinPassword;
        protected string m_MsSqlPassword;
        protected string m_OraThickTns;
        protected string m_OraThinHost;
        protected string m_OraThinSid;
        protected string m_OraThinPort;
        protected string m_MsSqlHost;
        protected string m_MsSqlPort;
        protected string m_MsSqlDatabase;
    }

}
