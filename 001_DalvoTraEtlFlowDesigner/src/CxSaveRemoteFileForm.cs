/*
 * Provides a save-to-remote-server file dialog on top of the shared remote-file form base. The
 * designer setup renames the inherited action button to "Save" and adjusts the inherited editors.
 * DoSelectFile checks the entered name before letting the base finish the selection.
 * ShowSaveFileDialog builds a form and hands the call to the base ShowFileDialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DalvoTra.EtlFlowDesigner
{
    public class CxSaveRemoteFileForm : CxAbstractRemoteFileForm
    {
        private System.ComponentModel.Container components = null;

        public CxSaveRemoteFileForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose (disposing true), and the
        /// base always gets to release its own resources afterwards.
        /// </summary>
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

        #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxSaveRemoteFileForm));
      panel1.SuspendLayout();
      pnLeft.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbFilesMask)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edRemoteFile)).BeginInit();
      this.SuspendLayout();
      panel1.Visible = true;
      pnLeft.Visible = true;
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbFilesMask.Properties.CycleOnDblClick = false;
      cbFilesMask.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
      cbFilesMask.Properties.ShowPopupShadow = false;
      cbFilesMask.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      cbFilesMask.TabIndex = 9;
      cbFilesMask.Visible = true;
      lbRemoteDirectory.Visible = true;
      lbRemoteFiles.Visible = true;
      lbRemoteFile.Visible = true;
      lbRemoteFilesType.TabIndex = 8;
      lbRemoteFilesType.Visible = true;
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
      cbConnectionName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Up));
      cbConnectionName.Properties.Buttons.Add(new EditorButton());
      cbConnectionName.Properties.CycleOnDblClick = false;
      cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
      cbConnectionName.Properties.ShowPopupShadow = false;
      cbConnectionName.Visible = true;
      tvRemoteDirectories.Visible = true;
      tvRemoteFiles.Visible = true;
      btCancel.Visible = true;
      this.ilFileSystem.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileSystem.ImageStream")));
      edRemoteFile.TabIndex = 1;
      edRemoteFile.Visible = true;
      lbConnectionName.Visible = true;
      btFile.Text = "Save";
      btFile.Visible = true;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(564, 272);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnLeft,
        this.panel1});
      this.Name = "CxSaveRemoteFileForm";
      this.Text = "CxSaveRemoteFile";
      this.panel1.ResumeLayout(false);
      this.pnLeft.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cbFilesMask)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edRemoteFile)).EndInit();
      this.ResumeLayout(false);

    }
        #endregion

        #region Base Class Overrides
        /// <summary>
        /// Each check can only block the save. An empty name warns. A name that IsFileExistInList
        /// reports as present asks to replace it, and No blocks. If either blocks, focus returns to
        /// the file name editor instead of calling the base.
        /// </summary>
        public override void DoSelectFile()
        {
            string rem_file = GetFileNameWithExtension(this["RemoteFile"]);
            bool file_exist = IsFileExistInList(rem_file);
            // Starts true and is only ever cleared, so either check can veto the save.
            bool refresh = true;
            if (CxUtils.IsEmpty(rem_file))
            {
                MessageBox.Show(this, "File name is empty. Please select file name.", 
                  "Save Remote File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                refresh = false;
            }
            if (file_exist)
            {
                if (MessageBox.Show(this, "File " + rem_file + " already exists. " + 
                  "\nDo you want to replace it?", "Save Remote File Error", 
                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        refresh = false;
            }
            if (refresh)
              base.DoSelectFile();
            else
              this.edRemoteFile.Focus();    
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// fileName is passed by ref straight into ShowFileDialog, so whatever that method assigns
        /// reaches the caller, and its result is returned unchanged.
        /// </summary>
        public static bool ShowSaveFileDialog(ref string fileName, string filter, 
            string defaultExt, string title, CxServerConnectionDefinition initalConnection, 
            bool showConnection, bool returnFullSeverPath, string helpTopic)
        {
          CxSaveRemoteFileForm form = new CxSaveRemoteFileForm();
          return form.ShowFileDialog(ref fileName, filter, defaultExt, 
            title, initalConnection, showConnection, returnFullSeverPath, helpTopic);
        }
        #endregion
  }
}
