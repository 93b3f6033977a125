/*
 * Holds the columns shared by every run-time log record and binds the record to a DataRow so a
 * dialog can page through its table. Assigning DataRow stores the row and calls ReadDataRow on it
 * at once. MoveByDataTable reassigns DataRow to a neighbouring row and forwards the step to the
 * row list mover. Subclasses supply the ordered label/value list through GetViewableProperties,
 * which the dialog reads through ViewableProperties.
 */
using System;
using System.Collections.Specialized;

using DalvoTra.EtlFlowDesigner;

using System.Data;

namespace DalvoTra.EtlLogViewer {
    public abstract class CxAbstractRtaLogDefinition :
        CxAbstractDefinition {

        protected string m_TimeStart;
        protected string m_TimeEnd;
        protected string m_Duration;
        protected string m_SuccessFlg;
        protected string m_ErrorDesc;
        protected string m_Warning;

		protected DataRow m_DataRow;
		protected IxRowListMover m_RowListMover;
        /// <summary>
        /// The shown subclasses build a new collection on every call, so values read after a move
        /// reflect the current row.
        /// </summary>
        protected abstract NameValueCollection GetViewableProperties();

        public CxAbstractRtaLogDefinition() { }

        public string Time_Start {
            get { return m_TimeStart; }
            set { m_TimeStart = value; }
        }
        public string Time_End {
            get { return m_TimeEnd; }
            set { m_TimeEnd = value; }
        }
        public string Duration {
            get { return m_Duration; }
            set { m_Duration = value; }
        }
        public string Success_Flg {
            get { return m_SuccessFlg; }
            set { m_SuccessFlg = value; }
        }
        public string Error_Desc {
            get { return m_ErrorDesc; }
            set { m_ErrorDesc = value; }
        }
        public string Warning {
            get { return m_Warning; }
            set { m_Warning = value; }
        }
		public DataRow DataRow {
			get { return m_DataRow; }
            // Assigning a row also re-reads the fields from it, which is how MoveByDataTable
            // refreshes the definition.
            set {
                m_DataRow = value;
                ReadDataRow(m_DataRow);
            }
        }
        public IxRowListMover RowListMover {
            get { return m_RowListMover; }
            set { m_RowListMover = value; }
        }

        /// <summary>
        /// Only the two free-text columns are editable; every other property is display-only.
        /// </summary>
        protected override bool IsEditable(string name) {
            return name == "Error_Desc" || name == "Warning";
        }

        public NameValueCollection ViewableProperties {
            get { return GetViewableProperties(); }
        }

		/// <summary>
		/// The dialog is disposed when Edit returns, and its result is passed straight through.
		/// </summary>
		public virtual bool Edit() {
            using (CxAbstractRtaLogDialog rtaLogDialog = new CxAbstractRtaLogDialog()) {
                rtaLogDialog.Definition = this;
                return rtaLogDialog.Edit();
            }
        }

        public bool IsTop() {
			int id = CxUtils.IndexOfDataRow(m_DataRow);
			return id == 0;
		}
        public bool IsBottom() {
			int id = CxUtils.IndexOfDataRow(m_DataRow);
			return id == m_DataRow.Table.Rows.Count - 1;
		}
        /// <summary>
        /// Clamps the target index to the table: with 5 rows, index 4 and delta +1, Min(Max(5, 0),
        /// 4) gives 4 and the row stays put. The unclamped delta is still passed to MoveBy.
        /// </summary>
        public void MoveByDataTable(int delta) {
			DataRowCollection dataRows = m_DataRow.Table.Rows;
			int id = CxUtils.IndexOfDataRow(m_DataRow);
			id = Math.Min(Math.Max(id + delta, 0), dataRows.Count - 1);
			DataRow = dataRows[id];
			m_RowListMover.MoveBy(delta);
		}

        /// <summary>
        /// Duration maps to a fixed node name; every other property uses the base mapping.
        /// </summary>
        protected override string GetNodeName(string propertyName) {
            return propertyName == "Duration" ?
                "F_DUR__DURATION"
                : base.GetNodeName(propertyName);
        }
    }
}
