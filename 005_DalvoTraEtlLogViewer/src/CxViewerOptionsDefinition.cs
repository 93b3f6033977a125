/*
 * Holds the viewer's settings as a singleton that is created and restored from XML on first access
 * to Options. Restore first reads system-level connections from the family XML file, then the
 * viewer's own options from the application XML file; Save writes both files back. Assigning a
 * connection also pushes it into the global options and clears the cached table prefix, which the
 * TablePrefix getter then fetches again from the server's repository properties. Settings are kept
 * as strings for storage, with typed wrappers that apply string defaults and parse them.
 */
namespace DalvoTra.EtlLogViewer
{
  using System;
  using System.Xml;
  using DalvoTra.EtlFlowDesigner;

  public class CxViewerOptionsDefinition : DalvoTra.EtlFlowDesigner.CxAbstractDefinition, DalvoTra.EtlFlowDesigner.IxServerRepositoryCommunicator
  {
    #region Singleton pattern
    protected static CxViewerOptionsDefinition m_Options = null;
    public static CxViewerOptionsDefinition Options
    {
      get 
      {
        if (m_Options == null) // lazy initialization
        {
          m_Options = new CxViewerOptionsDefinition();
          m_Options.Restore(); // read from xml file
        }
        return m_Options;
      }
    }
    #endregion

    #region Specific Properties
    protected DalvoTra.EtlFlowDesigner.CxServerConnectionDefinition m_Connection = null;

    /// <summary>
    /// Seconds, as TimeoutInMs multiplies by 1000; "10" is both the initial value and the fallback
    /// used by Timeout.
    /// </summary>
    protected string m_Timeout = "10";
    protected string m_TimerState = "off";
    protected string m_ShowStepsState = "off";
    protected string m_Deepness = "30";
    /// <summary>
    /// Null means "not fetched yet"; it is never stored and is reset whenever the connection
    /// changes.
    /// </summary>
    protected string m_TablePrefix = null;
    protected string m_ShowSplashStr = bool.TrueString;

    #endregion

    public CxViewerOptionsDefinition()
    {
    }

    #region Generic properties
    public string ConnectionName
    {
      get { return Connection != null ? Connection.Name : ""; }
      // Looks the name up among system-level connections and assigns the result through
      // Connection, so the prefix cache and the global options are reset as well.
      set { Connection = (DalvoTra.EtlFlowDesigner.CxServerConnectionDefinition)DalvoTra.EtlFlowDesigner.CxEtl.Etl.ConnectionManager.FindConnectionByName(value, DalvoTra.EtlFlowDesigner.NxConnectionTypeLevel.System); }
    }

    public DalvoTra.EtlFlowDesigner.CxServerConnectionDefinition Connection
    {
      get
      { 
        return m_Connection;
      }
      set 
      {
        m_Connection = value;
        m_TablePrefix = null; // - will be automatically gotten from server when requested
        // Keeps the global options' connection in step with the viewer's.
        DalvoTra.EtlFlowDesigner.CxGlobalOptionsDefinition.GlobalOptions.Connection = m_Connection;
      }
    }

		public string ShowSplashStr
		{
			get { return m_ShowSplashStr; }
			set { m_ShowSplashStr = value; }
		}

		public bool ShowSplash
		{
			get 
			{
			  // Null falls back to true; any other value must parse as a bool, for example "True"
			  // or "false", or bool.Parse throws.
			  return bool.Parse(DalvoTra.EtlFlowDesigner.CxUtils.Nvl(m_ShowSplashStr, bool.TrueString)); 
			}
		}

    public string TablePrefix
    {
      get 
      { 
        // Fetched from the server at most once per assigned connection: the server properties text
        // is read into a definition and its repository prefix is cached.
        if (m_TablePrefix == null)
        { // get table prefix from server
          string serverPropertiesStr = CxServer.GetController(this.Connection).getServerProperties();
          CxServerPropertiesDefinition serverProperties = new CxServerPropertiesDefinition();
          serverProperties.Read(serverPropertiesStr);
          m_TablePrefix = serverProperties.Repository.TablePrefix;
        }
        return m_TablePrefix; // automatically gotten from server
      }
    }

    public string Timeout
    {
      get 
      {      
        return DalvoTra.EtlFlowDesigner.CxUtils.Nvl(m_Timeout, "10");
      }
      set { m_Timeout = value; }
    }

