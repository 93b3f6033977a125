/*
 * Shows one run-time log record as a column of read-only label/value rows plus the error and
 * warning texts, and lets the user step to neighbouring rows and copy everything to the clipboard.
 * GenerateControls builds the rows on its first call, made on Load, and on later calls only
 * rewrites their text. The Next and Prev buttons move the definition through its DataTable, then
 * RefreshControls reloads from the definition and regenerates. SetControlState disables whichever
 * button would run past either end of the table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using System.Collections.Specialized;

namespace DalvoTra.EtlLogViewer {
    public partial class CxAbstractRtaLogDialog :
        CxAbstractPropsDialog {

        protected const int LEFT_MARGIN = 10;
        protected const int TOP_MARGIN = 10;
        protected const int HOR_SHIFT = 0;
        protected const int VERT_SHIFT = 5;

        protected System.Windows.Forms.Panel pnMemos;
        protected System.Windows.Forms.Panel pnProps;
        protected System.Windows.Forms.Label lbError_Desc;
        protected System.Windows.Forms.Label lbWarning;
        private System.Windows.Forms.Panel pnRight;
        private System.Windows.Forms.Button btCopy;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btPrev;
        protected System.Windows.Forms.Label lbSample;
        protected System.Windows.Forms.TextBox edSample;
        protected System.Windows.Forms.RichTextBox rtError_Desc;
        protected System.Windows.Forms.RichTextBox rtWarning;

        /// <summary>
        /// Cleared after the first GenerateControls; row controls are created once and reused by
        /// index afterwards, so reuse relies on the property count staying the same while the
        /// dialog is open.
        /// </summary>
        protected bool m_FirstTime = true;

        private System.ComponentModel.IContainer components = null;

        public CxAbstractRtaLogDialog() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are spaced by the sample label's height plus VERT_SHIFT; with a label height of 13,
        /// row k sits at 10 + 18k.
        /// </summary>
        protected void GenerateControls() {
            pnProps.SuspendLayout();

            CxAbstractRtaLogDefinition definition = (CxAbstractRtaLogDefinition)Definition;
            NameValueCollection vParams = definition.ViewableProperties;
            string[] keys = vParams.AllKeys;
            int maxNameLength = 0;
            for (int k = 0; k < keys.Length; k++) {
                if (m_FirstTime) {
                    Label label = new Label();
                    label.Name = "lb_" + k;
                    label.AutoSize = true;
                    label.Location = new Point(LEFT_MARGIN,
                        TOP_MARGIN +
                        k * (lbSample.Height + VERT_SHIFT));
                    label.Text = keys[k] + ":";
                    pnProps.Controls.Add(label);

                    // Values start just right of the widest label, so they line up in one column.
                    maxNameLength = Math.Max(maxNameLength, label.Width);
                }
            }

            int bottom = 0;
            for (int i = 0; i < keys.Length; i++) {
                TextBox text = null;
                string ed = "ed_" + i;

                if (m_FirstTime) {
                    text = new TextBox();
                    text.Name = ed;
                    text.Location = new Point(LEFT_MARGIN + maxNameLength,
                        TOP_MARGIN +
                        i * (lbSample.Height + VERT_SHIFT));
                    text.Size = new Size(
                        pnProps.Width - LEFT_MARGIN - text.Left, edSample.Height);
                    text.ReadOnly = true;
                    text.BorderStyle = BorderStyle.None;
                    text.TabIndex = 100 + i;
                    pnProps.Controls.Add(text);
                } else {
                    // Later calls reuse an existing box instead of adding another one.
                    text = (TextBox)FindControlOrThrow("_" + i);
                }
                // Values are read by position, so they stay paired with the labels built from
                // AllKeys in the same order.
                text.Text = vParams[i];
                bottom = text.Top + text.Height;
            }

            // Resizes the form so the panel ends at the last row: if that row's bottom is 138 and
            // the panel is 100 high, the form grows by 38. A negative difference shrinks it.
            int extraHeight = bottom - pnProps.Height;
            Height += extraHeight;

            // Button states are recomputed on every call, so they follow the current row after a
            // move.
            SetControlState();

            pnProps.ResumeLayout(false);
            m_FirstTime = false;
        }

        /// <summary>
        /// GenerateControls casts and reads Definition, so it must be assigned before the form
        /// loads, as the definition's Edit does.
        /// </summary>
        private void CxAbstractRtaLogDialog_Load(
            object sender, EventArgs e) {

            GenerateControls();
        }

        private void btCopy_Click(object sender, System.EventArgs e) {
            string s = Contents;
            Clipboard.SetDataObject(s, true);
        }

        /// <summary>
        /// Pads each key to the longest key so the colons align. For example, keys Id and Name give
        /// "Id  : " and "Name: ". The error and warning texts follow under their label captions,
        /// and every line ends in CR LF.
        /// </summary>
        protected string Contents {
            get {
                CxAbstractRtaLogDefinition definition = (CxAbstractRtaLogDefinition)Definition;
                NameValueCollection vParams = definition.ViewableProperties;
                string[] keys = vParams.AllKeys;
                int maxNameLength = 0;
                foreach (string key in keys) {
                    maxNameLength = Math.Max(maxNameLength, key.Length);
                }

                string result = "";
                foreach (string key in keys) {
                    result += key.PadRight(maxNameLength, ' ') + ": " + vParams[key] + "\r\n";
                }

                result += lbError_Desc.Text + ":\r\n" + this["Error_Desc"] + "\r\n";
                result += lbWarning.Text + ":\r\n" + this["Warning"] + "\r\n";

                return result;
            }
        }

        protected void SetControlState() {
            // Next steps toward row 0, so it is disabled on the top row; Prev steps toward the
            // last row and is disabled there.
            btNext.Enabled = !((CxAbstractRtaLogDefinition)Definition).IsTop();
            btPrev.Enabled = !((CxAbstractRtaLogDefinition)Definition).IsBottom();
        }

        private void btNext_Click(object sender, System.EventArgs e) {
            ((CxAbstractRtaLogDefinition)Definition).MoveByDataTable(-1);
            RefreshControls();
        }

        private void btPrev_Click(object sender, System.EventArgs e) {
            ((CxAbstractRtaLogDefinition)Definition).MoveByDataTable(+1);
            RefreshControls();
        }

        /// <summary>
        /// The dialog is reloaded from the moved definition before the row texts are rewritten from
        /// it.
        /// </summary>
        protected void RefreshControls() {
            ReadDataFromDefinition(Definition);
            GenerateControls();
            Refresh();
        }

        protected override string GetFormTopic() {
            return "Using GS ETLLogViewer_3_2.htm";
        }
    }
}
