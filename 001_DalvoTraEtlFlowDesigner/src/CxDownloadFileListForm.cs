using System;
using System.Data;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Download sibling of CxUploadFileListForm: the checked remote files are fetched into the
    /// local directory.
    /// </summary>
    public class CxDownloadFileListForm : DalvoTra.EtlFlowDesigner.CxAbstractTransferFileListDialog
    {
        private System.ComponentModel.Container components = null;

        public CxDownloadFileListForm()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btTransfer
            // 
            this.btTransfer.Text = "Download";
            this.btTransfer.Click += new System.EventHandler(this.btTransfer_Click);
            // 
            // CxDownloadFileListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.MinimumSize = new System.Drawing.Size(700, 300);
            this.Name = "CxDownloadFileListForm";
            this.Text = "Download Files";
            this.ResumeLayout(false);

        }
    #endregion

        /// <summary>
        /// The download form keeps the local directory editor: the remote and local editors share
        /// the room up to the Refresh button.
        /// </summary>
        protected override void AlterContents()
        {
            base.AlterContents();
            edRemoteDirectory.Width = (btRefresh.Left - edRemoteDirectory.Left - 10) / 2;
            edLocalDirectory.Left = edRemoteDirectory.Left + edRemoteDirectory.Width + 5;
            lbLocalDirectory.Left = edLocalDirectory.Left;
            edLocalDirectory.Width = btRefresh.Left - edLocalDirectory.Left - 5;
        }

        private void btTransfer_Click(object sender, System.EventArgs e)
        {
            Download();
        }

        protected void Download()
        {
            using (CxBaseForm.CxWaitCursor wCursor = new CxBaseForm.CxWaitCursor())
            {
                try
                {
                    RefreshData();

                    SetProgress(0, "");

                    long totalSize = 0;
                    long alreadySize = 0;
                    // The starting total is the definition's remote size; the sizes of unchecked
                    // rows are taken off below so only selected files count toward progress.
                    long allowedFilesSize = long.Parse(TransferFileListDefinition.RemoteSize);

                    foreach (DataRow row in m_Table.Rows)
                    {
                        if (row[gcNeedProcess.FieldName].ToString() == bool.FalseString)
                            totalSize += (!CxUtils.IsEmpty(row[gcRemoteFileSize.FieldName].ToString())) ? long.Parse(row[gcRemoteFileSize.FieldName].ToString()) : 0;
                    }

                    allowedFilesSize -= totalSize;

                    foreach (DataRow row in m_Table.Rows)
                    {
                        if (row[gcNeedProcess.FieldName].ToString() == bool.TrueString)
                        {
                            // The local file sits under the chosen local directory at the remote
                            // file's relative path, as the definition maps it.
                            string localFile = CxUtils.AddLastSlash(CxUtils.AddLastSlash(this["LocalDirectory"]) + row[gcLocalFilePath.FieldName].ToString()) + row[gcLocalFileName.FieldName].ToString();
                            int remoteFileSize = int.Parse(CxUtils.Nvl(row[gcRemoteFileSize.FieldName].ToString(), "0"));
                            string remoteFileDate = row[gcRemoteFileDate.FieldName] is DateTime ? CxUtils.FormatDateTime((DateTime)row[gcRemoteFileDate.FieldName]) : "";

                            alreadySize += remoteFileSize;
                            if (NeedToTransfer(row))
                                CxFileTransfer.DownloadFile(Connection, localFile, row[gcRemoteFilePath.FieldName].ToString(), row[gcRemoteFileName.FieldName].ToString(), remoteFileDate, remoteFileSize);

                            int iPercents = (allowedFilesSize != 0) ? (int)(100L * alreadySize / allowedFilesSize) : 0;
                            SetProgress(iPercents, String.Format("Downloaded file {0} ...", row[gcRemoteFileName.FieldName].ToString()));
                        }
                    }
                }
                finally
                {
                    // The grid is refreshed and the bar reset even when a download throws.
                    RefreshData();
                    SetProgress(0, "");
                }
            }
        }

        protected override string GetFormTopic()
        {
            return "Using GS ETLFlowDesigner_3_12.htm";
        }
    }
}
