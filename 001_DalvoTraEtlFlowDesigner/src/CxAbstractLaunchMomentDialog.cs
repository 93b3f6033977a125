/*
 * Edits a launch-moment definition: a time window, a date window, one of four schedule types with
 * its day or date picks, and an optional SQL or Java custom function polled at an interval. The
 * schedule picks live in three DataTables whose string cells hold "true" or "false", the same
 * values as the check editor's checked and unchecked states, and these tables are bound to grids
 * whose columns are built at runtime. ReadDataFromDefinition must build the grids before loading
 * them. WriteDataToDefinition copies the grids into the definition's lists before the base class
 * writes the remaining values. Validation and the Validate link both write into a fresh definition
 * and check that copy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ComboBox = System.Windows.Forms.ComboBox;

namespace DalvoTra.EtlFlowDesigner
{
  /// <summary>
  /// Shows only the panel for the checked schedule type; the other panels wait on pages of a hidden
  /// tab control.
  /// </summary>
  public class CxAbstractLaunchMomentDialog : CxAbstractDialog
  {
    protected Panel pnTop1;
    protected GroupBox gbValidHours;
    protected Label lbTimeFrom;
    protected DateTimePicker dtFromTime;
    protected DateTimePicker dtToTime;
    protected Label lbToTime;
    protected GroupBox gbScheduleType;
    protected RadioButton rbEveryDay;
    protected RadioButton rbEveryWeek;
    protected RadioButton rbEveryMonthDay;
    protected GroupBox gbDateWindow;
    protected DateEdit deFromDate;
    protected Label lbFromDateFrom;
    protected Label lbToDate2;
    protected DateEdit deToDate;

    protected Panel pnMain1;
    /// <summary>
    /// Set invisible in InitializeComponent, so its pages only hold the schedule panels that are
    /// not in use; SetScheduleControls moves panels between these pages and pnMain1.
    /// </summary>
    protected TabControl tcScheduleTypes;
    protected Panel pnBottom1;
    protected TabControl tcMain;
    protected TabPage tpMain;
    protected TabPage tpEveryDay;
    protected Panel pnEveryDay;
    protected TabPage tpEveryWeek;
    protected TabPage tpEveryMonthDay;
    protected TabPage tpEveryMonthDate;
    protected Panel pnEveryWeek;
    protected Panel pnEveryMonthDay;
    protected Panel pnEveryMonthDate;
    protected TabPage tpCustomFunction;
    protected PersistentRepository reMoments;
    protected RepositoryItemCheckEdit riCheck;
    protected GroupBox gbEveryWeek;
    protected DevExpress.XtraGrid.GridControl gdWeekDays;
    protected GroupBox gbEveryMonthDay;
    /// <summary>
    /// The designer-made day columns are removed by Columns.Clear in BuildWeekDaysGrid and
    /// BuildMonthDaysGrid, and are replaced by columns bound to the wd and mw fields.
    /// </summary>
    protected GridColumn gcSunday1;
    protected GridColumn gcMonday1;
    protected GridColumn gcTuesday1;
    protected GridColumn gcWednesday1;
    protected GridColumn gcThursday1;
    protected GridColumn gcFriday1;
    protected GridColumn gcSaturday1;
    protected GroupBox gbEveryMonthDate;
    protected CheckBox cbIgnore;
    protected Panel pnTop2;
    protected Panel pnBottom2;
    protected Panel pnMain2;
    protected GroupBox gbCustomFunction;
    protected Panel pnCustomFunction;
    protected LinkLabel llValidateCustomFunction;
    protected RichTextBox rtCustomFunction;
    protected Label lbCustomFunction;
    protected Label lbPollingInterval;
    protected SpinEdit edPollingIntervalInUnits;
    protected ComboBox cbPollingIntervalTimeUnit;

    /// <summary>
    /// One row with columns wd1 to wd7, so column index i holds week day number i + 1.
    /// </summary>
    protected DataTable m_WeekDaysTable = new DataTable();
    /// <summary>
    /// Six rows in the order 1, 2, 3, 4, 5, -1, with columns mwNumber, mwLabel and then mw1 to mw7,
    /// so week day columns start at index 2.
    /// </summary>
    protected DataTable m_MonthDaysTable = new DataTable();
    /// <summary>
    /// One row with columns md1 to md31 followed by md_1, which stands for the date -1.
    /// </summary>
    protected DataTable m_MonthDatesTable = new DataTable();
    protected RadioButton rbEveryMonthDate;
    protected RadioButton rbNoCustomFunction;
    protected RadioButton rbSqlCustomFunction;
    protected RadioButton rbJavaCustomFunction;
    protected GridView vwWeekDays;
    protected GridColumn gcSunday2;
    protected GridColumn gcMonday2;
    protected GridColumn gcTuesday2;
    protected GridColumn gcWednesday2;
    protected GridColumn gcThursday2;
    protected GridColumn gcFriday2;
    protected GridColumn gcSaturday2;
    protected RepositoryItemTextEdit riLabel;
    protected GridColumn gcNumber;
    protected DevExpress.XtraGrid.GridControl gdMonthDays;
    protected GridView vwMonthDays;
    protected GridColumn gc1;
    protected GridColumn gc2;
    protected GridColumn gc30;
    protected GridColumn gc_1;
    protected DevExpress.XtraGrid.GridControl gdMonthDates;
    protected GridView vwMonthDates;
    protected ToolTip ttCustomFunction;

    public CxAbstractLaunchMomentDialog()
    {
      InitializeComponent();
    }

    // Overrides dispose so that the base class can remove the component list
    protected override void Dispose( bool disposing )
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose (disposing);
    }

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Required method for Designer support
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxAbstractLaunchMomentDialog));
      this.tcMain = new System.Windows.Forms.TabControl();
      this.tpMain = new System.Windows.Forms.TabPage();
      this.pnBottom1 = new System.Windows.Forms.Panel();
      this.pnMain1 = new System.Windows.Forms.Panel();
      this.tcScheduleTypes = new System.Windows.Forms.TabControl();
      this.tpEveryDay = new System.Windows.Forms.TabPage();
      this.pnEveryDay = new System.Windows.Forms.Panel();
      this.tpEveryWeek = new System.Windows.Forms.TabPage();
      this.pnEveryWeek = new System.Windows.Forms.Panel();
      this.gbEveryWeek = new System.Windows.Forms.GroupBox();
      this.gdWeekDays = new DevExpress.XtraGrid.GridControl();
      this.reMoments = new DevExpress.XtraEditors.Repository.PersistentRepository();
      this.riCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.riLabel = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.vwWeekDays = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gcSunday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcMonday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcTuesday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcWednesday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcThursday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcFriday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcSaturday1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.tpEveryMonthDay = new System.Windows.Forms.TabPage();
      this.pnEveryMonthDay = new System.Windows.Forms.Panel();
      this.gbEveryMonthDay = new System.Windows.Forms.GroupBox();
      this.gdMonthDays = new DevExpress.XtraGrid.GridControl();
      this.vwMonthDays = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gcNumber = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcSunday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcMonday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcTuesday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcWednesday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcThursday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcFriday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcSaturday2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.tpEveryMonthDate = new System.Windows.Forms.TabPage();
      this.pnEveryMonthDate = new System.Windows.Forms.Panel();
      this.gbEveryMonthDate = new System.Windows.Forms.GroupBox();
      this.gdMonthDates = new DevExpress.XtraGrid.GridControl();
      this.vwMonthDates = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gc1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gc2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gc30 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gc_1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.pnTop1 = new System.Windows.Forms.Panel();
      this.cbIgnore = new System.Windows.Forms.CheckBox();
      this.gbValidHours = new System.Windows.Forms.GroupBox();
      this.lbTimeFrom = new System.Windows.Forms.Label();
      this.dtFromTime = new System.Windows.Forms.DateTimePicker();
      this.dtToTime = new System.Windows.Forms.DateTimePicker();
      this.lbToTime = new System.Windows.Forms.Label();
      this.gbScheduleType = new System.Windows.Forms.GroupBox();
      this.rbEveryDay = new System.Windows.Forms.RadioButton();
      this.rbEveryWeek = new System.Windows.Forms.RadioButton();
      this.rbEveryMonthDay = new System.Windows.Forms.RadioButton();
      this.rbEveryMonthDate = new System.Windows.Forms.RadioButton();
      this.gbDateWindow = new System.Windows.Forms.GroupBox();
      this.deFromDate = new DevExpress.XtraEditors.DateEdit();
      this.lbFromDateFrom = new System.Windows.Forms.Label();
      this.lbToDate2 = new System.Windows.Forms.Label();
      this.deToDate = new DevExpress.XtraEditors.DateEdit();
      this.tpCustomFunction = new System.Windows.Forms.TabPage();
      this.pnMain2 = new System.Windows.Forms.Panel();
      this.pnCustomFunction = new System.Windows.Forms.Panel();
      this.lbPollingInterval = new System.Windows.Forms.Label();
      this.edPollingIntervalInUnits = new DevExpress.XtraEditors.SpinEdit();
      this.cbPollingIntervalTimeUnit = new System.Windows.Forms.ComboBox();
      this.llValidateCustomFunction = new System.Windows.Forms.LinkLabel();
      this.rtCustomFunction = new System.Windows.Forms.RichTextBox();
      this.lbCustomFunction = new System.Windows.Forms.Label();
      this.gbCustomFunction = new System.Windows.Forms.GroupBox();
      this.rbNoCustomFunction = new System.Windows.Forms.RadioButton();
      this.rbSqlCustomFunction = new System.Windows.Forms.RadioButton();
      this.rbJavaCustomFunction = new System.Windows.Forms.RadioButton();
      this.pnBottom2 = new System.Windows.Forms.Panel();
      this.pnTop2 = new System.Windows.Forms.Panel();
      this.ttCustomFunction = new System.Windows.Forms.ToolTip(this.components);
      this.pnBottom.SuspendLayout();
      this.pnMain.SuspendLayout();
      this.tcMain.SuspendLayout();
      this.tpMain.SuspendLayout();
      this.pnMain1.SuspendLayout();
      this.tcScheduleTypes.SuspendLayout();
      this.tpEveryDay.SuspendLayout();
      this.tpEveryWeek.SuspendLayout();
      this.pnEveryWeek.SuspendLayout();
      this.gbEveryWeek.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdWeekDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riCheck)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riLabel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwWeekDays)).BeginInit();
      this.tpEveryMonthDay.SuspendLayout();
      this.pnEveryMonthDay.SuspendLayout();
      this.gbEveryMonthDay.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdMonthDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwMonthDays)).BeginInit();
      this.tpEveryMonthDate.SuspendLayout();
      this.pnEveryMonthDate.SuspendLayout();
      this.gbEveryMonthDate.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdMonthDates)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwMonthDates)).BeginInit();
      this.pnTop1.SuspendLayout();
      this.gbValidHours.SuspendLayout();
      this.gbScheduleType.SuspendLayout();
      this.gbDateWindow.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.deFromDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.deToDate)).BeginInit();
      this.tpCustomFunction.SuspendLayout();
      this.pnMain2.SuspendLayout();
      this.pnCustomFunction.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edPollingIntervalInUnits)).BeginInit();
      this.gbCustomFunction.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnBottom
      // 
      this.pnBottom.Location = new System.Drawing.Point(0, 385);
      this.pnBottom.Size = new System.Drawing.Size(390, 39);
      this.pnBottom.Visible = true;
      // 
      // pnMain
      // 
      this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.tcMain});
      this.pnMain.Size = new System.Drawing.Size(390, 385);
      this.pnMain.Visible = true;
      // 
      // btOk
      // 
      this.btOk.Location = new System.Drawing.Point(1062, 9);
      this.btOk.Visible = true;
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(1142, 9);
      this.btCancel.Visible = true;
      // 
      // tcMain
      // 
      this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.tpMain,
        this.tpCustomFunction});
      this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tcMain.Name = "tcMain";
      this.tcMain.SelectedIndex = 0;
      this.tcMain.Size = new System.Drawing.Size(390, 385);
      this.tcMain.TabIndex = 3;
      // 
      // tpMain
      // 
      this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnBottom1,
        this.pnMain1,
        this.pnTop1});
      this.tpMain.Location = new System.Drawing.Point(4, 22);
      this.tpMain.Name = "tpMain";
      this.tpMain.Size = new System.Drawing.Size(382, 359);
      this.tpMain.TabIndex = 0;
      this.tpMain.Text = "Regular";
      // 
      // pnBottom1
      // 
      this.pnBottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnBottom1.Location = new System.Drawing.Point(0, 359);
      this.pnBottom1.Name = "pnBottom1";
      this.pnBottom1.Size = new System.Drawing.Size(382, 0);
      this.pnBottom1.TabIndex = 4;
      // 
      // pnMain1
      // 
      this.pnMain1.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.tcScheduleTypes});
      this.pnMain1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnMain1.Location = new System.Drawing.Point(0, 187);
      this.pnMain1.Name = "pnMain1";
      this.pnMain1.Size = new System.Drawing.Size(382, 172);
      this.pnMain1.TabIndex = 3;
      // 
      // tcScheduleTypes
      // 
      this.tcScheduleTypes.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.tpEveryDay,
        this.tpEveryWeek,
        this.tpEveryMonthDay,
        this.tpEveryMonthDate});
      this.tcScheduleTypes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tcScheduleTypes.Name = "tcScheduleTypes";
      this.tcScheduleTypes.SelectedIndex = 0;
      this.tcScheduleTypes.Size = new System.Drawing.Size(382, 172);
      this.tcScheduleTypes.TabIndex = 0;
      this.tcScheduleTypes.Tag = "Do not change props";
      this.tcScheduleTypes.Visible = false;
      // 
      // tpEveryDay
      // 
      this.tpEveryDay.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnEveryDay});
      this.tpEveryDay.Location = new System.Drawing.Point(4, 22);
      this.tpEveryDay.Name = "tpEveryDay";
      this.tpEveryDay.Size = new System.Drawing.Size(374, 146);
      this.tpEveryDay.TabIndex = 0;
      this.tpEveryDay.Text = "Day";
      // 
      // pnEveryDay
      // 
      this.pnEveryDay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnEveryDay.Name = "pnEveryDay";
      this.pnEveryDay.Size = new System.Drawing.Size(374, 146);
      this.pnEveryDay.TabIndex = 0;
      // 
      // tpEveryWeek
      // 
      this.tpEveryWeek.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnEveryWeek});
      this.tpEveryWeek.Location = new System.Drawing.Point(4, 22);
      this.tpEveryWeek.Name = "tpEveryWeek";
      this.tpEveryWeek.Size = new System.Drawing.Size(374, 146);
      this.tpEveryWeek.TabIndex = 1;
      this.tpEveryWeek.Text = "Week";
      // 
      // pnEveryWeek
      // 
      this.pnEveryWeek.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gbEveryWeek});
      this.pnEveryWeek.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnEveryWeek.Name = "pnEveryWeek";
      this.pnEveryWeek.Size = new System.Drawing.Size(374, 146);
      this.pnEveryWeek.TabIndex = 0;
      // 
      // gbEveryWeek
      // 
      this.gbEveryWeek.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gdWeekDays});
      this.gbEveryWeek.Location = new System.Drawing.Point(10, 0);
      this.gbEveryWeek.Name = "gbEveryWeek";
      this.gbEveryWeek.Size = new System.Drawing.Size(362, 88);
      this.gbEveryWeek.TabIndex = 3;
      this.gbEveryWeek.TabStop = false;
      this.gbEveryWeek.Text = "Select week days";
      // 
      // gdWeekDays
      // 
      this.gdWeekDays.EditorsRepository = this.reMoments;
      this.gdWeekDays.Location = new System.Drawing.Point(10, 20);
      this.gdWeekDays.MainView = this.vwWeekDays;
      this.gdWeekDays.Name = "gdWeekDays";
      this.gdWeekDays.Size = new System.Drawing.Size(258, 58);
      this.gdWeekDays.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdWeekDays.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdWeekDays.Styles.AddReplace("SelectedRow", new DevExpress.Utils.ViewStyle("SelectedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdWeekDays.Styles.AddReplace("FocusedGroup", new DevExpress.Utils.ViewStyle("FocusedGroup", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "FocusedRow", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdWeekDays.TabIndex = 2;
      this.gdWeekDays.Tag = "Do not change props";
      // 
      // reMoments
      // 
      this.reMoments.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.riCheck,
        this.riLabel});
      // 
      // riCheck
      // 
      this.riCheck.Properties.AllowFocused = false;
      this.riCheck.Properties.AutoHeight = false;
      this.riCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.riCheck.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Center;
      this.riCheck.Properties.FullFocusRect = false;
      this.riCheck.Name = "riCheck";
      this.riCheck.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
      this.riCheck.Properties.ValueChecked = "true";
      this.riCheck.Properties.ValueUnchecked = "false";
      // 
      // riLabel
      // 
      this.riLabel.Properties.AllowFocused = false;
      this.riLabel.Properties.AutoHeight = false;
      this.riLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.riLabel.Properties.DisabledBackColor = System.Drawing.SystemColors.Window;
      this.riLabel.Properties.DisabledForeColor = System.Drawing.SystemColors.WindowText;
      this.riLabel.Properties.LayerColor = System.Drawing.SystemColors.WindowText;
      this.riLabel.Name = "riLabel";
      this.riLabel.Properties.ReadOnly = true;
      // 
      // vwWeekDays
      // 
      this.vwWeekDays.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)((((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HideGridOnEmptyDatasource | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.DataAutoSync)
              | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.EnterAllowsNewRow)
              | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HideSelectionInNonExecutionMode)));
      this.vwWeekDays.BorderStyle = DevExpress.XtraGrid.Views.Grid.ViewBorderStyle.Solid;
      this.vwWeekDays.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcSunday1,
        this.gcMonday1,
        this.gcTuesday1,
        this.gcWednesday1,
        this.gcThursday1,
        this.gcFriday1,
        this.gcSaturday1});
      this.vwWeekDays.DefaultEdit = this.riCheck;
      this.vwWeekDays.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.vwWeekDays.IndicatorWidth = 10;
      this.vwWeekDays.MenuOptions = DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags.None;
      this.vwWeekDays.Name = "vwWeekDays";
      this.vwWeekDays.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)((((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.DisableBuiltInToolTips | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseAllBuiltInContextMenuItems)
              | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.HideValidationHint)
              | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ResetTopRowMode)));
      // 
      // gcSunday1
      // 
      this.gcSunday1.Caption = "Sun";
      this.gcSunday1.ColumnEdit = this.riCheck;
      this.gcSunday1.FieldName = "c1";
      this.gcSunday1.Name = "gcSunday1";
      this.gcSunday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcSunday1.VisibleIndex = 0;
      this.gcSunday1.Width = 35;
      // 
      // gcMonday1
      // 
      this.gcMonday1.Caption = "Mon";
      this.gcMonday1.ColumnEdit = this.riCheck;
      this.gcMonday1.FieldName = "Monday";
      this.gcMonday1.Name = "gcMonday1";
      this.gcMonday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcMonday1.VisibleIndex = 1;
      this.gcMonday1.Width = 35;
      // 
      // gcTuesday1
      // 
      this.gcTuesday1.Caption = "Tue";
      this.gcTuesday1.ColumnEdit = this.riCheck;
      this.gcTuesday1.FieldName = "Tuesday";
      this.gcTuesday1.Name = "gcTuesday1";
      this.gcTuesday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcTuesday1.VisibleIndex = 2;
      this.gcTuesday1.Width = 35;
      // 
      // gcWednesday1
      // 
      this.gcWednesday1.Caption = "Wed";
      this.gcWednesday1.ColumnEdit = this.riCheck;
      this.gcWednesday1.FieldName = "Wednesday";
      this.gcWednesday1.Name = "gcWednesday1";
      this.gcWednesday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcWednesday1.VisibleIndex = 3;
      this.gcWednesday1.Width = 35;
      // 
      // gcThursday1
      // 
      this.gcThursday1.Caption = "Thu";
      this.gcThursday1.ColumnEdit = this.riCheck;
      this.gcThursday1.FieldName = "Thursday";
      this.gcThursday1.Name = "gcThursday1";
      this.gcThursday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcThursday1.VisibleIndex = 4;
      this.gcThursday1.Width = 35;
      // 
      // gcFriday1
      // 
      this.gcFriday1.Caption = "Fri";
      this.gcFriday1.ColumnEdit = this.riCheck;
      this.gcFriday1.FieldName = "Friday";
      this.gcFriday1.Name = "gcFriday1";
      this.gcFriday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcFriday1.VisibleIndex = 5;
      this.gcFriday1.Width = 35;
      // 
      // gcSaturday1
      // 
      this.gcSaturday1.Caption = "Sat";
      this.gcSaturday1.ColumnEdit = this.riCheck;
      this.gcSaturday1.FieldName = "Saturday";
      this.gcSaturday1.Name = "gcSaturday1";
      this.gcSaturday1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcSaturday1.VisibleIndex = 6;
      this.gcSaturday1.Width = 35;
      // 
      // tpEveryMonthDay
      // 
      this.tpEveryMonthDay.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnEveryMonthDay});
      this.tpEveryMonthDay.Location = new System.Drawing.Point(4, 22);
      this.tpEveryMonthDay.Name = "tpEveryMonthDay";
      this.tpEveryMonthDay.Size = new System.Drawing.Size(374, 146);
      this.tpEveryMonthDay.TabIndex = 2;
      this.tpEveryMonthDay.Text = "Month day";
      // 
      // pnEveryMonthDay
      // 
      this.pnEveryMonthDay.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gbEveryMonthDay});
      this.pnEveryMonthDay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnEveryMonthDay.Name = "pnEveryMonthDay";
      this.pnEveryMonthDay.Size = new System.Drawing.Size(374, 146);
      this.pnEveryMonthDay.TabIndex = 0;
      // 
      // gbEveryMonthDay
      // 
      this.gbEveryMonthDay.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gdMonthDays});
      this.gbEveryMonthDay.Location = new System.Drawing.Point(10, 0);
      this.gbEveryMonthDay.Name = "gbEveryMonthDay";
      this.gbEveryMonthDay.Size = new System.Drawing.Size(362, 162);
      this.gbEveryMonthDay.TabIndex = 4;
      this.gbEveryMonthDay.TabStop = false;
      this.gbEveryMonthDay.Text = "Select days in months";
      // 
      // gdMonthDays
      // 
      this.gdMonthDays.EditorsRepository = this.reMoments;
      this.gdMonthDays.Location = new System.Drawing.Point(10, 20);
      this.gdMonthDays.MainView = this.vwMonthDays;
      this.gdMonthDays.Name = "gdMonthDays";
      this.gdMonthDays.Size = new System.Drawing.Size(306, 132);
      this.gdMonthDays.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDays.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDays.Styles.AddReplace("SelectedRow", new DevExpress.Utils.ViewStyle("SelectedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDays.Styles.AddReplace("FocusedGroup", new DevExpress.Utils.ViewStyle("FocusedGroup", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "FocusedRow", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDays.TabIndex = 3;
      this.gdMonthDays.Tag = "Do not change props";
      // 
      // vwMonthDays
      // 
      this.vwMonthDays.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)((((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HideGridOnEmptyDatasource | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.DataAutoSync)
              | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.EnterAllowsNewRow)
              | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HideSelectionInNonExecutionMode)));
      this.vwMonthDays.BorderStyle = DevExpress.XtraGrid.Views.Grid.ViewBorderStyle.Solid;
      this.vwMonthDays.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcNumber,
        this.gcSunday2,
        this.gcMonday2,
        this.gcTuesday2,
        this.gcWednesday2,
        this.gcThursday2,
        this.gcFriday2,
        this.gcSaturday2});
      this.vwMonthDays.DefaultEdit = this.riCheck;
      this.vwMonthDays.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.vwMonthDays.IndicatorWidth = 10;
      this.vwMonthDays.MenuOptions = DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags.None;
      this.vwMonthDays.Name = "vwMonthDays";
      this.vwMonthDays.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
      this.vwMonthDays.VertScrollTipFieldName = null;
      this.vwMonthDays.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)((((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.DisableBuiltInToolTips | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseAllBuiltInContextMenuItems)
              | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.HideValidationHint)
              | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ResetTopRowMode)));
      // 
      // gcNumber
      // 
      this.gcNumber.ColumnEdit = this.riLabel;
      this.gcNumber.FieldName = "label";
      this.gcNumber.Name = "gcNumber";
      this.gcNumber.VisibleIndex = 0;
      this.gcNumber.Width = 40;
      // 
      // gcSunday2
      // 
      this.gcSunday2.Caption = "Sun";
      this.gcSunday2.ColumnEdit = this.riCheck;
      this.gcSunday2.FieldName = "c1";
      this.gcSunday2.Name = "gcSunday2";
      this.gcSunday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcSunday2.VisibleIndex = 1;
      this.gcSunday2.Width = 35;
      // 
      // gcMonday2
      // 
      this.gcMonday2.Caption = "Mon";
      this.gcMonday2.ColumnEdit = this.riCheck;
      this.gcMonday2.FieldName = "Monday";
      this.gcMonday2.Name = "gcMonday2";
      this.gcMonday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcMonday2.VisibleIndex = 2;
      this.gcMonday2.Width = 35;
      // 
      // gcTuesday2
      // 
      this.gcTuesday2.Caption = "Tue";
      this.gcTuesday2.ColumnEdit = this.riCheck;
      this.gcTuesday2.FieldName = "Tuesday";
      this.gcTuesday2.Name = "gcTuesday2";
      this.gcTuesday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcTuesday2.VisibleIndex = 3;
      this.gcTuesday2.Width = 35;
      // 
      // gcWednesday2
      // 
      this.gcWednesday2.Caption = "Wed";
      this.gcWednesday2.ColumnEdit = this.riCheck;
      this.gcWednesday2.FieldName = "Wednesday";
      this.gcWednesday2.Name = "gcWednesday2";
      this.gcWednesday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcWednesday2.VisibleIndex = 4;
      this.gcWednesday2.Width = 35;
      // 
      // gcThursday2
      // 
      this.gcThursday2.Caption = "Thu";
      this.gcThursday2.ColumnEdit = this.riCheck;
      this.gcThursday2.FieldName = "Thursday";
      this.gcThursday2.Name = "gcThursday2";
      this.gcThursday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcThursday2.VisibleIndex = 5;
      this.gcThursday2.Width = 35;
      // 
      // gcFriday2
      // 
      this.gcFriday2.Caption = "Fri";
      this.gcFriday2.ColumnEdit = this.riCheck;
      this.gcFriday2.FieldName = "Friday";
      this.gcFriday2.Name = "gcFriday2";
      this.gcFriday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcFriday2.VisibleIndex = 6;
      this.gcFriday2.Width = 35;
      // 
      // gcSaturday2
      // 
      this.gcSaturday2.Caption = "Sat";
      this.gcSaturday2.ColumnEdit = this.riCheck;
      this.gcSaturday2.FieldName = "Saturday";
      this.gcSaturday2.Name = "gcSaturday2";
      this.gcSaturday2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gcSaturday2.VisibleIndex = 7;
      this.gcSaturday2.Width = 35;
      // 
      // tpEveryMonthDate
      // 
      this.tpEveryMonthDate.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnEveryMonthDate});
      this.tpEveryMonthDate.Location = new System.Drawing.Point(4, 22);
      this.tpEveryMonthDate.Name = "tpEveryMonthDate";
      this.tpEveryMonthDate.Size = new System.Drawing.Size(374, 146);
      this.tpEveryMonthDate.TabIndex = 3;
      this.tpEveryMonthDate.Text = "Month date";
      // 
      // pnEveryMonthDate
      // 
      this.pnEveryMonthDate.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gbEveryMonthDate});
      this.pnEveryMonthDate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnEveryMonthDate.Name = "pnEveryMonthDate";
      this.pnEveryMonthDate.Size = new System.Drawing.Size(374, 146);
      this.pnEveryMonthDate.TabIndex = 0;
      // 
      // gbEveryMonthDate
      // 
      this.gbEveryMonthDate.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gdMonthDates});
      this.gbEveryMonthDate.Location = new System.Drawing.Point(6, 5);
      this.gbEveryMonthDate.Name = "gbEveryMonthDate";
      this.gbEveryMonthDate.Size = new System.Drawing.Size(362, 95);
      this.gbEveryMonthDate.TabIndex = 5;
      this.gbEveryMonthDate.TabStop = false;
      this.gbEveryMonthDate.Text = "Select dates of months";
      // 
      // gdMonthDates
      // 
      this.gdMonthDates.EditorsRepository = this.reMoments;
      this.gdMonthDates.Location = new System.Drawing.Point(10, 20);
      this.gdMonthDates.MainView = this.vwMonthDates;
      this.gdMonthDates.Name = "gdMonthDates";
      this.gdMonthDates.Size = new System.Drawing.Size(342, 58);
      this.gdMonthDates.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDates.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDates.Styles.AddReplace("SelectedRow", new DevExpress.Utils.ViewStyle("SelectedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor)
              | DevExpress.Utils.StyleOptions.UseDrawFocusRect)
              | DevExpress.Utils.StyleOptions.UseFont)
              | DevExpress.Utils.StyleOptions.UseForeColor)
              | DevExpress.Utils.StyleOptions.UseImage))), true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDates.Styles.AddReplace("FocusedGroup", new DevExpress.Utils.ViewStyle("FocusedGroup", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "FocusedRow", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
      this.gdMonthDates.TabIndex = 3;
      this.gdMonthDates.Tag = "Do not change props";
      // 
      // vwMonthDates
      // 
      this.vwMonthDates.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)((((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HideGridOnEmptyDatasource | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.DataAutoSync)
              | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.EnterAllowsNewRow)
              | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HideSelectionInNonExecutionMode)));
      this.vwMonthDates.BorderStyle = DevExpress.XtraGrid.Views.Grid.ViewBorderStyle.Solid;
      this.vwMonthDates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gc1,
        this.gc2,
        this.gc30,
        this.gc_1});
      this.vwMonthDates.DefaultEdit = this.riCheck;
      this.vwMonthDates.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.vwMonthDates.IndicatorWidth = 10;
      this.vwMonthDates.MenuOptions = DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags.None;
      this.vwMonthDates.Name = "vwMonthDates";
      this.vwMonthDates.VertScrollTipFieldName = null;
      this.vwMonthDates.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)((((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.DisableBuiltInToolTips | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseAllBuiltInContextMenuItems)
              | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.HideValidationHint)
              | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ResetTopRowMode)));
      // 
      // gc1
      // 
      this.gc1.Caption = "1";
      this.gc1.ColumnEdit = this.riCheck;
      this.gc1.FieldName = "c1";
      this.gc1.Name = "gc1";
      this.gc1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gc1.VisibleIndex = 0;
      this.gc1.Width = 20;
      // 
      // gc2
      // 
      this.gc2.Caption = "2";
      this.gc2.ColumnEdit = this.riCheck;
      this.gc2.FieldName = "Monday";
      this.gc2.Name = "gc2";
      this.gc2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gc2.VisibleIndex = 1;
      this.gc2.Width = 20;
      // 
      // gc30
      // 
      this.gc30.Caption = "30";
      this.gc30.ColumnEdit = this.riCheck;
      this.gc30.FieldName = "Tuesday";
      this.gc30.Name = "gc30";
      this.gc30.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gc30.VisibleIndex = 2;
      this.gc30.Width = 20;
      // 
      // gc_1
      // 
      this.gc_1.Caption = "Last";
      this.gc_1.ColumnEdit = this.riCheck;
      this.gc_1.FieldName = "Saturday";
      this.gc_1.Name = "gc_1";
      this.gc_1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
      this.gc_1.VisibleIndex = 3;
      this.gc_1.Width = 35;
      // 
      // pnTop1
      // 
      this.pnTop1.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.cbIgnore,
        this.gbValidHours,
        this.gbScheduleType,
        this.gbDateWindow});
      this.pnTop1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnTop1.Name = "pnTop1";
      this.pnTop1.Size = new System.Drawing.Size(382, 187);
      this.pnTop1.TabIndex = 0;
      // 
      // cbIgnore
      // 
      this.cbIgnore.Location = new System.Drawing.Point(285, 30);
      this.cbIgnore.Name = "cbIgnore";
      this.cbIgnore.Size = new System.Drawing.Size(57, 24);
      this.cbIgnore.TabIndex = 1;
      this.cbIgnore.Text = "Ignore";
      // 
      // gbValidHours
      // 
      this.gbValidHours.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.lbTimeFrom,
        this.dtFromTime,
        this.dtToTime,
        this.lbToTime});
      this.gbValidHours.Location = new System.Drawing.Point(10, 10);
      this.gbValidHours.Name = "gbValidHours";
      this.gbValidHours.Size = new System.Drawing.Size(261, 52);
      this.gbValidHours.TabIndex = 0;
      this.gbValidHours.TabStop = false;
      this.gbValidHours.Text = "Launch action only between these hours";
      // 
      // lbTimeFrom
      // 
      this.lbTimeFrom.AutoSize = true;
      this.lbTimeFrom.Location = new System.Drawing.Point(10, 24);
      this.lbTimeFrom.Name = "lbTimeFrom";
      this.lbTimeFrom.Size = new System.Drawing.Size(31, 13);
      this.lbTimeFrom.TabIndex = 0;
      this.lbTimeFrom.Text = "From";
      // 
      // dtFromTime
      // 
      this.dtFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      this.dtFromTime.Location = new System.Drawing.Point(44, 20);
      this.dtFromTime.Name = "dtFromTime";
      this.dtFromTime.ShowUpDown = true;
      this.dtFromTime.Size = new System.Drawing.Size(88, 20);
      this.dtFromTime.TabIndex = 1;
      // 
      // dtToTime
      // 
      this.dtToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      this.dtToTime.Location = new System.Drawing.Point(160, 20);
      this.dtToTime.Name = "dtToTime";
      this.dtToTime.ShowUpDown = true;
      this.dtToTime.Size = new System.Drawing.Size(88, 20);
      this.dtToTime.TabIndex = 3;
      // 
      // lbToTime
      // 
      this.lbToTime.AutoSize = true;
      this.lbToTime.Location = new System.Drawing.Point(138, 24);
      this.lbToTime.Name = "lbToTime";
      this.lbToTime.Size = new System.Drawing.Size(17, 13);
      this.lbToTime.TabIndex = 2;
      this.lbToTime.Text = "To";
      // 
      // gbScheduleType
      // 
      this.gbScheduleType.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.rbEveryDay,
        this.rbEveryWeek,
        this.rbEveryMonthDay,
        this.rbEveryMonthDate});
      this.gbScheduleType.Location = new System.Drawing.Point(10, 130);
      this.gbScheduleType.Name = "gbScheduleType";
      this.gbScheduleType.Size = new System.Drawing.Size(362, 47);
      this.gbScheduleType.TabIndex = 3;
      this.gbScheduleType.TabStop = false;
      this.gbScheduleType.Text = "Launch action every";
      // 
      // rbEveryDay
      // 
      this.rbEveryDay.Checked = true;
      this.rbEveryDay.Location = new System.Drawing.Point(10, 17);
      this.rbEveryDay.Name = "rbEveryDay";
      this.rbEveryDay.Size = new System.Drawing.Size(52, 24);
      this.rbEveryDay.TabIndex = 0;
      this.rbEveryDay.TabStop = true;
      this.rbEveryDay.Text = "Day";
      this.rbEveryDay.CheckedChanged += new System.EventHandler(this.rbScheduleType_CheckedChanged);
      // 
      // rbEveryWeek
      // 
      this.rbEveryWeek.Location = new System.Drawing.Point(70, 17);
      this.rbEveryWeek.Name = "rbEveryWeek";
      this.rbEveryWeek.Size = new System.Drawing.Size(52, 24);
      this.rbEveryWeek.TabIndex = 1;
      this.rbEveryWeek.Text = "Week";
      this.rbEveryWeek.CheckedChanged += new System.EventHandler(this.rbScheduleType_CheckedChanged);
      // 
      // rbEveryMonthDay
      // 
      this.rbEveryMonthDay.Location = new System.Drawing.Point(136, 17);
      this.rbEveryMonthDay.Name = "rbEveryMonthDay";
      this.rbEveryMonthDay.Size = new System.Drawing.Size(89, 24);
      this.rbEveryMonthDay.TabIndex = 2;
      this.rbEveryMonthDay.Text = "Day in month";
      this.rbEveryMonthDay.CheckedChanged += new System.EventHandler(this.rbScheduleType_CheckedChanged);
      // 
      // rbEveryMonthDate
      // 
      this.rbEveryMonthDate.Location = new System.Drawing.Point(235, 17);
      this.rbEveryMonthDate.Name = "rbEveryMonthDate";
      this.rbEveryMonthDate.Size = new System.Drawing.Size(95, 24);
      this.rbEveryMonthDate.TabIndex = 3;
      this.rbEveryMonthDate.Text = "Date of month";
      this.rbEveryMonthDate.CheckedChanged += new System.EventHandler(this.rbScheduleType_CheckedChanged);
      // 
      // gbDateWindow
      // 
      this.gbDateWindow.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.deFromDate,
        this.lbFromDateFrom,
        this.lbToDate2,
        this.deToDate});
      this.gbDateWindow.Location = new System.Drawing.Point(10, 70);
      this.gbDateWindow.Name = "gbDateWindow";
      this.gbDateWindow.Size = new System.Drawing.Size(362, 52);
      this.gbDateWindow.TabIndex = 2;
      this.gbDateWindow.TabStop = false;
      this.gbDateWindow.Text = "Launch action only between these dates";
      // 
      // deFromDate
      // 
      this.deFromDate.DateTime = new System.DateTime(2003, 6, 12, 0, 0, 0, 0);
      this.deFromDate.Location = new System.Drawing.Point(44, 20);
      this.deFromDate.Name = "deFromDate";
      this.deFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.deFromDate.Size = new System.Drawing.Size(88, 21);
      this.deFromDate.TabIndex = 1;
      // 
      // lbFromDateFrom
      // 
      this.lbFromDateFrom.AutoSize = true;
      this.lbFromDateFrom.Location = new System.Drawing.Point(10, 24);
      this.lbFromDateFrom.Name = "lbFromDateFrom";
      this.lbFromDateFrom.Size = new System.Drawing.Size(31, 13);
      this.lbFromDateFrom.TabIndex = 0;
      this.lbFromDateFrom.Text = "From";
      // 
      // lbToDate2
      // 
      this.lbToDate2.AutoSize = true;
      this.lbToDate2.Location = new System.Drawing.Point(138, 24);
      this.lbToDate2.Name = "lbToDate2";
      this.lbToDate2.Size = new System.Drawing.Size(17, 13);
      this.lbToDate2.TabIndex = 2;
      this.lbToDate2.Text = "To";
      // 
      // deToDate
      // 
      this.deToDate.DateTime = new System.DateTime(2003, 6, 12, 0, 0, 0, 0);
      this.deToDate.Location = new System.Drawing.Point(160, 20);
      this.deToDate.Name = "deToDate";
      this.deToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.deToDate.Size = new System.Drawing.Size(88, 21);
      this.deToDate.TabIndex = 3;
      // 
      // tpCustomFunction
      // 
      this.tpCustomFunction.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnMain2,
        this.pnBottom2,
        this.pnTop2});
      this.tpCustomFunction.Location = new System.Drawing.Point(4, 22);
      this.tpCustomFunction.Name = "tpCustomFunction";
      this.tpCustomFunction.Size = new System.Drawing.Size(382, 359);
      this.tpCustomFunction.TabIndex = 1;
      this.tpCustomFunction.Text = "Custom";
      // 
      // pnMain2
      // 
      this.pnMain2.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnCustomFunction,
        this.gbCustomFunction});
      this.pnMain2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnMain2.Name = "pnMain2";
      this.pnMain2.Size = new System.Drawing.Size(382, 359);
      this.pnMain2.TabIndex = 0;
      // 
      // pnCustomFunction
      // 
      this.pnCustomFunction.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.lbPollingInterval,
        this.edPollingIntervalInUnits,
        this.cbPollingIntervalTimeUnit,
        this.llValidateCustomFunction,
        this.rtCustomFunction,
        this.lbCustomFunction});
      this.pnCustomFunction.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnCustomFunction.Location = new System.Drawing.Point(0, 59);
      this.pnCustomFunction.Name = "pnCustomFunction";
      this.pnCustomFunction.Size = new System.Drawing.Size(382, 300);
      this.pnCustomFunction.TabIndex = 1;
      // 
      // lbPollingInterval
      // 
      this.lbPollingInterval.AutoSize = true;
      this.lbPollingInterval.Location = new System.Drawing.Point(10, 268);
      this.lbPollingInterval.Name = "lbPollingInterval";
      this.lbPollingInterval.Size = new System.Drawing.Size(97, 13);
      this.lbPollingInterval.TabIndex = 3;
      this.lbPollingInterval.Text = "Poll function every";
      // 
      // edPollingIntervalInUnits
      // 
      this.edPollingIntervalInUnits.Location = new System.Drawing.Point(107, 264);
      this.edPollingIntervalInUnits.Name = "edPollingIntervalInUnits";
      this.edPollingIntervalInUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edPollingIntervalInUnits.Properties.Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("resource.Format")));
      this.edPollingIntervalInUnits.Properties.MaxValue = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
      this.edPollingIntervalInUnits.Size = new System.Drawing.Size(73, 21);
      this.edPollingIntervalInUnits.TabIndex = 4;
      this.edPollingIntervalInUnits.Text = "1";
      // 
      // cbPollingIntervalTimeUnit
      // 
      this.cbPollingIntervalTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPollingIntervalTimeUnit.Items.AddRange(new object[] {
        "seconds",
        "minutes",
        "hours"});
      this.cbPollingIntervalTimeUnit.Location = new System.Drawing.Point(187, 264);
      this.cbPollingIntervalTimeUnit.Name = "cbPollingIntervalTimeUnit";
      this.cbPollingIntervalTimeUnit.Size = new System.Drawing.Size(72, 21);
      this.cbPollingIntervalTimeUnit.TabIndex = 5;
      // 
      // llValidateCustomFunction
      // 
      this.llValidateCustomFunction.ActiveLinkColor = System.Drawing.Color.Blue;
      this.llValidateCustomFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.llValidateCustomFunction.AutoSize = true;
      this.llValidateCustomFunction.Location = new System.Drawing.Point(327, 6);
      this.llValidateCustomFunction.Name = "llValidateCustomFunction";
      this.llValidateCustomFunction.Size = new System.Drawing.Size(45, 13);
      this.llValidateCustomFunction.TabIndex = 2;
      this.llValidateCustomFunction.TabStop = true;
      this.llValidateCustomFunction.Text = "Validate";
      this.llValidateCustomFunction.VisitedLinkColor = System.Drawing.Color.Blue;
      this.llValidateCustomFunction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llValidateCustomFunction_LinkClicked);
      // 
      // rtCustomFunction
      // 
      this.rtCustomFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
              | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
      this.rtCustomFunction.DetectUrls = false;
      this.rtCustomFunction.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.rtCustomFunction.Location = new System.Drawing.Point(10, 22);
      this.rtCustomFunction.Name = "rtCustomFunction";
      this.rtCustomFunction.Size = new System.Drawing.Size(362, 233);
      this.rtCustomFunction.TabIndex = 1;
      this.rtCustomFunction.Text = "";
      this.rtCustomFunction.WordWrap = false;
      // 
      // lbCustomFunction
      // 
      this.lbCustomFunction.AutoSize = true;
      this.lbCustomFunction.Location = new System.Drawing.Point(10, 6);
      this.lbCustomFunction.Name = "lbCustomFunction";
      this.lbCustomFunction.Size = new System.Drawing.Size(77, 13);
      this.lbCustomFunction.TabIndex = 0;
      this.lbCustomFunction.Text = "Function Body";
      // 
      // gbCustomFunction
      // 
      this.gbCustomFunction.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.rbNoCustomFunction,
        this.rbSqlCustomFunction,
        this.rbJavaCustomFunction});
      this.gbCustomFunction.Location = new System.Drawing.Point(10, 10);
      this.gbCustomFunction.Name = "gbCustomFunction";
      this.gbCustomFunction.Size = new System.Drawing.Size(195, 47);
      this.gbCustomFunction.TabIndex = 0;
      this.gbCustomFunction.TabStop = false;
      this.gbCustomFunction.Text = "Custom function type";
      // 
      // rbNoCustomFunction
      // 
      this.rbNoCustomFunction.Checked = true;
      this.rbNoCustomFunction.Location = new System.Drawing.Point(11, 17);
      this.rbNoCustomFunction.Name = "rbNoCustomFunction";
      this.rbNoCustomFunction.Size = new System.Drawing.Size(55, 24);
      this.rbNoCustomFunction.TabIndex = 0;
      this.rbNoCustomFunction.TabStop = true;
      this.rbNoCustomFunction.Text = "None";
      this.rbNoCustomFunction.CheckedChanged += new System.EventHandler(this.CustomFunctionType_CheckedChanged);
      // 
      // rbSqlCustomFunction
      // 
      this.rbSqlCustomFunction.Location = new System.Drawing.Point(73, 17);
      this.rbSqlCustomFunction.Name = "rbSqlCustomFunction";
      this.rbSqlCustomFunction.Size = new System.Drawing.Size(55, 24);
      this.rbSqlCustomFunction.TabIndex = 1;
      this.rbSqlCustomFunction.Text = "SQL";
      this.rbSqlCustomFunction.CheckedChanged += new System.EventHandler(this.CustomFunctionType_CheckedChanged);
      // 
      // rbJavaCustomFunction
      // 
      this.rbJavaCustomFunction.Location = new System.Drawing.Point(135, 17);
      this.rbJavaCustomFunction.Name = "rbJavaCustomFunction";
      this.rbJavaCustomFunction.Size = new System.Drawing.Size(55, 24);
      this.rbJavaCustomFunction.TabIndex = 2;
      this.rbJavaCustomFunction.Text = "Java";
      this.rbJavaCustomFunction.CheckedChanged += new System.EventHandler(this.CustomFunctionType_CheckedChanged);
      // 
      // pnBottom2
      // 
      this.pnBottom2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnBottom2.Location = new System.Drawing.Point(0, 359);
      this.pnBottom2.Name = "pnBottom2";
      this.pnBottom2.Size = new System.Drawing.Size(382, 0);
      this.pnBottom2.TabIndex = 2;
      // 
      // pnTop2
      // 
      this.pnTop2.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnTop2.Name = "pnTop2";
      this.pnTop2.Size = new System.Drawing.Size(382, 0);
      this.pnTop2.TabIndex = 0;
      // 
      // ttCustomFunction
      // 
      this.ttCustomFunction.AutoPopDelay = 30000;
      this.ttCustomFunction.InitialDelay = 500;
      this.ttCustomFunction.ReshowDelay = 100;
      // 
      // CxAbstractLaunchMomentDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(390, 424);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.pnMain,
        this.pnBottom});
      this.Name = "CxAbstractLaunchMomentDialog";
      this.Text = "CxAbstractLaunchMomentDialog";
      this.pnBottom.ResumeLayout(false);
      this.pnMain.ResumeLayout(false);
      this.tcMain.ResumeLayout(false);
      this.tpMain.ResumeLayout(false);
      this.pnMain1.ResumeLayout(false);
      this.tcScheduleTypes.ResumeLayout(false);
      this.tpEveryDay.ResumeLayout(false);
      this.tpEveryWeek.ResumeLayout(false);
      this.pnEveryWeek.ResumeLayout(false);
      this.gbEveryWeek.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gdWeekDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riCheck)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riLabel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwWeekDays)).EndInit();
      this.tpEveryMonthDay.ResumeLayout(false);
      this.pnEveryMonthDay.ResumeLayout(false);
      this.gbEveryMonthDay.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gdMonthDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwMonthDays)).EndInit();
      this.tpEveryMonthDate.ResumeLayout(false);
      this.pnEveryMonthDate.ResumeLayout(false);
      this.gbEveryMonthDate.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gdMonthDates)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwMonthDates)).EndInit();
      this.pnTop1.ResumeLayout(false);
      this.gbValidHours.ResumeLayout(false);
      this.gbScheduleType.ResumeLayout(false);
      this.gbDateWindow.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.deFromDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.deToDate)).EndInit();
      this.tpCustomFunction.ResumeLayout(false);
      this.pnMain2.ResumeLayout(false);
      this.pnCustomFunction.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edPollingIntervalInUnits)).EndInit();
      this.gbCustomFunction.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    protected override void AlterContents()
    {
      base.AlterContents();
      // Outside the designer, sets the custom-function controls and tooltip from the checked type,
      // and registers the unit combo box with the spin editor through CxTimeConverter.
      if (!CxUtils.IsInDesignerMode())
      {
        SetCustomFunctionType();
        CxTimeConverter.Register(cbPollingIntervalTimeUnit, edPollingIntervalInUnits);
      }
    }

    protected void BuildWeekDaysGrid()
    {
      // SaveWeekDays reads cells by table column index, so the table must hold only wd1 to wd7, in
      // that order.
      vwWeekDays.Columns.Clear();
      for (int dow = 1; dow <= 7; dow++)
      {
        string num = dow.ToString();
        string fieldName = "wd" + num;
        // The caption is the first three characters of the decoded week day name.
        string caption = CxLaunchMomentDefinition.DecodeWeekDay(num).Substring(0, 3);
        m_WeekDaysTable.Columns.Add(new DataColumn(fieldName, typeof(string)));
        AddColumnToGridView(vwWeekDays, fieldName, caption, 35, riCheck);
      }
      // The single row receives "false", which riCheck shows as unchecked.
      CxUtils.AddDataRow(m_WeekDaysTable, "false");
    }

    protected void BuildMonthDaysGrid()
    {
      vwMonthDays.Columns.Clear();
      // mwNumber is not shown in the grid; SaveMonthDays reads it to build each "order:day" entry.
      m_MonthDaysTable.Columns.Add(new DataColumn("mwNumber", typeof(string)));
      m_MonthDaysTable.Columns.Add(new DataColumn("mwLabel", typeof(string)));
      AddColumnToGridView(vwMonthDays, "mwLabel", " ", 40, riLabel);

      for (int dow = 1; dow <= 7; dow++)
      {
        string num = dow.ToString();
        string fieldName = "mw" + num;
        string caption = CxLaunchMomentDefinition.DecodeWeekDay(num).Substring(0, 3);
        m_MonthDaysTable.Columns.Add(new DataColumn(fieldName, typeof(string)));
        AddColumnToGridView(vwMonthDays, fieldName, caption, 35, riCheck);
      }

      // -1 comes last, so LoadMonthDays can map it to the last row and the others to order minus
      // one.
      int[] order = new int[]{1, 2, 3, 4, 5, -1};
      foreach (int on in order)
      {
        string label = CxUtils.ToTitleCase(CxLaunchMomentDefinition.DecodeOrderNumber(on.ToString()));
        CxUtils.AddDataRow(m_MonthDaysTable, "false", on.ToString(), label);
      }
    }

    protected void BuildMonthDatesGrid()
    {
      vwMonthDates.Columns.Clear();
      for (int i = 1; i <= 31; i++)
      {
        string num = i.ToString();
        string fieldName = "md" + num;
        string caption = num;
        m_MonthDatesTable.Columns.Add(new DataColumn(fieldName, typeof(string)));
        AddColumnToGridView(vwMonthDates, fieldName, caption, 20, riCheck);
      }
      // Added after md31 so it is always the last column, which SaveMonthDates turns back into -1.
      m_MonthDatesTable.Columns.Add(new DataColumn("md_1", typeof(string)));
      AddColumnToGridView(vwMonthDates, "md_1", "Last", 35, riCheck);
      CxUtils.AddDataRow(m_MonthDatesTable, "false");
    }

    protected void AddColumnToGridView(GridView gridView, string fieldName, string caption, int width, RepositoryItem columnEdit)
    {
      GridColumn column = gridView.Columns.Add(fieldName);
      column.ColumnEdit = columnEdit;
      column.MinWidth = width;
      column.Width = width;
      column.Name = fieldName;
      column.Caption = caption;
      // Count - 1 places each new column after those added before it.
      column.VisibleIndex = gridView.Columns.Count - 1;
      column.Options = ColumnOptions.CanSorted;
      // Check columns also get CanGrouped; the read-only label column gets only CanSorted.
      if (columnEdit is RepositoryItemCheckEdit)
        column.Options |= ColumnOptions.CanGrouped;
    }

    protected CxLaunchMomentDefinition MomentDefinition
    {
      get {return (CxLaunchMomentDefinition)Definition;}
    }

    protected override void ReadDataFromDefinition(IxDefinition definition)
    {
      // The grids must be built before loading, because the Load methods write into rows and
      // columns these builders create.
      base.ReadDataFromDefinition(definition);
      BuildWeekDaysGrid();
      BuildMonthDaysGrid();
      BuildMonthDatesGrid();
      LoadWeekDays();
      LoadMonthDays();
      LoadMonthDates();
    }

    protected override void WriteDataToDefinition(IxDefinition definition)
    {
      // The grids are copied into the definition's lists before the base class writes the
      // remaining values.
      SaveWeekDays((CxLaunchMomentDefinition)definition);
      SaveMonthDays((CxLaunchMomentDefinition)definition);
      SaveMonthDates((CxLaunchMomentDefinition)definition);
      base.WriteDataToDefinition(definition);
    }

    protected void LoadWeekDays()
    {
      foreach (string dow in MomentDefinition.WeekDays)
        m_WeekDaysTable.Rows[0]["wd" + dow] = "true";
      gdWeekDays.DataSource = m_WeekDaysTable;
    }

    protected void SaveWeekDays(CxLaunchMomentDefinition moment)
    {
      // The list is rebuilt from scratch; column index 0 (wd1) becomes "1", index 6 becomes "7".
      moment.WeekDays.Clear();
      for (int i = 0; i < m_WeekDaysTable.Columns.Count; i++)
      {
        if ((string)m_WeekDaysTable.Rows[0][i] == "true")
          moment.WeekDays.Add((i + 1).ToString());
      }
    }

    protected void LoadMonthDays()
    {
      foreach (string entry in MomentDefinition.MonthDays)
      {
        string on = CxUtils.GetStringPart(entry, ":", true);
        string dow = CxUtils.GetStringPart(entry, ":", false);
        // For "2:5" the row is 1 and the column mw5; for "-1:3" the row is the last one (index 5)
        // and the column mw3.
        int row = on == "-1" ? m_MonthDaysTable.Rows.Count - 1 : Convert.ToInt32(on) - 1;
        m_MonthDaysTable.Rows[row]["mw" + dow] = "true";
      }
      gdMonthDays.DataSource = m_MonthDaysTable;
    }

    protected void SaveMonthDays(CxLaunchMomentDefinition moment)
    {
      moment.MonthDays.Clear();
      foreach (DataRow row in m_MonthDaysTable.Rows)
      {
        string on = (string)row["mwNumber"];
        // Index 2 is mw1, so day = i - 1; a checked mw3 cell in the last row gives "-1:3".
        for (int i = 2; i < m_MonthDaysTable.Columns.Count; i++)
        {
          if ((string)row[i] == "true")
          {
            string dow = (i - 1).ToString();
            string entry = on + ":" + dow;
            moment.MonthDays.Add(entry);
          }
        }
      }
    }

    protected void LoadMonthDates()
    {
      foreach (string d in MomentDefinition.MonthDates)
        m_MonthDatesTable.Rows[0]["md" + d.Replace("-", "_")] = "true";
      gdMonthDates.DataSource = m_MonthDatesTable;
    }

    protected void SaveMonthDates(CxLaunchMomentDefinition moment)
    {
      moment.MonthDates.Clear();
      for (int i = 0; i < m_MonthDatesTable.Columns.Count; i++)
      {
        if ((string)m_MonthDatesTable.Rows[0][i] == "true")
        {
          // Index 30 (md31) gives 31; index 31 is md_1 and gives -1.
          int d = i == m_MonthDatesTable.Columns.Count - 1 ? -1 : i + 1;
          moment.MonthDates.Add(d.ToString());
        }
      }
    }

    private void rbScheduleType_CheckedChanged(object sender, System.EventArgs e)
    {
      SetScheduleControls();
    }

    protected void SetScheduleControls()
    {
      pnMain1.SuspendLayout();
      // Returns the panel now shown in pnMain1 to its tab page; the tab control itself is not a
      // Panel, so only a schedule panel is found.
      Panel pn = (Panel)CxUtils.FindFirstTypedChild(pnMain1, typeof(Panel));
      if (pn != null)
      {
        // The page name is "tp" followed by the panel name after CxUtils.TrimPrefix, matching
        // pairs such as pnEveryWeek and tpEveryWeek.
        TabPage tp = (TabPage)FindWinFormControl("tp" + CxUtils.TrimPrefix(pn.Name));
        pn.Parent = tp;
      }

      // The first checked radio in the order Day, Week, Month day, Month date decides which panel
      // is shown.
      string radio = null;
      if (this["EveryDay"] == "true")
        radio = "EveryDay";
      else if (this["EveryWeek"] == "true")
        radio = "EveryWeek";
      else if (this["EveryMonthDay"] == "true")
        radio = "EveryMonthDay";
      else if (this["EveryMonthDate"] == "true")
        radio = "EveryMonthDate";
      
      // With no radio checked, pnMain1 is left without a schedule panel.
      if (CxUtils.NotEmpty(radio))
      {
        pn = (Panel)FindWinFormControl("pn" + radio);
        pn.Parent = pnMain1;
      }
      pnMain1.ResumeLayout();
    }

    protected override void ValidateControls()
    {
      base.ValidateControls();
      string FromDate = this["FromDate"];
      string ToDate = this["ToDate"];
      // The dates are compared only when both are filled; a From date after the To date fails.
      if (CxUtils.NotEmpty(FromDate) && CxUtils.NotEmpty(ToDate))
        if (CxUtils.ParseDate(FromDate).CompareTo(CxUtils.ParseDate(ToDate)) > 0)
          throw new ExValidationException("From date cannot be lesser than To", deFromDate);
      CheckWeekAndMonthDays();

      // The interval is checked only while the custom-function panel is enabled; empty or
      // unparsable text counts as 0 and fails.
      if (edPollingIntervalInUnits.Enabled && CxUtils.ParseInt(this["PollingIntervalInUnits"], 0) <= 0)
        throw new ExValidationException("Custom function polling interval should be greater than 0", edPollingIntervalInUnits);
    }

    protected void CheckWeekAndMonthDays()
    {
      // A fresh definition receives the dialog's values, so validation reads the schedule flags
      // and lists without touching the edited definition.
      CxLaunchMomentDefinition moment = new CxLaunchMomentDefinition();
      WriteDataToDefinition(moment);  // save properties
      // The first empty list for the checked schedule type names the message; Day needs no picks.
      string msg =
        moment.EveryWeek == "true" && moment.WeekDays.Count == 0 ? "week day" :
        moment.EveryMonthDay == "true" && moment.MonthDays.Count == 0 ? "month day" :
        moment.EveryMonthDate == "true" && moment.MonthDates.Count == 0 ? "month date" :
        "";
      if (CxUtils.NotEmpty(msg))
        throw new ExValidationException("Select at least one " + msg);
    }

    private void CustomFunctionType_CheckedChanged(object sender, EventArgs e)
    {
      SetCustomFunctionType();
    }

    protected virtual void SetCustomFunctionType()
    {
      // Enabled for SQL or Java, disabled for None.
      bool enable = this["NoCustomFunction"] == "false";
      CxUtils.SetControlEnabled(pnCustomFunction, enable, false);
      // Clearing the body when disabled keeps a hidden function from being written with type None.
      if( !enable)
        this["CustomFunction"] = "";
      // An empty tooltip is set when the type is None.
      ttCustomFunction.SetToolTip(rtCustomFunction, GetCustomFunctionToolTip());
    }

    protected string GetCustomFunctionToolTip()
    {
      if (this["JavaCustomFunction"] == "true")
      {
        return "Please provide any valid Java code that returns"
          + "\n1 if launch moment is valid or 0 otherwise."
          + "\n\nExample:"
          + "\nif (new java.io.File(\"trigger.txt\").exists())"
          + "\n  return 1;"
          + "\nelse"
          + "\n  return 0;";
      }
      else if (this["SqlCustomFunction"] == "true")
      {
        return "Please provide any valid SQL (PL/SQL or T-SQL) code that returns"
          + "\n1 if launch moment is valid or 0 otherwise to the output parameter."
          + "\ndenoted with question mark (?)"
          + "\n\nExample (in Oracle PL/SQL):"
          + "\ndeclare"
          + "\n  lnResult number;"
          + "\n  lnFreeSpace number;"
          + "\nbegin"
          + "\n  select sum(bytes) / 1024 / 1024"
          + "\n    into lnFreeSpace"
          + "\n    from dba_free_space"
          + "\n   where tablespace_name = 'USERS';"
          + "\n  if lnFreeSpace < 100"
          + "\n  then"
          + "\n    lnResult := 1;"
          + "\n  else"
          + "\n    lnResult := 0;"
          + "\n  end if;"
          + "\n  ? := lnResult;"
          + "\nend;"
          + "\n"
          + "\nAnother option is SELECT statement that returns exactly one"
          + "\nrow with integer column (1 or 0)."
          + "\n"
          + "\nExample (in Microsoft T-SQL):"
          + "\nselect (case when exists (select *"
          + "\n                            from sysfiles"
          + "\n                           where maxsize <> -1"
          + "\n                             and (maxsize - size) < 10000)"
          + "\n             then 1 else 0"
          + "\n         end)";
      }
      else
        return "";
    }

    protected override bool IsMandatory(string name)
    {
      // && binds before ||, so the body is mandatory while its editor is enabled, or whenever the
      // base class says so.
      return name == "CustomFunction" && rtCustomFunction.Enabled || base.IsMandatory(name);
    }

    private void llValidateCustomFunction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      ValidateCustomFunction();
    }

    protected virtual void ValidateCustomFunction()
    {
      // The wait cursor is released when the using block ends, before the success message appears.
      using (CxBaseForm.CxWaitCursor waitCursor = new CxBaseForm.CxWaitCursor())
      {
        CxLaunchMomentDefinition moment = new CxLaunchMomentDefinition();
        // The fresh definition takes Etl from the edited one before the dialog's values are
        // written into it.
        moment.Etl = MomentDefinition.Etl;
        WriteDataToDefinition(moment);  // save properties
        // A failing check throws out of this method, so ShowSyntaxOk runs only when validation
        // passes.
        moment.ValidateCustomFunction(IsDatabaseConnectionRequired());  // to syntax errors
      }
      ShowSyntaxOk();
    }

    protected void ShowSyntaxOk()
    {
      CxUtils.ShowValidationOk(this, "Custom function syntax is valid.");
    }

    protected override void FixVsNetBugs()
    {
      base.FixVsNetBugs();
      // Each of these editors got an explicitly added button in InitializeComponent, and each is
      // passed 1.
      CxUtils.DeleteExtraButtons(deFromDate, 1);
      CxUtils.DeleteExtraButtons(deToDate, 1);
      CxUtils.DeleteExtraButtons(edPollingIntervalInUnits, 1);
    }

    /// <summary>
    /// Passed to ValidateCustomFunction; derived dialogs can return false.
    /// </summary>
    protected virtual bool IsDatabaseConnectionRequired()
    {
      return true;
    }

    protected override string GetFormTopic()
    {
      return "Using GS ETLFlowDesigner_1_3_3_2.htm";
    }
  }
}
