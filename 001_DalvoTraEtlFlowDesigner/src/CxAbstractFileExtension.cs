/*
 * Named group of file patterns, split on ";", that decides whether a file name matches one of
 * them.
 */
using System.IO;
using System.Collections;


namespace DalvoTra.EtlFlowDesigner
{
	// class for representation of some file extension
	public class CxAbstractFileExtension
	{
		protected string m_ShowName;
		protected IList m_ExtensionList;

		public CxAbstractFileExtension(string showName, string extensions)
		{
			ShowName = showName;
			ExtensionList = CxUtils.DecomposeWithSeparator(extensions, ";");
		}

		public string ShowName
		{
			get { return m_ShowName; }
			set { m_ShowName = value; }
		}

		public IList ExtensionList
		{
			get { return m_ExtensionList; }
			set { m_ExtensionList = value; }
		}
		public override string ToString()
		{
			return ShowName;
		}

		public bool IsRegisterdExtension(string fileName)
		{
			string ext = Path.GetExtension(fileName); 
			// Builds a pattern to compare: "data.csv" gives "*.csv", and "Makefile", which has no
			// extension, gives "*.Makefile". A match is that pattern, the whole name, or "*.*",
			// compared case-sensitively.
			ext = CxUtils.IsEmpty(ext) ? "*." + fileName : "*" + ext;
			foreach(string fileExt in ExtensionList)
				if (fileExt == ext || fileExt == fileName || fileExt == "*.*")
					return true;
			return false;
		}
	}
}
