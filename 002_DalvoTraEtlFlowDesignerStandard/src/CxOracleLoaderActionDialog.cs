/*
 * Editor form for an Oracle loader action. It adds text fields and browse buttons for the control
 * and data files, plus an options box. In local mode a browse fills the text box with a path
 * relative to the ETL file path. Otherwise it opens a remote file dialog through the global
 * connection and writes the chosen name through the form's indexer. Both files are required.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner._Standard
{
  public partial class CxOracleLoaderActionDialog : CxAbstractConnectActionDialog
  {
    protected System.Windows.Forms.Button btBrowseControlFile;
    protected System.Windows.Forms.TextBox edControlFile;
    protected System.Windows.Forms.Label lbControlFile;
    protected System.Windows.Forms.Button btBrowseDataFile;
    protected System.Windows.Forms.TextBox edDataFile;
    protected System.Windows.Forms.Label lbDataFile;
    protected System.Windows.Forms.Label lbOptions;
    protected System.Windows.Forms.RichTextBox rtOptions;
    private System.ComponentModel.IContainer components = null;

    public CxOracleLoaderActionDialog()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    private void btBrowseControlFile_Click(object sender, System.EventArgs e)
    {
      string filter = "Control Files (*.ctl)|*.ctl| All Files (*.*)|*.*";
      string defaultExt = "*.ctl";
      string title = "Open Control File";
      
      if (CxEtl.Etl.Local)
        CxUtils.BrowseForOpenFileNameWithRelativePath(edControlFile, filter, defaultExt, title, CxEtl.Etl.GetFilePath(), null);
      else
      {
        // The current value seeds the remote dialog, and it is replaced only when the dialog
        // returns true.
        string fileName = this["ControlFile"];
        if (CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName,
          filter, defaultExt, title, CxGlobalOptionsDefinition.GlobalOptions.Connection))
          this["ControlFile"] = fileName;

      }
    }

    private void btBrowseDataFile_Click(object sender, System.EventArgs e)
    {
      // Same flow as the control-file browse, but with a CSV filter and the DataFile field.
      string filter = "CSV Files (*.csv)|*.csv| All Files (*.*)|*.*";
      string defaultExt = "*.csv";
      string title = "Open Data File";
      
      if (CxEtl.Etl.Local)
        CxUtils.BrowseForOpenFileNameWithRelativePath(edDataFile, filter, defaultExt,title, CxEtl.Etl.GetFilePath(), null);
      else
      {
        string fileName = this["DataFile"];
        if (CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName,
          filter, defaultExt, title, CxGlobalOptionsDefinition.GlobalOptions.Connection))
          this["DataFile"] = fileName;

      }
    }

    protected override bool IsMandatory(string name)
    {
      // Both file fields must be filled; other names defer to the base rules.
      if(name == "ControlFile" || name == "DataFile") return true;
      return base.IsMandatory (name);
    }

    protected override NxConnectionType GetConnectionType(Control control)
    {
      // Every connection control on this form uses the Oracle loader connection type.
      return NxConnectionType.OracleLoaderConnection;
    }

  }
}
