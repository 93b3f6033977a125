/*
 * Edit dialog for the SQL-to-CSV action: it adds an output file field with a browse button that
 * opens a local or remote save dialog depending on whether the ETL runs locally, and it makes the
 * output file mandatory.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner._Standard
    {
    /// <summary>
    /// Summary description for CxSqlToCsvActionDialog.
    /// </summary>
    public partial class CxSqlToCsvActionDialog : CxAbstractSqlActionDialog
        {
        protected TextBox edOutputFileName;
        protected Label lbOutputFileName;
        protected Button btBrowseOutput;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CxSqlToCsvActionDialog()
            {
            // required for Win Form Designer support
            InitializeComponent();
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            if( disposing)
                {
                if(components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose( disposing );
            }

        /// <summary>
        /// In local mode the chosen path is written into edOutputFileName, relative to the ETL file
        /// path. In remote mode the current "OutputFileName" value seeds the remote dialog, which
        /// uses the global connection, and the value is written back only when that dialog returns
        /// true, so cancelling keeps the old value.
        /// </summary>
        private void btBrowseOutput_Click(object sender, System.EventArgs e)
            {
            string filter = "CSV files (*.csv)|*.csv| All Files (*.*)|*.*";
            string extension = "*.csv";
            string title = "Save Output File";

            if( CxEtl.Etl.Local )
                CxUtils.BrowseForSaveFileNameWithRelativePath( edOutputFileName, 
                    filter, extension, title, CxEtl.Etl.GetFilePath(), null );
            else
                {
                string remote = this[ "OutputFileName" ];
                if( CxSaveRemoteFileForm.ShowSaveFileDialog( ref remote, 
                    filter, extension, title, CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false, null ) )
                    this[ "OutputFileName" ] = remote;
                }
            }

        /// <summary>
        /// Adds OutputFileName to whatever the base class already treats as mandatory.
        /// </summary>
        protected override bool IsMandatory( string name )
            {
            return ( name == "OutputFileName" ) || base.IsMandatory (name);
            }
        }
    }
