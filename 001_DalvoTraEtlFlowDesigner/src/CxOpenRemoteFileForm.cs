/*
 * Open-file variant of the remote file dialog. Its designer setup loads the file icons into the
 * inherited image list and relabels the inherited select button "Open". The static helpers form a
 * chain of overloads: each shorter one fills in defaults (no connection choice, no full server
 * path, empty help topic) and calls the next. The last one builds a new form and hands every
 * argument to the inherited ShowFileDialog, whose boolean is returned.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Open variant of the remote file dialog: the select button reads "Open".
    /// </summary>
    public class CxOpenRemoteFileForm : CxAbstractRemoteFileForm
    {
        private System.ComponentModel.Container components = null;

        public CxOpenRemoteFileForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Only an explicit Dispose call releases the components container, which stays null unless
        /// the designer creates it. The base call always runs, so the inherited controls are
        /// released on both paths.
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxOpenRemoteFileForm));
      this.SuspendLayout();
      this.ilFileSystem.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileSystem.ImageStream")));
      btFile.Text = "Open";
      this.Name = "CxOpenRemoteFileForm";
      this.Text = "CxOpenRemoteFile";
      this.ResumeLayout(false);

    }
        #endregion

        #region Helper Methods
        /// <summary>
        /// This overload passes false for both showConnection and returnFullSeverPath.
        /// </summary>
        public static bool ShowOpenFileDialog(ref string fileName, string filter, 
            string defaultExt, string title, CxServerConnectionDefinition initalConnection)
        {
          return ShowOpenFileDialog(ref fileName, filter, defaultExt, title, initalConnection, false, false);
        }

        public static bool ShowOpenFileDialog(ref string fileName, string filter, 
            string defaultExt, string title, CxServerConnectionDefinition initalConnection, 
            bool showConnection, bool returnFullSeverPath)
        {
          // An empty string is passed as the help topic.
          return ShowOpenFileDialog(ref fileName, filter, defaultExt, title, initalConnection, showConnection, returnFullSeverPath, "");
        }

        /// <summary>
        /// fileName is passed on by ref, so ShowFileDialog can replace the caller's value.
        /// </summary>
        public static bool ShowOpenFileDialog(ref string fileName, string filter, 
            string defaultExt, string title, CxServerConnectionDefinition initalConnection, 
            bool showConnection, bool returnFullSeverPath, string helpTopic)
        {
          // A new form is built on every call, so no dialog state carries over from one call to
          // the next.
          CxOpenRemoteFileForm form = new CxOpenRemoteFileForm();
          return form.ShowFileDialog(ref fileName, filter, defaultExt, 
            title, initalConnection, showConnection, returnFullSeverPath, helpTopic);
        }
        #endregion
  }
}
