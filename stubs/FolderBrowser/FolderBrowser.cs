// PLACEHOLDER skeleton: to be replaced by the stand-in.
namespace Microsoft.Samples.WinForms.Extras {
  public class FolderBrowser : System.ComponentModel.Component {
    public string DirectoryPath { get { return null; } set {} }
    public string Description { get { return null; } set {} }
    public bool OnlyFilesystem { get; set; }
    public bool OnlySubfolders { get; set; }
    public bool SelectComputer { get; set; }
    public bool SelectFiles { get; set; }
    public bool SelectPrinter { get; set; }
    public bool ShowNetworkFolders { get; set; }
    public bool ShowTextBox { get; set; }
    public System.Windows.Forms.DialogResult ShowDialog() { return System.Windows.Forms.DialogResult.Cancel; }
  }
}
