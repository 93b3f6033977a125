// Stand-in for Microsoft.Samples.WinForms.Extras.FolderBrowser (a sample class, not available): the members
// CxUtils.ShowFolderDialog calls, on System.Windows.Forms.FolderBrowserDialog. The shell-browsing flags are kept only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.Samples.WinForms.Extras
{
	public class FolderBrowser : Component
	{
		private FolderBrowserDialog m_Dialog = new FolderBrowserDialog();

		public string DirectoryPath
		{
			get { return m_Dialog.SelectedPath; }
			set { m_Dialog.SelectedPath = value; }
		}

		public string Description
		{
			get { return m_Dialog.Description; }
			set { m_Dialog.Description = value; }
		}

		public bool OnlyFilesystem { get; set; }
		public bool OnlySubfolders { get; set; }
		public bool SelectComputer { get; set; }
		public bool SelectFiles { get; set; }
		public bool SelectPrinter { get; set; }
		public bool ShowNetworkFolders { get; set; }

		/// <summary>
		/// Only stored, like the flags above: the wrapped dialog never gets it, so no edit box
		/// appears, unlike the sample class.
		/// </summary>
		public bool ShowTextBox { get; set; }

		public DialogResult ShowDialog()
		{
			return m_Dialog.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) m_Dialog.Dispose();
			base.Dispose(disposing);
		}
	}
}