    public int TimeoutInMs
    {
      get 
      {      
        // For example, a stored "15" gives 15000.
        return int.Parse(m_Timeout)*1000;
      }
    }

    public string TimerState
    {
      get { return m_TimerState; }
      set { m_TimerState = value; }
    }

    public bool Polling
    {
      // Only the exact string "on" counts as enabled; the setter writes "on" or "off".
      get { return m_TimerState == "on"; }
      set { m_TimerState = value ? "on" : "off"; }
    }

    public string ShowStepsState
    {
      get { return m_ShowStepsState; }
      set { m_ShowStepsState = value; }
    }

    public bool ShowSteps
    {
      get { return m_ShowStepsState == "on";  }
      set { m_ShowStepsState = value ? "on" : "off"; }
    }

    public string DeepnessStr
    {
      get 
      {
        return DalvoTra.EtlFlowDesigner.CxUtils.Nvl(m_Deepness, "30"); 
      }
      set { m_Deepness = value; }
    }

    public int Deepness
    {
      get 
      { 
        // Parses the defaulted string, so a null field gives 30.
        return int.Parse(this.DeepnessStr); 
      }
    }
    #endregion

    public bool Edit()
    {
      // The dialog edits this instance directly, and the settings are written to disk only when
      // the dialog returns true.
      using (DalvoTra.EtlFlowDesigner.CxAbstractDialog dialog = new CxViewerOptionsDialog())
      {
        dialog.Definition = this;
        bool retValue = dialog.Edit();
        if (retValue) Save();
        return retValue;
      }
    }

    /// <summary>
    /// TimerState, ShowStepsState and TablePrefix are kept out of the options dialog; TablePrefix
    /// is also never stored, since it comes from the server.
    /// </summary>
    protected override bool IsEditable(string name) { return name != "TimerState" && name != "ShowStepsState" && name != "TablePrefix" && base.IsEditable(name); }

    protected override bool IsStorable(string name) { return name != "TablePrefix" && base.IsStorable(name); }

    #region Save and Restore

    public void Restore()
    {
      // restore connections
      string fileFamilyName = DalvoTra.EtlFlowDesigner.CxUtils.GetFamilyXmlFileName();
      // Each file is read only if it exists, so a missing file leaves the current values in place.
      if (System.IO.File.Exists(fileFamilyName))
      {
        XmlDocument sourceDocument = DalvoTra.EtlFlowDesigner.CxXmlUtils.LoadDocument(fileFamilyName);
        // Connections are loaded before the options, so a stored connection name can be resolved
        // when the options are read.
        DalvoTra.EtlFlowDesigner.CxEtl.Etl.ConnectionManager.Read(sourceDocument.DocumentElement, DalvoTra.EtlFlowDesigner.NxConnectionTypeLevel.System);
      }

      string fileAppName = DalvoTra.EtlFlowDesigner.CxUtils.GetAppXmlFileName();
      if (System.IO.File.Exists(fileAppName))
      {
        XmlDocument sourceDocument = DalvoTra.EtlFlowDesigner.CxXmlUtils.LoadDocument(fileAppName);
        Read(sourceDocument.DocumentElement);
      }
    }

    public void Save()
    {
      // save app options
      XmlDocument appAppOptionsDocument = DalvoTra.EtlFlowDesigner.CxXmlUtils.CreateDocument("xml");
      // The options are written first, then the system connections, each into its own new document
      // and file.
      Write(appAppOptionsDocument.DocumentElement);
      DalvoTra.EtlFlowDesigner.CxXmlUtils.SaveDocument(appAppOptionsDocument, DalvoTra.EtlFlowDesigner.CxUtils.GetAppXmlFileName(), System.Guid.NewGuid().ToString()); // global app options

      // save connections
      XmlDocument appConnectionsDocument = DalvoTra.EtlFlowDesigner.CxXmlUtils.CreateDocument("xml");
      DalvoTra.EtlFlowDesigner.CxEtl.Etl.ConnectionManager.Write(appConnectionsDocument.DocumentElement, DalvoTra.EtlFlowDesigner.NxConnectionTypeLevel.System);
      DalvoTra.EtlFlowDesigner.CxXmlUtils.SaveDocument(appConnectionsDocument, DalvoTra.EtlFlowDesigner.CxUtils.GetFamilyXmlFileName(), System.Guid.NewGuid().ToString());
    }
    #endregion

    public static void Init()
    {
      // On the first call, the Options getter restores once and this call then runs Restore a
      // second time.
      Options.Restore();
    }
  }
}
