/*
 * Collects an ETL's connections, mailing lists and option groups as CxExportableObjectDefinition
 * entries and runs export and import around them. Export fills the list from the open ETL, shows
 * the export dialog, asks for a target file and hands the selection to ExportConnections. Import
 * opens the chosen file as a separate CxEtl, fills the list from it, and keeps only the objects
 * named in that file's "exported" element. It then shows the import dialog and passes the result
 * to ImportConnections. Write and SelectExportedOnly share the same object/type/name XML shape.
 */
namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Collections;
	using System.Xml;
	using System.Windows.Forms;

	

	/// <summary>
	/// Definition of object(s) to export 
	/// </summary>
	public class CxConnectionExportImportDefinition : CxAbstractDefinition {
		protected const string OBJECT_TAG = "object";
		protected const string TYPE_TAG = "type";
		protected const string NAME_TAG = "name";

		/// <summary>
		/// Holds CxExportableObjectDefinition entries in the order they were added; ObjectList
		/// returns this same list, so removals through it change this field.
		/// </summary>
		protected ArrayList m_ObjectList = new ArrayList();
		public CxConnectionExportImportDefinition() {
		}

		public IList ObjectList { get { return m_ObjectList; } }

		/// <summary>
		/// Appends without clearing, so calling it twice on one instance duplicates every entry.
		/// The order is six connection types, then mailing lists, then five option groups.
		/// </summary>
		public void PopulateFromEtl(CxEtl etl) {
			AddEtlConnections(NxConnectionType.DbConnection, etl);
			AddEtlConnections(NxConnectionType.MsOlapConnection, etl);
			AddEtlConnections(NxConnectionType.MsBcpConnection, etl);
			AddEtlConnections(NxConnectionType.OracleLoaderConnection, etl);
			AddEtlConnections(NxConnectionType.InformaticaConnection, etl);
			AddEtlConnections(NxConnectionType.DecisionStreamConnection, etl);
			AddEtlMailingLists(etl);
            m_ObjectList.Add(new CxExportableObjectDefinition(NxExportableObjectType.LogProps, etl.Options.LogOptions));
            m_ObjectList.Add(new CxExportableObjectDefinition(NxExportableObjectType.MailProps, etl.Options.NotifierOptions));
            m_ObjectList.Add(new CxExportableObjectDefinition(NxExportableObjectType.TimingProps, etl.Options.TimingOptions));
            m_ObjectList.Add(new CxExportableObjectDefinition(NxExportableObjectType.OtherProps, etl.Options.OtherOptions));
            m_ObjectList.Add(new CxExportableObjectDefinition(NxExportableObjectType.UserDefinedProps, etl.Options.UserDefinedOptions));
		}

		protected void AddEtlConnections(NxConnectionType connectionType, CxEtl etl) {
			foreach (CxAbstractConnectionDefinition connection in etl.ConnectionManager[connectionType].ConnectionList) {
				CxExportableObjectDefinition def = new CxExportableObjectDefinition(NxExportableObjectType.Connection, connection);
				m_ObjectList.Add(def);
			}
		}

		protected void AddEtlMailingLists(CxEtl etl) {
			foreach (CxMailingListDefinition list in etl.Options.NotifierOptions.MailingLists) {
				CxExportableObjectDefinition def = new CxExportableObjectDefinition(NxExportableObjectType.MailingList, list);
				m_ObjectList.Add(def);
			}
		}

		/// <summary>
		/// Returns whether the dialog ended with success; the using block disposes the dialog
		/// either way.
		/// </summary>
		protected bool AskForExport() {
			using (CxConnectionExportDialog dlg = new CxConnectionExportDialog()) {
				dlg.Definition = this;
				dlg.Edit();
				return dlg.Success;
			}
		}

		/// <summary>
		/// Nothing is written if either the dialog or the save-file prompt is cancelled; targetPath
		/// starts empty and is filled through the ref argument.
		/// </summary>
		public static void Export() {
			CxConnectionExportImportDefinition def = new CxConnectionExportImportDefinition();
			def.PopulateFromEtl(CxEtl.Etl);
			if (def.AskForExport()) {
				string targetPath = "";
				if (CxUtils.ShowSaveFileDialog(ref targetPath, "Encrypted ETL files (*.etlx)|*.etlx|Unencrypted ETL files (*.etl)|*.etl|All files (*.*)|*.*", "etlx", "Save File With Connections As", new CxHelpHandlerWrapper((CxBaseForm)CxUtils.MainForm, "Saving_ETL_Files.htm"))) {
					CxEtl.Etl.ExportConnections(def, targetPath);
				}							 
			}
		}


		/// <summary>
		/// Each row's Tag holds its definition. AquireDataFromListView, CheckListViewSelection and
		/// FindItemByDefinition use it to map rows back to objects.
		/// </summary>
		public void FillListView(ListView listView) {
			listView.Items.Clear();
			foreach (CxExportableObjectDefinition item in ObjectList) {
				ListViewItem listViewItem = new ListViewItem(item.GetCells());
				listViewItem.Tag = item;
				listView.Items.Add(listViewItem);
				// Set after the row is added to the list.
				listViewItem.Checked = item.Selected;
			}
		}

		public void AquireDataFromListView(ListView listView) {
			foreach (ListViewItem listViewItem in listView.Items) {
				CxExportableObjectDefinition item = ((CxExportableObjectDefinition)listViewItem.Tag);
				item.Selected = (listViewItem.Checked);
			}
		}

		public override void Read(XmlNode parent) {
			base.Read(parent);
		}

		/// <summary>
		/// Only selected objects are written, as an object element with the type's integer value
		/// and the object name; for example, a type whose value is 3 is stored as the text "3".
		/// </summary>
		public override void Write(XmlNode parent) {
			base.Write(parent);
			foreach (CxExportableObjectDefinition exportDef in ObjectList) {
				if (exportDef.Selected) {
					XmlElement element = CxXmlUtils.CreateElement(parent, OBJECT_TAG);
					CxXmlUtils.AppendTextElement(element, TYPE_TAG, "" + (int)exportDef.Type);
					CxXmlUtils.AppendTextElement(element, NAME_TAG, exportDef.ObjectName);
				}
			}
		}

		/// <summary>
		/// The same file is read twice, once as a CxEtl to build the object list and once as raw
		/// XML to find which objects were exported.
		/// </summary>
		public static void Import() {
			string fileName = "";
            if (CxUtils.ShowOpenExistingFileDialog(ref fileName, "ETL files (*.etlx;*.etl)|*.etlx;*.etl|All files (*.*)|*.*", "etlx", "Select File With Objects to Import", new CxHelpHandlerWrapper((CxBaseForm)CxUtils.MainForm, "Using GS ETLFlowDesigner_3_10.htm"))) {
				CxConnectionExportImportDefinition user = new CxConnectionExportImportDefinition();
				CxEtl srcEtl = new CxEtl();
				srcEtl.Open(fileName);
				user.PopulateFromEtl(srcEtl);
				XmlDocument doc = CxXmlUtils.LoadDocument(fileName);
				user.SelectExportedOnly(srcEtl, doc);
				if (user.AskForImport()) {
					CxEtl.Etl.ImportConnections(user, srcEtl);
				}			
			}
		}

		/// <summary>
		/// Uses Selected as a temporary marker. If the "exported" element or its object children
		/// are missing, it returns early, leaving the full list with every entry unselected.
		/// Otherwise only matched objects stay, and all of them end unselected.
		/// </summary>
		protected void SelectExportedOnly(CxEtl etl, XmlDocument doc) {
			foreach (CxExportableObjectDefinition item in ObjectList) {
				item.Direction = NxExportImportDirection.Import;
				item.Selected = false;
			}
			XmlNode exportedNode = doc.DocumentElement.SelectSingleNode("exported");
			if (exportedNode == null) {
				return;
			}
			XmlNodeList objNodes = exportedNode.SelectNodes(OBJECT_TAG);
			if (objNodes.Count == 0) {
				return;
			}
			for (int i = 0; i < objNodes.Count; i++) {
				XmlNode objNode = objNodes[i];
				string typeStr = CxXmlUtils.ReadTextElement(objNode, TYPE_TAG);
				string name = CxXmlUtils.ReadTextElement(objNode, NAME_TAG);
				// A type text that cannot be parsed becomes 0.
				NxExportableObjectType type = (NxExportableObjectType)CxUtils.ParseInt(typeStr, 0);
				CxExportableObjectDefinition def = FindObject(name, type);
				if (def != null) {
					def.Selected = true;
				}
			
			}
			// Runs backwards so a removal does not shift entries still to be visited. For example,
			// 5 entries with 2 matches leave 2 unselected entries.
			for (int i = ObjectList.Count - 1; i >= 0; i--) {
				CxExportableObjectDefinition def = (CxExportableObjectDefinition)ObjectList[i];
				if (def.Selected) {
					def.Selected = false;
				} else {
				   ObjectList.Remove(def);
				}
			}
			
		}

		/// <summary>
		/// Returns the first entry whose name matches exactly (case-sensitive) and whose type
		/// matches, or null.
		/// </summary>
		public CxExportableObjectDefinition FindObject(string name, NxExportableObjectType type) {
			foreach (CxExportableObjectDefinition objDef in ObjectList) {
				if (objDef.ObjectName == name && objDef.Type == type) {
					return objDef;
				}
			}
			return null;
		}

		protected bool AskForImport() {
			using (CxConnectionImportDialog dlg = new CxConnectionImportDialog()) {
				dlg.Definition = this;
				dlg.Edit();
				return dlg.Success;
			}
		}

		/// <summary>
		/// Throws on the first problem: no row is checked, def.Check rejects an entry, or a checked
		/// object uses a connection whose row is present but unchecked. Connections with no row in
		/// the list are not checked.
		/// </summary>
		public void CheckListViewSelection(ListView listView) {
			if (listView.CheckedItems.Count < 1) {
				throw new ExValidationException("You should select at least one object to go further");
			}
			foreach (ListViewItem itemView in listView.CheckedItems) {
				CxExportableObjectDefinition def = (CxExportableObjectDefinition)itemView.Tag;
				def.Check(this, listView);
				IxConnectionUser user = def.Object as IxConnectionUser;
				if (user != null) {
					IList userConnections = user.ConnectionList;
					foreach (CxAbstractConnectionDefinition conn in userConnections) {
						ListViewItem connItem = FindItemByDefinition(listView, conn);
						if (connItem != null && !connItem.Checked) {
							throw new ExValidationException(string.Format("You should select {0} connection because it used by {1} {2}", conn.Name, def.ObjectName, def.TypeDescription));
						}
					}
				}		

			}
		}

		public ListViewItem FindItemByDefinition(ListView listView, IxDefinition definition) {
			foreach (ListViewItem item in listView.Items) {
				// Compares the wrapped object by reference.
				if (((CxExportableObjectDefinition)item.Tag).Object == definition) {
					return item;
				}
			}
			return null;
		}
	}
}
