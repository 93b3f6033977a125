/*
 * Definition of an Oracle loader action. It holds the control file, data file and options, checks
 * that both files exist, and adds both files to the transfer list when the ETL runs locally.
 */
using System.Resources;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner._Standard
{
  public class CxOracleLoaderActionDefinition : CxAbstractConnectActionDefinition
  {
    protected string m_Prefix = null;
    protected string m_ControlFile = null;
    protected string m_DataFile = null;
    protected string m_Options = null;

    public CxOracleLoaderActionDefinition(CxEtl etl) : base(etl)
    {
    }

    public string ControlFile
    {
      get
      {
        return m_ControlFile;
      }
      set
      {
        m_ControlFile = value;
      }
    }

    public string DataFile
    {
      get
      {
        return m_DataFile;
      }
      set
      {
        m_DataFile = value;
      }
    }

    public string Options
    {
      get
      {
        return m_Options;
      }
      set
      {
        m_Options = value;
      }
    }

    public override int GetImageIndex()
    {
      return 6;
    }

    public override string GetToolTip()
    {
      // Adds the connection and both file names to the base tooltip, each on its own line.
      return base.GetToolTip() + string.Format("\nConnection: {0} \nControl file: {1}\nData file: {2}", Connection, m_ControlFile, m_DataFile);
    }

    /// <summary>
    /// Runs base checks first, then the data file and then the control file. The first missing file
    /// throws ExValidationException. Existence is checked through the global options connection.
    /// </summary>
    public override void Validate()
    {
      base.Validate();

      if(!CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, DataFile))
      {
        throw new ExValidationException("Data file to load " + DataFile + " does not exist");
      }
      if(!CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, ControlFile))
      {
        throw new ExValidationException("Control file " + ControlFile + " does not exist");
      }
    }

    /// <summary>
    /// In local mode the data file and then the control file are added. Each path is made absolute
    /// against the ETL file path. In other modes only the base list is returned.
    /// </summary>
    public override IList GetFileList()
    {
      IList ifl = base.GetFileList();
      if(CxEtl.Etl.Local)
      {
        CxAbstractTransferFile2 dtf = new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(DataFile, CxEtl.Etl.GetFilePath()), "", "", true, CxEtl.Etl.GetFilePath(), "", this);
        ifl.Add(dtf);

        CxAbstractTransferFile2 ctf = new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(ControlFile, CxEtl.Etl.GetFilePath()), "", "", true, CxEtl.Etl.GetFilePath(), "", this);
        ifl.Add(ctf);
      }
      return ifl;
    }
    
  }
}
