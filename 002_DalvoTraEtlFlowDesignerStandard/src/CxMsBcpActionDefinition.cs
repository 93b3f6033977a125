/*
 * Describes a bulk-copy action: a direction, a data file, a format file, a query or table, and
 * options, all kept as strings. Validate checks that the files exist through the global options
 * connection, then checks the SQL syntax through the action's bcp connection. When the ETL is
 * local, GetFileList adds the format file to the files to transfer, and for imports also the data
 * file, with relative paths resolved against the ETL's file path.
 */
using System.Collections;
namespace DalvoTra.EtlFlowDesigner._Standard {
	public class CxMsBcpActionDefinition : CxAbstractConnectActionDefinition {		
		/// <summary>
		/// Export defaults to "true" and Import to empty, so a new action starts as an export. The
		/// tooltip reads only Export, while Validate, ValidateSql and GetFileList read only Import,
		/// so the two flags must be kept in step.
		/// </summary>
		protected string m_Export = "true";
		protected string m_Import = "";
		protected string m_File = "";
		protected string m_FormatFile = "";
		protected string m_Query = "";
		protected string m_Options = "";
	
		public CxMsBcpActionDefinition(CxEtl etl) : base(etl) {}
		public override int GetImageIndex() {
			return CxImageListForm.MSBCP_ICON_INDEX;
		}

		public string Export {
			get { return m_Export; }
			set { m_Export = value; }
		}
		public string Import {
			get { return m_Import; }
			set { m_Import = value; }
		}
		public string File {
			get { return m_File; }
			set { m_File = value; }
		}
		public string FormatFile {
			get { return m_FormatFile; }
			set { m_FormatFile = value; }
		}
		public string Query {
			get { return m_Query; }
			set { m_Query = value; }
		}
		public string Options {
			get { return m_Options; }
			set { m_Options = value; }
		}

		public override string GetToolTip() {
			return base.GetToolTip() +
				"\nDirection: " + (this.m_Export == "true" ? "Export" : "Import") +
				(this.m_Export == "true" ? "\nOutput file: " : "\nInput file: ") + m_File +
				"\nFormat file: " + m_FormatFile +
				"\nQuery: " + m_Query;
		}
		public override void Validate() {
			base.Validate();
			// The data file must already exist only for an import; on export it is the output
			// file.
			if (this.Import == "true" && !CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, this.File)) {
				throw new ExValidationException(
					"Data file to import " + this.File + " does not exist");
			}
			if (!CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, this.FormatFile)) {
				throw new ExValidationException(
					"Format file " + this.FormatFile + " does not exist");
			}
			this.ValidateSql();
		}
		public void ValidateSql() {
			// For an import, Query holds a table name, which is wrapped so it can be checked:
			// "dbo.Orders" becomes "select * from dbo.Orders". For an export, the text is checked
			// as written.
			string sql = (this.Import == "true") ?
				"select * from " + this.Query : 
				this.Query;
			((CxMsBcpConnectionDefinition)m_Connection).ValidateSql(sql);
		}
		public override IList GetFileList() {
			IList list = base.GetFileList();
			if (CxEtl.Etl.Local) {
				if (this.Import == "true") {
					list.Add(new CxAbstractTransferFile2(
                        CxUtils.ConvertIntoAbsolutePath(this.File, CxEtl.Etl.GetFilePath()), "", "", true, CxEtl.Etl.GetFilePath(), "", this));
				}
				list.Add(new CxAbstractTransferFile2(
                    CxUtils.ConvertIntoAbsolutePath(this.FormatFile, CxEtl.Etl.GetFilePath()), "", "", true, CxEtl.Etl.GetFilePath(), "", this));
			}
			return list;
		}
		protected enum NxExportOrImport { Export, Import };
	}





}
