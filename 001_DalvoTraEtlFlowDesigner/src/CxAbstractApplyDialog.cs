/*
 * Dialog base that adds an Apply button beside OK and Cancel. Apply validates the controls, runs
 * the subclass hook, writes the form data into Definition and sets Success, without closing the
 * form. The layout adjustment moves Apply into Cancel's place and shifts OK and Cancel to the
 * left.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

#endregion

namespace DalvoTra.EtlFlowDesigner {
    /// <summary>
    /// Summary description for CxAbstractApplyDialog.
    /// </summary>
    public class CxAbstractApplyDialog : CxAbstractPropsDialog {
        #region Vars

        protected Button btApply;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        
        #region Constructor

        public CxAbstractApplyDialog() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btApply = new System.Windows.Forms.Button();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.ItemSize = new System.Drawing.Size(42, 18);
            this.tcMain.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.btApply});
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(118, 9);
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(197, 9);
            this.btCancel.Visible = true;
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btApply.Location = new System.Drawing.Point(276, 9);
            this.btApply.Name = "btApply";
            this.btApply.TabIndex = 2;
            this.btApply.Text = "Apply";
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // CxAbstractApplyDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(357, 261);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxAbstractApplyDialog";
            this.Text = "CxAbstractApplyDialog";
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// If ValidateControls throws, the hook and the write are skipped and Success keeps its
        /// previous value.
        /// </summary>
        private void btApply_Click(object sender, EventArgs e) {
            ValidateControls();

            DoApplyActions();

            WriteDataToDefinition(Definition);

            Success = true;
        }

        #endregion

        #region Virtual Protected Functions

        /// <summary>
        /// Empty hook; a subclass puts work here that must run after validation and before the form
        /// data is written to Definition.
        /// </summary>
        protected virtual void DoApplyActions() {
        }

        protected override void FixVsNetBugs() {
            // VS.NET erroneously positions the Apply button in the middle
            // in the upper left corner, fix the problem manually

            base.FixVsNetBugs();

            // Adjusts only when the bottom panel is docked at the bottom and Apply is shown.
            if (pnBottom.Dock == DockStyle.Bottom && btApply.Visible) {

                // Right-aligns Apply with Cancel's old right edge. With every button 75 wide, OK
                // at 118 and Cancel at 197: Apply goes to 197, deltaX is 75 + (197 - 118 - 75) =
                // 79, so OK moves to 39 and Cancel to 118, keeping the 4-pixel gaps.
                btApply.Left = btCancel.Left -
                    (btApply.Width - btCancel.Width);

                int deltaX = btApply.Width +
                    (btCancel.Left - btOk.Left - btOk.Width);

                btOk.Left -= deltaX;
                btCancel.Left -= deltaX;
            }
        }
        #endregion
    }
}
