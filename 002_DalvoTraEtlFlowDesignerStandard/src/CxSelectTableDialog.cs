/*
 * Lets the user pick one or more tables from a grid and returns them as a single comma-separated
 * string. The rows come from the IxTableListSource in TableListSource. The Default/All radio
 * buttons choose the owner scope, and every change goes through LoadTables, which reloads only
 * when the scope differs from the one last loaded. On confirm, ValidateControls builds the string
 * with ComposeSelection, adding an "owner." prefix where "Bind to Owner" is ticked, and stores it
 * under "Name". The scope in use at close is kept in a static field, so RestorePreviousState can
 * reapply it on a later instance. TableListSource must be set before the first load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace DalvoTra.EtlFlowDesigner._Standard
    {
    /// <summary>
    /// Summary description for CxSelectTableDialog.
    /// </summary>
    public class CxSelectTableDialog : CxAbstractDialog
        {
        protected const int OWNER_INDEX = 0;
        protected const int TABLE_INDEX = 1;

        protected IxTableListSource m_TableListSource;

        protected GroupBox gbScope;
        protected RadioButton rbDefault;
        protected RadioButton rbAll;
        protected PersistentRepository reTables;
        protected GridView gvTables;
        protected RepositoryItemTextEdit riText;
        protected GridColumn gcOwner;
        protected GridColumn gcTable;
        protected GridControl gdTables;
        protected RepositoryItemCheckEdit riCheckBox;
        protected GridColumn gcUseOwner;
        protected TextBox edName;

        /// <summary>
        /// Starts as Unknown, which neither radio button maps to, so the first LoadTables call
        /// always queries the source.
        /// </summary>
        protected NxOwnerType m_LastLoaded = NxOwnerType.Unknown;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CxSelectTableDialog()
            {
            // required for Win Form Designer support
            InitializeComponent();
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            if( disposing)
                {
                if(components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose( disposing );
            }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.gbScope = new System.Windows.Forms.GroupBox();
            this.edName = new System.Windows.Forms.TextBox();
            this.gdTables = new DevExpress.XtraGrid.GridControl();
            this.reTables = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.riText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gvTables = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUseOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbDefault = new System.Windows.Forms.RadioButton();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.gbScope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTables)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBottom
            // 
            this.pnBottom.Location = new System.Drawing.Point(0, 436);
            this.pnBottom.Size = new System.Drawing.Size(449, 39);
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.gbScope});
            this.pnMain.Size = new System.Drawing.Size(449, 436);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(244, 9);
            this.btOk.Text = "Select";
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(324, 9);
            this.btCancel.Visible = true;
            // 
            // gbScope
            // 
            this.gbScope.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.edName,
                                                                                  this.gdTables,
                                                                                  this.rbAll,
                                                                                  this.rbDefault});
            this.gbScope.Location = new System.Drawing.Point(10, 10);
            this.gbScope.Name = "gbScope";
            this.gbScope.Size = new System.Drawing.Size(419, 292);
            this.gbScope.TabIndex = 0;
            this.gbScope.TabStop = false;
            this.gbScope.Text = "Show Tables for Owners";
            // 
            // edName
            // 
            this.edName.Location = new System.Drawing.Point(176, 13);
            this.edName.Name = "edName";
            this.edName.TabIndex = 4;
            this.edName.Text = "";
            this.edName.Visible = false;
            // 
            // gdTables
            // 
            this.gdTables.EditorsRepository = this.reTables;
            this.gdTables.Location = new System.Drawing.Point(10, 40);
            this.gdTables.MainView = this.gvTables;
            this.gdTables.Name = "gdTables";
            this.gdTables.Size = new System.Drawing.Size(394, 209);
            this.gdTables.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions) ((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
                | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
                | DevExpress.Utils.StyleOptions.UseFont) 
                | DevExpress.Utils.StyleOptions.UseForeColor) 
                | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Window));
            this.gdTables.TabIndex = 3;
            this.gdTables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                    this.gvTables});
            // 
            // reTables
            // 
            this.reTables.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                    this.riText,
                                                                                                    this.riCheckBox});
            // 
            // riText
            // 
            this.riText.Properties.AllowFocused = false;
            this.riText.Properties.AutoHeight = false;
            this.riText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riText.Properties.HideSelection = false;
            this.riText.Name = "riText";
            // 
            // riCheckBox
            // 
            this.riCheckBox.Properties.AllowFocused = false;
            this.riCheckBox.Properties.AutoHeight = false;
            this.riCheckBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riCheckBox.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Center;
            this.riCheckBox.Name = "riCheckBox";
            this.riCheckBox.Properties.ValueChecked = "Y";
            this.riCheckBox.Properties.ValueUnchecked = "N";
            // 
            // gvTables
            // 
            this.gvTables.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags) (1447766));
            this.gvTables.BorderStyle = DevExpress.XtraGrid.Views.Grid.ViewBorderStyle.HotFlat;
            this.gvTables.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                            this.gcOwner,
                                                                                            this.gcTable,
                                                                                            this.gcUseOwner});
            this.gvTables.DefaultEdit = this.riText;
            this.gvTables.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvTables.IndicatorWidth = 4;
            this.gvTables.MenuOptions = ((DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags) (0));
            this.gvTables.Name = "gvTables";
            this.gvTables.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags) (14540));
            // 
            // gcOwner
            // 
            this.gcOwner.Caption = "Owner";
            this.gcOwner.ColumnEdit = this.riText;
            this.gcOwner.FieldName = "OWNER";
            this.gcOwner.Name = "gcOwner";
            this.gcOwner.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions) (191));
            this.gcOwner.VisibleIndex = 0;
            this.gcOwner.Width = 100;
            // 
            // gcTable
            // 
            this.gcTable.Caption = "Table";
            this.gcTable.FieldName = "TABLE_NAME";
            this.gcTable.Name = "gcTable";
            this.gcTable.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions) (191));
            this.gcTable.VisibleIndex = 1;
            this.gcTable.Width = 200;
            // 
            // gcUseOwner
            // 
            this.gcUseOwner.Caption = "Bind to Owner";
            this.gcUseOwner.ColumnEdit = this.riCheckBox;
            this.gcUseOwner.FieldName = "USE_OWNER";
            this.gcUseOwner.Name = "gcUseOwner";
            this.gcUseOwner.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions) (410));
            this.gcUseOwner.VisibleIndex = 2;
            this.gcUseOwner.Width = 80;
            // 
            // rbAll
            // 
            this.rbAll.Location = new System.Drawing.Point(72, 14);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(62, 24);
            this.rbAll.TabIndex = 1;
            this.rbAll.Text = "All";
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbOwnerType_CheckedChanged);
            // 
            // rbDefault
            // 
            this.rbDefault.Checked = true;
            this.rbDefault.Location = new System.Drawing.Point(8, 14);
            this.rbDefault.Name = "rbDefault";
            this.rbDefault.Size = new System.Drawing.Size(58, 24);
            this.rbDefault.TabIndex = 0;
            this.rbDefault.TabStop = true;
            this.rbDefault.Text = "Default";
            this.rbDefault.CheckedChanged += new System.EventHandler(this.rbOwnerType_CheckedChanged);
            // 
            // CxSelectTableDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(449, 475);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxSelectTableDialog";
            this.Text = "Select Tables to Monitor";
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.gbScope.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTables)).EndInit();
            this.ResumeLayout(false);

            }
        #endregion

        public IxTableListSource TableListSource
            {
            get{ return m_TableListSource; }
            set{ m_TableListSource = value; }
            }


        /// <summary>
        /// Static, so one value is shared by every instance of the dialog; DoBeforeClose writes it
        /// and RestorePreviousState reads it.
        /// </summary>
        protected static NxOwnerType m_PreviousType = NxOwnerType.Default;

        /// <summary>
        /// Both radio buttons use this handler, so one switch can raise it twice (once for the
        /// button losing the check, once for the one gaining it); the m_LastLoaded check in
        /// LoadTables turns the second call into a no-op.
        /// </summary>
        private void rbOwnerType_CheckedChanged(object sender, System.EventArgs e)
            {
            LoadTables();
            }

        protected void LoadTables()
            {
            using( CxWaitCursor wait = new CxWaitCursor() )
                {
                NxOwnerType type = rbDefault.Checked ? NxOwnerType.Default : NxOwnerType.All;
                // Returning here still disposes the wait cursor, because the return happens inside
                // the using block.
                if( m_LastLoaded == type )
                    return;

                // The table is bound as-is, so its columns must be named OWNER, TABLE_NAME and
                // USE_OWNER to fill the three grid columns.
                DataTable available = TableListSource.GetTables( type );
                gdTables.DataSource = available;
                
                gcTable.GroupIndex = -1;
                gcTable.VisibleIndex = 1;
                // In All mode Owner becomes the grouping column and is hidden as an ordinary
                // column; in Default mode it is ungrouped and shown first. The Table settings are
                // reset on every load so that the layout always follows the current mode.
                gcOwner.GroupIndex = ( type == NxOwnerType.All ) ? 0 : -1;
                gcOwner.VisibleIndex = ( type == NxOwnerType.All ) ? -1 : 0;

                m_LastLoaded = type;
                }
            }

        /// <summary>
        /// Stretches the group box to its parent with equal left and right margins, e.g. parent
        /// width 449 and Left 10 give 429. The grid is stretched inside the box the same way,
        /// leaving 10 pixels at the bottom.
        /// </summary>
        protected override void FixVsNetBugs()
            {
            base.FixVsNetBugs ();
            gbScope.Width = gbScope.Parent.Width - gbScope.Left * 2;
            gbScope.Height = gbScope.Parent.Height - gbScope.Top;

            gdTables.Width = gdTables.Parent.Width - gdTables.Left * 2;
            gdTables.Height = gdTables.Parent.Height - gdTables.Top - 10;
            }

        protected override void ValidateControls()
            {
            base.ValidateControls ();
            
            string sel = ComposeSelection();
            if( CxUtils.IsEmpty( sel ) )
                throw new ExValidationException( "Select at least one table first" );

            // The composed string is handed to the base dialog under the "Name" key, so callers
            // read the selection from there.
            this[ "Name" ] = sel;
            }

        protected string ComposeSelection()
            {
            ArrayList list = new ArrayList();
            GridView gv = (GridView)gdTables.DefaultView;

            int[] sel = gv.GetSelectedRows();
            // Returning "" makes ValidateControls raise its "select at least one table" error.
            if( sel == null )
                return "";

            foreach( int row in sel )
                {
                string owner = (string)gv.GetRowCellValue( row, gcOwner );
                string table = (string)gv.GetRowCellValue( row, gcTable );
                string useOwner = (string)gv.GetRowCellValue( row, gcUseOwner );

                // "Y" matches the check editor's ValueChecked, so only ticked rows get the owner
                // prefix; "N", null or any other value yields the bare table name. For example,
                // owner HR, table EMP and "Y" give "HR.EMP", and the row names are then joined
                // with ",".
                string name = ( useOwner == "Y" ? owner + "." : "" ) + table;
                list.Add( name );
                }

            string result = CxUtils.ComposeWithSeparator( list, "," );
            return result;
            }

        protected override void DoBeforeClose()
            {
            base.DoBeforeClose ();

            // Saves the scope even when the dialog is cancelled, because the value is taken
            // straight from the radio button.
            m_PreviousType = rbDefault.Checked ? NxOwnerType.Default : NxOwnerType.All;
            }

        public void RestorePreviousState()
            {
            // Setting Checked can raise rbOwnerType_CheckedChanged and load the tables.
            rbDefault.Checked = ( m_PreviousType == NxOwnerType.Default );
            rbAll.Checked = !rbDefault.Checked;

            // Called explicitly because no CheckedChanged event fires when the saved scope already
            // matches the buttons, and the first load would otherwise never happen.
            LoadTables();
            }

        protected override string GetFormTopic()
            {
            return "Using GS ETLFlowDesigner_1_3_2_1.htm";
            }
        }


    /// <summary>
    /// Supplies the rows for the dialog's grid; the dialog only ever asks for Default or All.
    /// </summary>
    public interface IxTableListSource
        {
        DataTable GetTables( NxOwnerType ownerType );
        }

    public enum NxOwnerType
        {
        Default,
        All,
        /// <summary>
        /// Used only as the "nothing loaded yet" marker for m_LastLoaded.
        /// </summary>
        Unknown
        }
    }
