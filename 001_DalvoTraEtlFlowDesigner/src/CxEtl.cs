/*
 * Holds one ETL definition made of three flows (main, on-error and finally) plus options,
 * connections and a GUID, and forwards editing commands to whichever flow is current. Every change
 * goes through the Dirty setter, which also records an undo snapshot unless a bulk update is in
 * progress. Paste, Duplicate and Read raise InBulkUpdate so that their inner changes don't each
 * leave a snapshot. Read clears the definition and then reads connections, options and each flow
 * tag, and Write emits them in the same order. Files are saved locally or over a server
 * connection, and .etlx files use the GUID as password. A static instance, Etl, serves as the
 * shared main definition.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text;

namespace DalvoTra.EtlFlowDesigner {


  /// <summary>
  /// Summary description for CxEtl.
  /// </summary>
  public class CxEtl : CxAbstractRunnableDefinition {
    public const string UNTITLED = "Untitled.etlx";
    /// <summary>
    /// A limit of -1 turns off the check in CheckActionCount, and ActionCountLimit never stores
    /// anything lower.
    /// </summary>
    public const int UNLIMITED_ACTIONS = -1;
    public const int EVALUATION_LIMIT = 30;

    #region Tags
    protected const string ETL_TAG = "etl";
    protected const string MAIN_FLOW_TAG = "mainFlow";
    protected const string ON_ERROR_FLOW_TAG = "onErrorFlow";
    protected const string FINALLY_FLOW_TAG = "finallyFlow";

    protected const string OPTIONS_TAG = "config";

    public const string EXPORTED_TAG = "exported";
    #endregion

    #region Protected Data
    /// <summary>
    /// The three flows are recreated by Clear, but they keep their tab page indexes and views when
    /// all three already existed.
    /// </summary>
    protected CxEtlFlowDefinition m_MainEtlFlow;
    protected CxEtlFlowDefinition m_OnErrorEtlFlow;
    protected CxEtlFlowDefinition m_FinallyEtlFlow;

    /// <summary>
    /// Points at one of the three flows above; editing, drawing and layout commands are forwarded
    /// to it.
    /// </summary>
    protected CxEtlFlowDefinition m_CurrentEtlFlow;

    protected string m_FileName;              // Default value is Untitled.etlx
    protected string m_LastSavedFileName;     // Used for saving only the inputted fileName without any extension adding
    protected bool m_Dirty = false;           // Indicates whether ETL definition was changed

    protected bool m_InUndo = false;          // Indicates that current operation is an Undo/Redo
    protected bool m_InBulkUpdate = false;    // Indicates that current operation is a "bulk" one - undo state will be save at the end of operation

    protected TabControl m_EtlFlowTabControl; // Used for tab switching only!

    protected CxOptionsDefinition m_Options;
    protected CxConnectionManager m_ConnectionManager;

    protected string m_Guid;
    protected CxUndoManager m_UndoManager;

    protected int m_ActionCountLimit = UNLIMITED_ACTIONS;
    protected string m_RemoteDirectory = "./";

    protected bool m_Local = true;

    protected CxEtlViewScaleChangedDelegate m_OnEtlViewScaleChanged = null;
    #endregion

    #region Constructor
    /// <summary>
    /// The undo manager must exist before Init runs, because Clear reaches it both directly and
    /// through the Dirty setter.
    /// </summary>
    public CxEtl() {
      m_UndoManager = new CxUndoManager(this);

      Init();
    }
    #endregion

    #region IEtl implementation
    /// <summary>
    /// Reads the name from the main flow, so it is empty while no main flow exists. The setter also
    /// stores the value in m_Name, which Read reapplies to the main flow.
    /// </summary>
    public override string Name {
      get { return (m_MainEtlFlow != null ? m_MainEtlFlow.Name : ""); }
      set {
        m_Name = value;
        if (m_MainEtlFlow != null)
          m_MainEtlFlow.Name = value;
      }
    }
    #endregion

    #region Properties
    public TabControl EtlFlowTabControl {
      get { return m_EtlFlowTabControl; }
      set { m_EtlFlowTabControl = value; }
    }
    
    public CxEtlViewScaleChangedDelegate OnEtlViewScaleChanged {
      get { return m_OnEtlViewScaleChanged; }
      set { m_OnEtlViewScaleChanged = value; }
    }
    #endregion

    #region Public Methods
    public void Init() {
      Clear();

      m_FileName = UNTITLED;
      m_LastSavedFileName = "";
      m_Local = true;
    }

    /// <summary>
    /// Rebuilds the flows, options and connection manager while keeping what belongs to the window.
    /// It keeps the tab page indexes and views (only if all three flows existed), the kind of flow
    /// that was current, and the server connection list.
    /// </summary>
    public override void Clear() {
      IList tabPageIndexes = new ArrayList();
      IList etlViews = new ArrayList();
      if (m_MainEtlFlow != null && m_OnErrorEtlFlow != null && m_FinallyEtlFlow != null) {
        tabPageIndexes.Add(m_MainEtlFlow.TabPageIndex);
        tabPageIndexes.Add(m_OnErrorEtlFlow.TabPageIndex);
        tabPageIndexes.Add(m_FinallyEtlFlow.TabPageIndex);

        etlViews.Add(m_MainEtlFlow.EtlView);
        etlViews.Add(m_OnErrorEtlFlow.EtlView);
        etlViews.Add(m_FinallyEtlFlow.EtlView);
      }

      base.Clear();

      // The flow type is read before the flows are replaced, so the new current flow is of the
      // same kind. When there is no current flow yet, the main flow is chosen.
      NxEtlFlowType etlFlowType = (m_CurrentEtlFlow == null ? NxEtlFlowType.MainFlow : m_CurrentEtlFlow.EtlFlowType);

      m_MainEtlFlow = new CxEtlFlowDefinition(NxEtlFlowType.MainFlow, this);
      m_OnErrorEtlFlow = new CxEtlFlowDefinition(NxEtlFlowType.OnErrorFlow, this);
      m_FinallyEtlFlow = new CxEtlFlowDefinition(NxEtlFlowType.FinallyFlow, this);

      if (tabPageIndexes.Count == 3 && etlViews.Count == 3) {
        m_MainEtlFlow.TabPageIndex = (int)tabPageIndexes[0];
        m_OnErrorEtlFlow.TabPageIndex = (int)tabPageIndexes[1];
        m_FinallyEtlFlow.TabPageIndex = (int)tabPageIndexes[2];

        m_MainEtlFlow.EtlView = (CxEtlView)etlViews[0];
        m_OnErrorEtlFlow.EtlView = (CxEtlView)etlViews[1];
        m_FinallyEtlFlow.EtlView = (CxEtlView)etlViews[2];
      }

      switch (etlFlowType) {
        case NxEtlFlowType.MainFlow:
          m_CurrentEtlFlow = m_MainEtlFlow;
          break;
        case NxEtlFlowType.OnErrorFlow:
          m_CurrentEtlFlow = m_OnErrorEtlFlow;
          break;
        case NxEtlFlowType.FinallyFlow:
          m_CurrentEtlFlow = m_FinallyEtlFlow;
          break;
      }

      m_Options = new CxOptionsDefinition(this);

      // Server connections are taken from the old manager before it is replaced and put back
      // afterwards; every other connection type starts empty.
      CxConnectionList serverConnectionList = (m_ConnectionManager != null ? m_ConnectionManager[NxConnectionType.ServerConnection] : null);

      m_ConnectionManager = new CxConnectionManager(this);

      if (serverConnectionList != null)
        m_ConnectionManager[NxConnectionType.ServerConnection] = serverConnectionList;

      // Emptying the GUID makes the GUID getter generate a fresh one on next access.
      m_Guid = "";

      // During undo or a bulk update the history is left alone. Otherwise the history is cleared,
      // and setting Dirty records the new empty state as its first snapshot.
      if (!InUndo && !InBulkUpdate) {
        UndoManager.Clear();
        Dirty = false;
      }
    }

    /// <summary>
    /// Generated lazily: the first read after the value becomes empty creates a new GUID string,
    /// which GetPassword then uses for .etlx files.
    /// </summary>
    public string GUID {
      get {
        if (CxUtils.IsEmpty(m_Guid))
          m_Guid = System.Guid.NewGuid().ToString();
        return m_Guid;
      }
      set {
        m_Guid = value;
      }
    }
    #endregion

    #region Children
    public CxEtlFlowDefinition MainEtlFlow {
      get { return m_MainEtlFlow; }
    }

    public CxEtlFlowDefinition OnErrorEtlFlow {
      get { return m_OnErrorEtlFlow; }
    }

    public CxEtlFlowDefinition FinallyEtlFlow {
      get { return m_FinallyEtlFlow; }
    }

    public CxEtlFlowDefinition CurrentEtlFlow {
      get { return m_CurrentEtlFlow; }
      set { m_CurrentEtlFlow = value; }
    }
    #endregion

    #region Drawing
    public CxDrawing Drawing {
      get { return CurrentEtlFlow.Drawing; }
      set { CurrentEtlFlow.Drawing = value; }
    }
    #endregion

    #region FileName
    public string GetFileName() {
      return m_FileName;
    }

    /// <summary>
    /// Falls back to the process's current directory when the file name has no directory part, as
    /// with the default Untitled.etlx.
    /// </summary>
    public string GetFilePath() {
      return CxUtils.NotEmpty(CxUtils.GetDirectoryName(m_FileName)) ? CxUtils.GetDirectoryName(m_FileName) : Directory.GetCurrentDirectory();
    }

    public void SetFileName(string fileName) {
      m_FileName = fileName;
      m_LastSavedFileName = fileName;
    }

    public string GetPureFileName() {
      return Path.GetFileName(m_FileName);
    }

    public string GetLastSavedFileName() {
      return m_LastSavedFileName;
    }
    #endregion

    #region Dirty
    /// <summary>
    /// Every assignment, including false, saves an undo snapshot unless InBulkUpdate is set, so
    /// callers set Dirty only after a change is complete.
    /// </summary>
    public bool Dirty {
      get { return m_Dirty; }
      set {
        if (!InBulkUpdate)
          UndoManager.SaveState();
        m_Dirty = value;
      }
    }
    #endregion

    #region Local
    public bool Local {
      get { return m_Local; }
      set { m_Local = value; }
    }
    #endregion

    /// <summary>
    /// Any value other than OnErrorFlow or FinallyFlow selects the main flow. The tab control is
    /// switched only when the tab index changes, and EtlFlowTabControl must be set for that. While
    /// InUndo is set, the undo manager is not told about the switch.
    /// </summary>
    public void SetCurrentEtlFlow(NxEtlFlowType etlFlowType) {
      CxEtlFlowDefinition prevEtlFlow = CurrentEtlFlow;

      switch (etlFlowType) {
        case NxEtlFlowType.OnErrorFlow:
          CurrentEtlFlow = m_OnErrorEtlFlow;
          break;
        case NxEtlFlowType.FinallyFlow:
          CurrentEtlFlow = m_FinallyEtlFlow;
          break;
        default:
          CurrentEtlFlow = m_MainEtlFlow;
          break;
      }

      if (prevEtlFlow.TabPageIndex != CurrentEtlFlow.TabPageIndex)
        EtlFlowTabControl.SelectedIndex = CurrentEtlFlow.TabPageIndex;

      if (!InUndo)
        UndoManager.UpdateCurrentEtlFlow(etlFlowType);
    }
    #region Options
    public CxOptionsDefinition Options {
      get { return m_Options; }
    }
    #endregion

    #region ConnectionManager
    public CxConnectionManager ConnectionManager {
      get { return m_ConnectionManager; }
    }
    #endregion

    #region Actions, Conditions, Comments Manipulations
    #region Action Graph Manipulations
    public void AddAction(CxAction action) {
      CurrentEtlFlow.AddAction(action);

      Dirty = true;
    }

    public void RemoveElement(CxAbstractEtlFlowElement element) {
      CurrentEtlFlow.RemoveElement(element);

      Dirty = true;
    }

    public void RemoveAction(CxAction action) {
      CurrentEtlFlow.RemoveAction(action);

      Dirty = true;
    }
    #endregion

    #region Condition Graph Manipulations
    public void AddCondition(CxCondition condition) {
      CurrentEtlFlow.AddCondition(condition);

      Dirty = true;
    }

    /// <summary>
    /// Dirty is set only when the flow reports that a condition was actually added.
    /// </summary>
    public void AddOneCondition(CxAction owner, CxAction predecessor, NxConditionType conditionType) {
      if (CurrentEtlFlow.AddOneCondition(owner, predecessor, conditionType))
        Dirty = true;
    }

    public void RemoveCondition(CxCondition condition) {
      CurrentEtlFlow.RemoveCondition(condition);

      Dirty = true;
    }
    #endregion

    #region Comment Graph Manipulations
    public void AddComment(CxComment comment) {
      CurrentEtlFlow.AddComment(comment);

      Dirty = true;
    }
    #endregion
    #endregion

    #region Drawing
    public void Draw(CxEtlView currView) {
      CurrentEtlFlow.Draw(currView);
    }
    #endregion

    #region Edit
    public override bool Edit() {
      bool Result = CurrentEtlFlow.Edit();

      if (Result)
        Dirty = true;

      return Result;
    }
    #endregion

    #region Read/Write
    /// <summary>
    /// The bulk flag suppresses the undo handling in Clear and the snapshots in the Dirty setter
    /// while the parts are read. The flag is restored in finally, even if reading throws.
    /// </summary>
    public override void Read(XmlNode parent) {
      bool inBulkUpdateSav = InBulkUpdate;
      InBulkUpdate = true;
      try {
        Clear();

        base.Read(parent);

        ConnectionManager.Read(parent, NxConnectionTypeLevel.EtlFile);

        XmlNode optionsNode = parent.SelectSingleNode(OPTIONS_TAG);
        if (optionsNode != null)
          m_Options.Read(optionsNode);

        ReadFlow(parent, MainEtlFlow, MAIN_FLOW_TAG);
        ReadFlow(parent, OnErrorEtlFlow, ON_ERROR_FLOW_TAG);
        ReadFlow(parent, FinallyEtlFlow, FINALLY_FLOW_TAG);

        // Reapplies m_Name after the flows are read, because Name is read back from the main flow.
        MainEtlFlow.Name = m_Name;

        // Only an outermost read outside undo resets the history. SaveState is called explicitly
        // because InBulkUpdate is still true here, so the Dirty = false that follows saves no
        // snapshot.
        if (!InUndo && !inBulkUpdateSav) {
          UndoManager.Clear();
          UndoManager.SaveState();
          Dirty = false;
        }
      }
      finally {
        InBulkUpdate = inBulkUpdateSav;
      }
    }

    /// <summary>
    /// SelectSingleNode returns null when the tag is absent, and that null is passed straight to
    /// the flow's Read.
    /// </summary>
    protected void ReadFlow(XmlNode parent, CxEtlFlowDefinition etlFlowDefinition, string tagName) {
      XmlNode flowNode = parent.SelectSingleNode(tagName);
      etlFlowDefinition.Read(flowNode);
    }

    /// <summary>
    /// Writes connections, options and the three flows in the same order that Read consumes them;
    /// connections use the EtlFile level, as Read does.
    /// </summary>
    public override void Write(XmlNode parent) {
      base.Write(parent);

      ConnectionManager.Write(parent, NxConnectionTypeLevel.EtlFile);

      XmlElement optionsElement = CxXmlUtils.CreateElement(parent, OPTIONS_TAG);
      m_Options.Write(optionsElement);

      WriteFlow(parent, MainEtlFlow, MAIN_FLOW_TAG);
      WriteFlow(parent, OnErrorEtlFlow, ON_ERROR_FLOW_TAG);
      WriteFlow(parent, FinallyEtlFlow, FINALLY_FLOW_TAG);
    }

    protected void WriteFlow(XmlNode parent, CxEtlFlowDefinition etlFlowDefinition, string tagName) {
      XmlElement flowElement = CxXmlUtils.CreateElement(parent, tagName);
      etlFlowDefinition.Write(flowElement);
    }
    #endregion

    #region Open/Save
    #region Local Files
    /// <summary>
    /// Stores the absolute path in m_FileName but keeps the name as given in m_LastSavedFileName.
    /// I/O errors and an exceeded action limit are shown in a dialog and swallowed, leaving the
    /// file name unchanged; any other failure is wrapped and rethrown.
    /// </summary>
    public void Open(string fileName) {
      try {
        XmlDocument doc = CxXmlUtils.LoadDocument(fileName);
        OpenXml(doc);

        m_FileName = Path.GetFullPath(fileName);
        m_LastSavedFileName = fileName;
        m_Local = true;
      }
      catch (IOException exception) {
        CxExceptionHandler.ShowThreadExceptionDialog(exception);
      }
      catch (ExActionCountLimitExceedException exception) {
        CxExceptionHandler.ShowThreadExceptionDialog(exception);
      }
      catch (Exception exception) {
        throw new ExEncapsulatedException("Error during ETL definition reading. The most probable cause is a wrong file format.", exception);
      }
    }
    #endregion

    #region Remote/Virtual Files
    /// <summary>
    /// Splits the remote path into directory and file, downloads the bytes, loads them as XML and
    /// marks the definition as not local. Every failure is wrapped in the same exception that a
    /// local open uses.
    /// </summary>
    public void OpenRemote(string remoteFileName, CxServerConnectionDefinition connection) {
      try {
        string directory = CxUtils.GetDirectoryName(remoteFileName);
        string file = Path.GetFileName(remoteFileName);
        byte[] content = CxFileTransfer.DownloadFile(connection, directory, file);

        XmlDocument doc = CxXmlUtils.BytesToDoc(content);
        OpenXml(doc);

        m_FileName = remoteFileName;
        m_LastSavedFileName = remoteFileName;
        m_Local = false;
      }
      catch (Exception exception) {
        throw new ExEncapsulatedException("Error during ETL definition reading. The most probable cause is a wrong file format.", exception);
      }
    }
    #endregion

    public void OpenXml(XmlDocument doc) {
      XmlElement rootElement = doc.DocumentElement;

      Read(rootElement);
    }

    /// <summary>
    /// After saving, marks the shared static Etl instance as local.
    /// </summary>
    public void Save(string fileName) {
      Save(fileName, true);

      Etl.Local = true;
    }

    /// <summary>
    /// The name check runs first and may show the editor or throw. With clearDirty set, Dirty =
    /// false records a snapshot that UndoManager.Clear then discards, and SaveState leaves the
    /// saved state as the only entry in the history.
    /// </summary>
    protected void Save(string fileName, bool clearDirty) {
      CheckEtlName();

      XmlDocument doc = GenerateXml();

      CxXmlUtils.SaveDocument(doc, fileName, GetPassword(fileName));

      if (clearDirty) {
        m_FileName = fileName;
        m_LastSavedFileName = fileName;
        Dirty = false;

        UndoManager.Clear();
        UndoManager.SaveState();
      }
    }

    /// <summary>
    /// The document is encrypted before it is turned into UTF-8 bytes, and only when GetPassword
    /// returns a non-empty value. The current time is formatted and passed along with the upload.
    /// </summary>
    public void SaveRemote(string remoteFileName, CxServerConnectionDefinition connection) {
      CheckEtlName();

      XmlDocument doc = GenerateXml();
      string password = GetPassword(remoteFileName);
      if (CxUtils.NotEmpty(password))
        doc = CxXmlUtils.EncryptDoc(doc, password);
      byte[] content = Encoding.UTF8.GetBytes(CxXmlUtils.DocToString(doc));

      string directory = CxUtils.GetDirectoryName(remoteFileName);
      string file = Path.GetFileName(remoteFileName);
      CxFileTransfer.UploadFile(connection, content, CxUtils.FormatDateTime(DateTime.Now), directory, file);

      m_FileName = remoteFileName;
      m_LastSavedFileName = remoteFileName;
      Dirty = false;

      UndoManager.Clear();
      UndoManager.SaveState();

      Etl.Local = false;
    }

    /// <summary>
    /// If the name is empty, the user is warned and the main flow editor is opened. If the name is
    /// still empty afterwards, the save is aborted with ExEtlWithoutNameException; otherwise the
    /// new name marks the definition dirty.
    /// </summary>
    protected void CheckEtlName() {
      if (CxUtils.IsEmpty(Name)) {
        MessageBox.Show(CxUtils.CurrentForm, "ETL name should be set before saving", "Saving", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        MainEtlFlow.Edit(); // Now we can set non-empty ETL name!

        if (CxUtils.IsEmpty(Name))
          throw new ExEtlWithoutNameException();

        Dirty = true;
      }
    }

    /// <summary>
    /// Creates a document whose root element has the etl tag and writes the whole definition into
    /// that element.
    /// </summary>
    public XmlDocument GenerateXml() {
      XmlDocument doc = CxXmlUtils.CreateDocument(ETL_TAG);

      Write(doc.DocumentElement);

      return doc;
    }
    #endregion

    #region Connections
    /// <summary>
    /// Only connection types stored at the EtlFile level make the definition dirty, matching the
    /// level that Write passes to the connection manager.
    /// </summary>
    public void EditConnections(NxConnectionType connectionType) {
      bool Result = ConnectionManager[connectionType].Edit();

      if (Result && CxConnectionManager.GetConnectionTypeLevel(connectionType) == NxConnectionTypeLevel.EtlFile)
        Dirty = true;
    }
    #endregion

    #region Actions
    /// <summary>
    /// Searches the main, on-error and finally flows in that order and returns the first match, or
    /// null if no flow has an action with that name.
    /// </summary>
    public CxAction FindActionByName(string name) {
      CxAction Result = MainEtlFlow.FindActionByName(name);
      if (Result != null)
        return Result;
      else {
        Result = OnErrorEtlFlow.FindActionByName(name);
        if (Result != null)
          return Result;
        else {
          Result = FinallyEtlFlow.FindActionByName(name);
          if (Result != null)
            return Result;
          else
            return null;
        }
      }
    }
    #endregion

    #region Conditions
    /// <summary>
    /// Same search order as FindActionByName: the first flow with a match wins.
    /// </summary>
    public CxCondition FindConditionByActions(CxAction owner, CxAction predecessor) {
      CxCondition Result = MainEtlFlow.FindConditionByActions(owner, predecessor);
      if (Result != null)
        return Result;
      else {
        Result = OnErrorEtlFlow.FindConditionByActions(owner, predecessor);
        if (Result != null)
          return Result;
        else {
          Result = FinallyEtlFlow.FindConditionByActions(owner, predecessor);
          if (Result != null)
            return Result;
          else
            return null;
        }
      }
    }
    #endregion

    #region Comments
    /// <summary>
    /// Same search order as FindActionByName, looking up comments by name.
    /// </summary>
    public CxComment FindComment(string Name) {
      CxComment Result = MainEtlFlow.FindComment(Name);
      if (Result != null)
        return Result;
      else {
        Result = OnErrorEtlFlow.FindComment(Name);
        if (Result != null)
          return Result;
        else {
          Result = FinallyEtlFlow.FindComment(Name);
          if (Result != null)
            return Result;
          else
            return null;
        }
      }
    }
    #endregion

    #region Connections
    /// <summary>
    /// Concatenates the references from all three flows, main flow first, without removing
    /// duplicates.
    /// </summary>
    public IList FindConnectionReferences(CxAbstractConnectionDefinition connection) {
      IList Result1 = MainEtlFlow.FindConnectionReferences(connection);
      IList Result2 = OnErrorEtlFlow.FindConnectionReferences(connection);
      IList Result3 = FinallyEtlFlow.FindConnectionReferences(connection);

      ArrayList Result = new ArrayList();

      Result.AddRange(Result1);
      Result.AddRange(Result2);
      Result.AddRange(Result3);

      return Result;
    }
    #endregion

    #region Get Action Names
    /// <summary>
    /// Gathers names from all three flows, so GetUniqueActionName makes names unique across the
    /// whole ETL, not just the current flow.
    /// </summary>
    public IList GetActionNames() {
      ArrayList actionNames = new ArrayList();

      foreach (CxAction action in m_MainEtlFlow.ActionList)
        actionNames.Add(action.ActionDefinition.Name);
      foreach (CxAction action in m_OnErrorEtlFlow.ActionList)
        actionNames.Add(action.ActionDefinition.Name);
      foreach (CxAction action in m_FinallyEtlFlow.ActionList)
        actionNames.Add(action.ActionDefinition.Name);

      return actionNames;
    }
    #endregion

    #region Export/Import
    /// <summary>
    /// Writes the complete definition plus an exported element holding connDefinition, using the
    /// same password rule as Save. The dirty flag, file name and undo history are left unchanged.
    /// </summary>
    public void ExportConnections(CxConnectionExportImportDefinition connDefinition, string fileName) {
      CheckEtlName();

      XmlDocument doc = GenerateXml();
      XmlElement rootElement = doc.DocumentElement;

      XmlElement exportElement = CxXmlUtils.CreateElement(rootElement, EXPORTED_TAG);
      connDefinition.Write(exportElement);

      CxXmlUtils.SaveDocument(doc, fileName, GetPassword(fileName));
    }

    /// <summary>
    /// Only selected entries are applied. Connections and mailing lists are renamed to the entry's
    /// name before they are added. Each options group replaces this definition's group with the
    /// object from newEtl, and the log options are pointed back at this definition. Dirty is set
    /// once at the end, even when nothing was selected.
    /// </summary>
    public void ImportConnections(CxConnectionExportImportDefinition connDefinition, CxEtl newEtl) {
      CxAbstractConnectionDefinition conn;

      foreach (CxExportableObjectDefinition el in connDefinition.ObjectList) {
        if (!el.Selected)
          continue;

        switch (el.Type) {
          case NxExportableObjectType.Connection:
            el.Object.Name = el.Name;
            conn = (CxAbstractConnectionDefinition)el.Object;
            // A connection that uses a database connection still points back at newEtl, like the log options below.
            if (conn is IxEtlBoundedObject)
              ((IxEtlBoundedObject)conn).Etl = this;
            ConnectionManager[conn.Type].Add(conn);
            break;
          case NxExportableObjectType.MailingList:
            el.Object.Name = el.Name;
            Options.NotifierOptions.AddMailingList((CxMailingListDefinition)el.Object);
            break;
          case NxExportableObjectType.LogProps:
            Options.LogOptions = newEtl.Options.LogOptions;
            Options.LogOptions.Etl = this;
            break;
          case NxExportableObjectType.MailProps:
            Options.NotifierOptions = newEtl.Options.NotifierOptions;
            break;
          case NxExportableObjectType.TimingProps:
            Options.TimingOptions = newEtl.Options.TimingOptions;
            break;
          case NxExportableObjectType.OtherProps:
            Options.OtherOptions = newEtl.Options.OtherOptions;
            break;
          case NxExportableObjectType.UserDefinedProps:
            Options.UserDefinedOptions = newEtl.Options.UserDefinedOptions;
            break;
        }
      }
      Dirty = true;
    }
    #endregion

    #region Diagram Operations
    #region Cut/Copy/Paste
    public bool Cut() {
      bool Result = CurrentEtlFlow.Cut();

      if (Result)
        Dirty = true;

      return Result;
    }

    public void Copy() {
      CurrentEtlFlow.Copy();
    }

    /// <summary>
    /// Runs the paste as a bulk update so the flow's own changes leave no snapshots, then saves one
    /// snapshot through Dirty if anything was pasted.
    /// </summary>
    public bool Paste() {
      bool Result = false;

      bool inBulkUpdateSav = InBulkUpdate;
      InBulkUpdate = true;
      try {
        Result = CurrentEtlFlow.Paste();
      }
      finally {
        InBulkUpdate = inBulkUpdateSav;
      }

      if (Result)
        Dirty = true;

      return Result;
    }
    #endregion

    #region Delete
    public bool Delete() {
      bool Result = CurrentEtlFlow.Delete();

      if (Result)
        Dirty = true;

      return Result;
    }
    #endregion

    #region SetOnHold
    public bool SetIgnoreFlag(bool ignoreFlag) {
      bool Result = CurrentEtlFlow.SetIgnoreFlag(ignoreFlag);

      if (Result)
        Dirty = true;

      return Result;
    }
    #endregion

    #region GetUniqueActionName
    public string GetUniqueActionName(string name) {
      return CxUtils.GetUniqueName(GetActionNames(), name);
    }
    #endregion

    #region GetUniqueCommentName
    /// <summary>
    /// Each call returns a new GUID string, so comment names don't collide and don't depend on
    /// existing names.
    /// </summary>
    public string GetUniqueCommentName() {
      return Guid.NewGuid().ToString();
    }
    #endregion

    #region Duplicate
    /// <summary>
    /// Works like Paste, but Dirty is set even if the flow duplicated nothing.
    /// </summary>
    public void Duplicate(float dX, float dY) {
      bool inBulkUpdateSav = InBulkUpdate;
      InBulkUpdate = true;
      try {
        CurrentEtlFlow.Duplicate(dX, dY);
      }
      finally {
        InBulkUpdate = inBulkUpdateSav;
      }

      Dirty = true;
    }
    #endregion
    #endregion

    // Validation
    #region Validation Routines
    public bool ValidateAll() {
      // Shows the validation dialog, which is disposed afterwards; a true result marks the
      // definition dirty.
      using (CxValidationForm validationForm = new CxValidationForm()) {
        bool Result = validationForm.ShowValidate();

        if (Result)
          Dirty = true;

        return Result;
      }
    }

    /// <summary>
    /// Objects are listed in this order: ETL-level connections, log options, notifier options (only
    /// when used), other options, the three flows, then each flow's validatable actions. The
    /// options come from the static Etl instance.
    /// </summary>
    public IList GetValidatableObjects() {
      ArrayList Result = new ArrayList();

      Result.AddRange(ConnectionManager.AllEtlConnections);
      Result.Add(Etl.Options.LogOptions);
      if (Etl.Options.NotifierOptions.IsUsed)
        Result.Add(Etl.Options.NotifierOptions);
      Result.Add(Etl.Options.OtherOptions);

      Result.Add(MainEtlFlow);
      Result.Add(OnErrorEtlFlow);
      Result.Add(FinallyEtlFlow);
      Result.AddRange(MainEtlFlow.ValidatableActionList);
      Result.AddRange(OnErrorEtlFlow.ValidatableActionList);
      Result.AddRange(FinallyEtlFlow.ValidatableActionList);

      return Result;
    }
    #endregion

    #region Undo/Redo
    public bool InUndo {
      get { return m_InUndo; }
      set { m_InUndo = value; }
    }

    protected bool InBulkUpdate {
      get { return m_InBulkUpdate; }
      set { m_InBulkUpdate = value; }
    }

    public CxUndoManager UndoManager {
      get { return m_UndoManager; }
    }
    #endregion

    /// <summary>
    /// The extension check ignores case. For example, "Flow.ETLX" yields the GUID as password,
    /// while "flow.xml" yields an empty string.
    /// </summary>
    protected string GetPassword(string fileName) {
      return Path.GetExtension(fileName).ToLower() == ".etlx" ? GUID : "";
    }

    #region Diagram Operations
    #region Align
    /// <summary>
    /// The selection is captured before aligning and restored after the redraw, so the same items
    /// stay selected. Nothing is redrawn if the flow reports no change.
    /// </summary>
    public void Align(NxAlignType align) {
      CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(CurrentEtlFlow.EtlView);
      if (CurrentEtlFlow.Align(align)) {
        Dirty = true;

        m_CurrentEtlFlow.Draw(m_CurrentEtlFlow.EtlView);
        selectionDefinition.SetToEtlView();
      }
    }
    #endregion

    #region Distribute
    public void Distribute(NxDistributeType distribute) {
      CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(CurrentEtlFlow.EtlView);
      if (CurrentEtlFlow.Distribute(distribute)) {
        Dirty = true;

        m_CurrentEtlFlow.Draw(m_CurrentEtlFlow.EtlView);
        selectionDefinition.SetToEtlView();
      }
    }
    #endregion

    #region Layout
    /// <summary>
    /// Works like Align, but the view is also scrolled back to the origin after the new layout is
    /// drawn.
    /// </summary>
    public void Layout(NxLayoutDirection direction) {
      CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(CurrentEtlFlow.EtlView);
      if (CurrentEtlFlow.Layout(direction)) {
        Dirty = true;

        m_CurrentEtlFlow.Draw(m_CurrentEtlFlow.EtlView);
        m_CurrentEtlFlow.EtlView.DocPosition = new PointF(0, 0);
        selectionDefinition.SetToEtlView();
      }
    }
    #endregion
    #endregion

    #region FileExists
    public bool FileExists(string fileName) {
      return CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, fileName);
    }
    #endregion

    #region Evaluation Version Restrictions
    /// <summary>
    /// Values below -1 are raised to -1; for example, -5 is stored as -1, meaning unlimited.
    /// </summary>
    public int ActionCountLimit {
      get { return m_ActionCountLimit; }
      set { m_ActionCountLimit = Math.Max(value, UNLIMITED_ACTIONS); }
    }

    /// <summary>
    /// Counts actions in all three flows and fails once the total reaches the limit. For example,
    /// with a limit of 30 and 12 + 10 + 8 actions, it reports the limit exception through the
    /// application's thread exception handler and then throws ExExceptionToIgnore to stop the
    /// caller.
    /// </summary>
    public void CheckActionCount() {
      if (ActionCountLimit != UNLIMITED_ACTIONS)
        if (MainEtlFlow.ActionList.Count + OnErrorEtlFlow.ActionList.Count + FinallyEtlFlow.ActionList.Count >= ActionCountLimit) {
          Exception exception = new ExActionCountLimitExceedException(ActionCountLimit);
          Application.OnThreadException(exception);

          throw new ExExceptionToIgnore(); // To avoid exceeding of actions
        }
    }
    #endregion

    /// <summary>
    /// Applied to the main, on-error and finally flows in turn; MakeActualTimeAsEstimated below
    /// follows the same order.
    /// </summary>
    public void ClearActionActualTime() {
      MainEtlFlow.ClearActionActualTime();
      OnErrorEtlFlow.ClearActionActualTime();
      FinallyEtlFlow.ClearActionActualTime();
    }

    public void MakeActualTimeAsEstimated() {
      MainEtlFlow.MakeActualTimeAsEstimated();
      OnErrorEtlFlow.MakeActualTimeAsEstimated();
      FinallyEtlFlow.MakeActualTimeAsEstimated();
    }

    #region Transfering Routines
    #region Local-Remote (Host) Mix
    /// <summary>
    /// When the shared Etl instance is local, the ETL file itself comes first in the list, followed
    /// by the files each flow reports.
    /// </summary>
    public IList GetFilesList() {
      ArrayList result = new ArrayList();
      if (Etl.Local)
        result.Add(new CxAbstractTransferFile2(GetFileName(), "", "", true, GetFilePath(), "", null));
      IList mainEtlFlowResult = MainEtlFlow.GetFilesList();
      IList onErrorEtlFlowResult = OnErrorEtlFlow.GetFilesList();
      IList finallyEtlFlowResult = FinallyEtlFlow.GetFilesList();

      result.AddRange(mainEtlFlowResult);
      result.AddRange(onErrorEtlFlowResult);
      result.AddRange(finallyEtlFlowResult);

      return result;
    }

    /// <summary>
    /// The connection and remote directory are overridden only when given; otherwise the list's own
    /// defaults stand. The upload dialog offers every file from GetFilesList.
    /// </summary>
    public void UploadEtlFiles(CxServerConnectionDefinition connection, string startDirectory) {
      CxAbstractTransferFileListDefinition files = new CxAbstractTransferFileListDefinition();
      if (connection != null)
        files.Connection = connection;
      if (CxUtils.NotEmpty(startDirectory))
        files.RemoteDirectory = startDirectory;

      IList list = GetFilesList();
      string path = GetFilePath();
      foreach (CxAbstractTransferFile2 file in list)
        files.Add(file);
      files.ShowUploadDialog();
    }

    /// <summary>
    /// Sets the local target to the ETL file's directory before showing the download dialog.
    /// </summary>
    public void DownloadEtlFiles(CxServerConnectionDefinition connection, string startDirectory) {
      CxAbstractTransferFileListDefinition files = new CxAbstractTransferFileListDefinition();
      if (connection != null)
        files.Connection = connection;
      if (CxUtils.NotEmpty(startDirectory))
        files.RemoteDirectory = startDirectory;

      files.LocalDirectory = GetFilePath();

      IList list = new ArrayList();
      foreach (CxAbstractTransferFile2 file in list)
        files.Add(file);

      files.ShowDownloadDialog();
    }
    #endregion

    #region Remote Directory Property
    public string RemoteDirectory {
      get { return m_RemoteDirectory; }
      set { m_RemoteDirectory = value; }
    }
    #endregion
    #endregion

    #region Singleton
    /// <summary>
    /// Created when the class is first used. Its constructor runs Init, so it starts as an empty
    /// Untitled.etlx definition.
    /// </summary>
    protected static CxEtl m_MainEtl = new CxEtl();
    public static CxEtl Etl {
      get {
        return m_MainEtl;
      }
    }
    #endregion
  }
}
