/*
 * Edits an ETL options definition through a tabbed dialog with pages for logging, mail
 * notification, timing, other tool paths and user-defined name/value options. Single-value fields
 * are read and written by the base class, and this class adds three list views (mailing lists,
 * mailing events and user options) that it copies in and out itself. Each list row keeps a clone
 * of its definition in Tag, so add, edit and delete change only those clones until
 * WriteDataToDefinition copies the rows back into the dialog's own definition. Mailing events name
 * their mailing lists in a semicolon-separated To string, so renaming a list rewrites those
 * references and deleting a list that is still referenced is refused. The log and timing buttons
 * act on the selected log connection and stop with an exception when none is selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils ;
using DevExpress.XtraEditors;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Implements IxDefinitionList so that the option, mailing-list and mailing-event definitions
    /// edited from this dialog can call back into AlreadyExists to check for duplicate names among
    /// the rows currently shown.
    /// </summary>
    public class CxOptionsDialog : CxAbstractApplyDialog , IxDefinitionList
    {
        /// <summary>
        /// Both sorters are bound to their list views in the constructor; lvOptions gets no sorter,
        /// and its header is set to non-clickable.
        /// </summary>
        protected CxListViewSorter m_MailListSorter ;
        protected CxListViewSorter m_MailEventSorter ;

        private System.Windows.Forms.TabPage tpNotification;
        private System.Windows.Forms.TabPage tpOther;
        private System.Windows.Forms.TabPage tpUserDefined;

        /// <summary>
        /// Compared by reference against the sub-definitions of Options in ReadDataFromDefinition
        /// to choose the opening tab; null or any other object leaves the tab selection unchanged.
        /// </summary>
        protected IxDefinition m_StartWith = null ;

        protected  System.Windows.Forms.GroupBox gbMailingLists;
        protected System.Windows.Forms.GroupBox gbHeadOrTail;
        protected System.Windows.Forms.Button btAddMailingList;
        protected System.Windows.Forms.Button btEditMailingList;
        protected System.Windows.Forms.Button btDeleteMailingList;
        protected System.Windows.Forms.GroupBox gbEvents;
        protected System.Windows.Forms.Button btDeleteEvent;
        protected System.Windows.Forms.Button btEditEvent;
        protected System.Windows.Forms.Button btAddEvent;
        protected System.Windows.Forms.ColumnHeader chEventClass;
        protected System.Windows.Forms.ColumnHeader chEventName;
        protected System.Windows.Forms.ColumnHeader chEventTYpe;
        protected System.Windows.Forms.ColumnHeader chEventCode;
        private System.Windows.Forms.ColumnHeader chEventAddress;
        private System.Windows.Forms.ColumnHeader chEventIgnore;
        protected System.Windows.Forms.Button btBrowseBcp;
        protected System.Windows.Forms.TextBox edBcp;
        protected System.Windows.Forms.Label lbBcp;
        protected System.Windows.Forms.Button btBrowseOracleLoader;
        protected System.Windows.Forms.ListView lvOptions;
        protected System.Windows.Forms.ColumnHeader chOptionName;
        protected System.Windows.Forms.ColumnHeader chOptionValue;
        protected System.Windows.Forms.Button btDeleteOption;
        protected System.Windows.Forms.Button btEditOption;
        protected System.Windows.Forms.Button btAddOption;
        protected System.Windows.Forms.RadioButton rbNotifier__Tail;
        protected System.Windows.Forms.RadioButton rbNotifier__Head;
        protected System.Windows.Forms.TextBox edNotifier__Max_Length;
        protected System.Windows.Forms.Label lbNotifier__Max_Length;
        protected System.Windows.Forms.TextBox edNotifier__From;
        protected System.Windows.Forms.Label lbNotifier__From;
        protected System.Windows.Forms.TextBox edNotifier__Smtp_Host;
        protected System.Windows.Forms.Label lbNotifier__Smtp_Host;
        protected System.Windows.Forms.TextBox edLog__Lock_Clause;
        protected System.Windows.Forms.Label lbLog__Lock_Clause;
        protected System.Windows.Forms.TextBox edLog__Table_Lock_Clause;
        protected System.Windows.Forms.Label lbLog__Table_Lock_Clause;
        protected System.Windows.Forms.TextBox edLog__Desc_Length;
        protected System.Windows.Forms.Label lbLog__Desc_Length;
        protected System.Windows.Forms.TextBox edOracle_Loader;
        protected System.Windows.Forms.Label lbOracle_Loader;
        protected System.Windows.Forms.Label lbLog__ConnectionName;
        protected System.Windows.Forms.ListView lvMailingLists;
        protected System.Windows.Forms.ColumnHeader chMailingListName;
        protected System.Windows.Forms.ColumnHeader chMailingListAddresses;

        private System.Windows.Forms.ColumnHeader chMailingListIgnore;
        protected System.Windows.Forms.ListView lvMailingEvents;

        protected System.Windows.Forms.Button btBrowseExceptionTranslation;
        protected System.Windows.Forms.TextBox edException_Translation;
        protected System.Windows.Forms.Label lbException_Translation;
        protected System.Windows.Forms.TextBox edLog__Table_Prefix;
        protected System.Windows.Forms.Label lbLog__Table_Prefix;
        private System.Windows.Forms.CheckBox cbNotifier__Used;
        protected System.Windows.Forms.Button btCheckLogTablePresence;
        protected System.Windows.Forms.Button btCreateLogObjects;
        protected System.Windows.Forms.GroupBox gbBevel1;
        protected System.Windows.Forms.CheckBox cxDisableTableMonitoring;
        protected System.Windows.Forms.TabPage tpTiming;
        protected System.Windows.Forms.GroupBox gbTiming__Timing;
        protected System.Windows.Forms.RadioButton rbTiming__UseEstimatedTime;
        protected System.Windows.Forms.RadioButton rbTiming__UseActualTime;
        protected System.Windows.Forms.Panel pnTiming__ActualTime;
        protected System.Windows.Forms.Label lbTiming__Calculate2;
        protected System.Windows.Forms.ComboBox cbTiming__AggregationType;
        protected System.Windows.Forms.Label lbTiming__Calculate1;
        protected System.Windows.Forms.ComboBox cbTiming__DepthType;
        protected DevExpress.XtraEditors.SpinEdit edTiming__Depth;
        protected System.Windows.Forms.GroupBox gbTimeScaleSettings;
        private System.Windows.Forms.Button btTiming__AnalyzeLog;
        protected DevExpress.XtraEditors.SpinEdit edTiming__TimeScaleStep;
        protected System.Windows.Forms.Label lbTiming__TimeScaleStep;
        protected System.Windows.Forms.ComboBox cbTiming__TimeScaleUnit;
        protected System.Windows.Forms.Label lbTiming__TimeScaleUnits;
        private System.Windows.Forms.Button btMakeActualAsEstimated;
        protected DevExpress.XtraEditors.DateEdit deTiming__DateFrom;
        protected System.Windows.Forms.Label lbTiming__DateFrom;
        protected DevExpress.XtraEditors.ComboBox cbLog__ConnectionName;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public CxOptionsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The sorters are created after InitializeComponent because the list views they wrap
            // are still null before that call.
            m_MailListSorter = new CxListViewSorter( lvMailingLists );
            m_MailEventSorter = new CxListViewSorter( lvMailingEvents );            
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Action", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "SIS_ETL"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Start"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Success"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Full list;Short list"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Yes")}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Full", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "first.user@mail.example;second.user@mail.example"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Yes")}, -1);
            
            this.tpNotification = new System.Windows.Forms.TabPage();
            this.cbNotifier__Used = new System.Windows.Forms.CheckBox();
            this.gbEvents = new System.Windows.Forms.GroupBox();
            this.lvMailingEvents = new System.Windows.Forms.ListView();
            this.chEventClass = new System.Windows.Forms.ColumnHeader();
            this.chEventName = new System.Windows.Forms.ColumnHeader();
            this.chEventTYpe = new System.Windows.Forms.ColumnHeader();
            this.chEventCode = new System.Windows.Forms.ColumnHeader();
            this.chEventAddress = new System.Windows.Forms.ColumnHeader();
            this.chEventIgnore = new System.Windows.Forms.ColumnHeader();
            this.btDeleteEvent = new System.Windows.Forms.Button();
            this.btEditEvent = new System.Windows.Forms.Button();
            this.btAddEvent = new System.Windows.Forms.Button();
            this.gbMailingLists = new System.Windows.Forms.GroupBox();
            this.lvMailingLists = new System.Windows.Forms.ListView();
            this.chMailingListName = new System.Windows.Forms.ColumnHeader();
            this.chMailingListAddresses = new System.Windows.Forms.ColumnHeader();
            this.chMailingListIgnore = new System.Windows.Forms.ColumnHeader();
            this.btDeleteMailingList = new System.Windows.Forms.Button();
            this.btEditMailingList = new System.Windows.Forms.Button();
            this.btAddMailingList = new System.Windows.Forms.Button();
            this.gbHeadOrTail = new System.Windows.Forms.GroupBox();
            this.rbNotifier__Tail = new System.Windows.Forms.RadioButton();
            this.rbNotifier__Head = new System.Windows.Forms.RadioButton();
            this.edNotifier__Max_Length = new System.Windows.Forms.TextBox();
            this.lbNotifier__Max_Length = new System.Windows.Forms.Label();
            this.edNotifier__From = new System.Windows.Forms.TextBox();
            this.lbNotifier__From = new System.Windows.Forms.Label();
            this.edNotifier__Smtp_Host = new System.Windows.Forms.TextBox();
            this.lbNotifier__Smtp_Host = new System.Windows.Forms.Label();
            this.tpOther = new System.Windows.Forms.TabPage();
            this.cxDisableTableMonitoring = new System.Windows.Forms.CheckBox();
            this.gbBevel1 = new System.Windows.Forms.GroupBox();
            this.btBrowseExceptionTranslation = new System.Windows.Forms.Button();
            this.edException_Translation = new System.Windows.Forms.TextBox();
            this.lbException_Translation = new System.Windows.Forms.Label();
            this.btBrowseOracleLoader = new System.Windows.Forms.Button();
            this.edOracle_Loader = new System.Windows.Forms.TextBox();
            this.lbOracle_Loader = new System.Windows.Forms.Label();
            this.btBrowseBcp = new System.Windows.Forms.Button();
            this.edBcp = new System.Windows.Forms.TextBox();
            this.lbBcp = new System.Windows.Forms.Label();
            this.tpUserDefined = new System.Windows.Forms.TabPage();
            this.lvOptions = new System.Windows.Forms.ListView();
            this.chOptionName = new System.Windows.Forms.ColumnHeader();
            this.chOptionValue = new System.Windows.Forms.ColumnHeader();
            this.btDeleteOption = new System.Windows.Forms.Button();
            this.btEditOption = new System.Windows.Forms.Button();
            this.btAddOption = new System.Windows.Forms.Button();
            this.lbLog__ConnectionName = new System.Windows.Forms.Label();
            this.edLog__Lock_Clause = new System.Windows.Forms.TextBox();
            this.lbLog__Lock_Clause = new System.Windows.Forms.Label();
            this.edLog__Table_Lock_Clause = new System.Windows.Forms.TextBox();
            this.lbLog__Table_Lock_Clause = new System.Windows.Forms.Label();
            this.edLog__Desc_Length = new System.Windows.Forms.TextBox();
            this.lbLog__Desc_Length = new System.Windows.Forms.Label();
            this.edLog__Table_Prefix = new System.Windows.Forms.TextBox();
            this.lbLog__Table_Prefix = new System.Windows.Forms.Label();
            this.btCheckLogTablePresence = new System.Windows.Forms.Button();
            this.btCreateLogObjects = new System.Windows.Forms.Button();
            this.tpTiming = new System.Windows.Forms.TabPage();
            this.gbTimeScaleSettings = new System.Windows.Forms.GroupBox();
            this.edTiming__TimeScaleStep = new DevExpress.XtraEditors.SpinEdit();
            this.lbTiming__TimeScaleStep = new System.Windows.Forms.Label();
            this.cbTiming__TimeScaleUnit = new System.Windows.Forms.ComboBox();
            this.lbTiming__TimeScaleUnits = new System.Windows.Forms.Label();
            this.gbTiming__Timing = new System.Windows.Forms.GroupBox();
            this.pnTiming__ActualTime = new System.Windows.Forms.Panel();
            this.lbTiming__DateFrom = new System.Windows.Forms.Label();
            this.btTiming__AnalyzeLog = new System.Windows.Forms.Button();
            this.edTiming__Depth = new DevExpress.XtraEditors.SpinEdit();
            this.cbTiming__DepthType = new System.Windows.Forms.ComboBox();
            this.lbTiming__Calculate2 = new System.Windows.Forms.Label();
            this.cbTiming__AggregationType = new System.Windows.Forms.ComboBox();
            this.lbTiming__Calculate1 = new System.Windows.Forms.Label();
            this.btMakeActualAsEstimated = new System.Windows.Forms.Button();
            this.deTiming__DateFrom = new DevExpress.XtraEditors.DateEdit();
            this.rbTiming__UseActualTime = new System.Windows.Forms.RadioButton();
            this.rbTiming__UseEstimatedTime = new System.Windows.Forms.RadioButton();
            this.cbLog__ConnectionName = new DevExpress.XtraEditors.ComboBox();
            this.tpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.tpNotification.SuspendLayout();
            this.gbEvents.SuspendLayout();
            this.gbMailingLists.SuspendLayout();
            this.gbHeadOrTail.SuspendLayout();
            this.tpOther.SuspendLayout();
            this.tpUserDefined.SuspendLayout();
            this.tpTiming.SuspendLayout();
            this.gbTimeScaleSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTiming__TimeScaleStep)).BeginInit();
            this.gbTiming__Timing.SuspendLayout();
            this.pnTiming__ActualTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTiming__Depth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTiming__DateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLog__ConnectionName)).BeginInit();
            this.SuspendLayout();
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(4522, 9);
            this.btApply.Visible = true;
            // 
            // tpMain
            // 
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.cbLog__ConnectionName,
                                                                                 this.btCreateLogObjects,
                                                                                 this.btCheckLogTablePresence,
                                                                                 this.edLog__Table_Prefix,
                                                                                 this.lbLog__Table_Prefix,
                                                                                 this.lbLog__Desc_Length,
                                                                                 this.lbLog__Table_Lock_Clause,
                                                                                 this.lbLog__Lock_Clause,
                                                                                 this.lbLog__ConnectionName,
                                                                                 this.edLog__Desc_Length,
                                                                                 this.edLog__Table_Lock_Clause,
                                                                                 this.edLog__Lock_Clause});
            this.tpMain.Size = new System.Drawing.Size(495, 371);
            this.tpMain.Text = "Log";
            // 
            // tcMain
            // 
            this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.tpNotification,
                                                                                 this.tpTiming,
                                                                                 this.tpOther,
                                                                                 this.tpUserDefined});
            this.tcMain.Size = new System.Drawing.Size(503, 397);
            this.tcMain.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Location = new System.Drawing.Point(0, 397);
            this.pnBottom.Size = new System.Drawing.Size(503, 39);
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Size = new System.Drawing.Size(503, 397);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(6124, 9);
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(6204, 9);
            this.btCancel.Visible = true;
            // 
            // tpNotification
            // 
            this.tpNotification.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.cbNotifier__Used,
                                                                                          this.gbEvents,
                                                                                          this.gbMailingLists,
                                                                                          this.gbHeadOrTail,
                                                                                          this.edNotifier__Max_Length,
                                                                                          this.lbNotifier__Max_Length,
                                                                                          this.edNotifier__From,
                                                                                          this.lbNotifier__From,
                                                                                          this.edNotifier__Smtp_Host,
                                                                                          this.lbNotifier__Smtp_Host});
            this.tpNotification.Location = new System.Drawing.Point(4, 22);
            this.tpNotification.Name = "tpNotification";
            this.tpNotification.Size = new System.Drawing.Size(349, 196);
            this.tpNotification.TabIndex = 1;
            this.tpNotification.Text = "Mail";
            // 
            // cbNotifier__Used
            // 
            this.cbNotifier__Used.Location = new System.Drawing.Point(10, 10);
            this.cbNotifier__Used.Name = "cbNotifier__Used";
            this.cbNotifier__Used.Size = new System.Drawing.Size(153, 24);
            this.cbNotifier__Used.TabIndex = 0;
            this.cbNotifier__Used.Text = "Mail notification required";
            this.cbNotifier__Used.CheckedChanged += new System.EventHandler(this.cbNotifier__Used_CheckedChanged);
            // 
            // gbEvents
            // 
            this.gbEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEvents.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.lvMailingEvents,
                                                                                   this.btDeleteEvent,
                                                                                   this.btEditEvent,
                                                                                   this.btAddEvent});
            this.gbEvents.Location = new System.Drawing.Point(10, 237);
            this.gbEvents.Name = "gbEvents";
            this.gbEvents.Size = new System.Drawing.Size(329, 124);
            this.gbEvents.TabIndex = 9;
            this.gbEvents.TabStop = false;
            this.gbEvents.Text = "Events to send mail";
            // 
            // lvMailingEvents
            // 
            this.lvMailingEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMailingEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                               this.chEventClass,
                                                                                               this.chEventName,
                                                                                               this.chEventTYpe,
                                                                                               this.chEventCode,
                                                                                               this.chEventAddress,
                                                                                               this.chEventIgnore});
            this.lvMailingEvents.FullRowSelect = true;
            this.lvMailingEvents.HideSelection = false;
            this.lvMailingEvents.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                             listViewItem1});
            this.lvMailingEvents.Location = new System.Drawing.Point(10, 18);
            this.lvMailingEvents.MultiSelect = false;
            this.lvMailingEvents.Name = "lvMailingEvents";
            this.lvMailingEvents.Size = new System.Drawing.Size(223, 95);
            this.lvMailingEvents.TabIndex = 0;
            this.lvMailingEvents.View = System.Windows.Forms.View.Details;
            this.lvMailingEvents.DoubleClick += new System.EventHandler(this.btEditEvent_Click);
            // 
            // chEventClass
            // 
            this.chEventClass.Text = "Class";
            this.chEventClass.Width = 42;
            // 
            // chEventName
            // 
            this.chEventName.Text = "Name";
            this.chEventName.Width = 73;
            // 
            // chEventTYpe
            // 
            this.chEventTYpe.Text = "Type";
            this.chEventTYpe.Width = 38;
            // 
            // chEventCode
            // 
            this.chEventCode.Text = "Result";
            this.chEventCode.Width = 54;
            // 
            // chEventAddress
            // 
            this.chEventAddress.Text = "To";
            this.chEventAddress.Width = 107;
            // 
            // chEventIgnore
            // 
            this.chEventIgnore.Text = "Ignore";
            this.chEventIgnore.Width = 44;
            // 
            // btDeleteEvent
            // 
            this.btDeleteEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteEvent.Location = new System.Drawing.Point(243, 70);
            this.btDeleteEvent.Name = "btDeleteEvent";
            this.btDeleteEvent.TabIndex = 3;
            this.btDeleteEvent.Text = "Delete";
            this.btDeleteEvent.Click += new System.EventHandler(this.btDeleteEvent_Click);
            // 
            // btEditEvent
            // 
            this.btEditEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditEvent.Location = new System.Drawing.Point(243, 44);
            this.btEditEvent.Name = "btEditEvent";
            this.btEditEvent.TabIndex = 2;
            this.btEditEvent.Text = "Edit...";
            this.btEditEvent.Click += new System.EventHandler(this.btEditEvent_Click);
            // 
            // btAddEvent
            // 
            this.btAddEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddEvent.Location = new System.Drawing.Point(243, 18);
            this.btAddEvent.Name = "btAddEvent";
            this.btAddEvent.TabIndex = 1;
            this.btAddEvent.Text = "Add...";
            this.btAddEvent.Click += new System.EventHandler(this.btAddEvent_Click);
            // 
            // gbMailingLists
            // 
            this.gbMailingLists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMailingLists.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.lvMailingLists,
                                                                                         this.btDeleteMailingList,
                                                                                         this.btEditMailingList,
                                                                                         this.btAddMailingList});
            this.gbMailingLists.Location = new System.Drawing.Point(10, 125);
            this.gbMailingLists.Name = "gbMailingLists";
            this.gbMailingLists.Size = new System.Drawing.Size(329, 102);
            this.gbMailingLists.TabIndex = 8;
            this.gbMailingLists.TabStop = false;
            this.gbMailingLists.Text = "Mailing lists";
            // 
            // lvMailingLists
            // 
            this.lvMailingLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMailingLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                             this.chMailingListName,
                                                                                             this.chMailingListAddresses,
                                                                                             this.chMailingListIgnore});
            this.lvMailingLists.FullRowSelect = true;
            this.lvMailingLists.HideSelection = false;
            this.lvMailingLists.Items.AddRange(new System.Windows.Forms.ListViewItem[] {listViewItem2});
            this.lvMailingLists.Location = new System.Drawing.Point(10, 18);
            this.lvMailingLists.MultiSelect = false;
            this.lvMailingLists.Name = "lvMailingLists";
            this.lvMailingLists.Size = new System.Drawing.Size(223, 73);
            this.lvMailingLists.TabIndex = 4;
            this.lvMailingLists.View = System.Windows.Forms.View.Details;
            this.lvMailingLists.DoubleClick += new System.EventHandler(this.btEditMailingList_Click);
            // 
            // chMailingListName
            // 
            this.chMailingListName.Text = "Name";
            this.chMailingListName.Width = 50;
            // 
            // chMailingListAddresses
            // 
            this.chMailingListAddresses.Text = "Addresses";
            this.chMailingListAddresses.Width = 260;
            // 
            // chMailingListIgnore
            // 
            this.chMailingListIgnore.Text = "Ignore";
            this.chMailingListIgnore.Width = 45;
            // 
            // btDeleteMailingList
            // 
            this.btDeleteMailingList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteMailingList.Location = new System.Drawing.Point(243, 67);
            this.btDeleteMailingList.Name = "btDeleteMailingList";
            this.btDeleteMailingList.TabIndex = 3;
            this.btDeleteMailingList.Text = "Delete";
            this.btDeleteMailingList.Click += new System.EventHandler(this.btDeleteMailingList_Click);
            // 
            // btEditMailingList
            // 
            this.btEditMailingList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditMailingList.Location = new System.Drawing.Point(243, 41);
            this.btEditMailingList.Name = "btEditMailingList";
            this.btEditMailingList.TabIndex = 2;
            this.btEditMailingList.Text = "Edit...";
            this.btEditMailingList.Click += new System.EventHandler(this.btEditMailingList_Click);
            // 
            // btAddMailingList
            // 
            this.btAddMailingList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddMailingList.Location = new System.Drawing.Point(243, 15);
            this.btAddMailingList.Name = "btAddMailingList";
            this.btAddMailingList.TabIndex = 1;
            this.btAddMailingList.Text = "Add...";
            this.btAddMailingList.Click += new System.EventHandler(this.btAddMailingList_Click);
            // 
            // gbHeadOrTail
            // 
            this.gbHeadOrTail.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.rbNotifier__Tail,
                                                                                       this.rbNotifier__Head});
            this.gbHeadOrTail.Location = new System.Drawing.Point(253, 85);
            this.gbHeadOrTail.Name = "gbHeadOrTail";
            this.gbHeadOrTail.Size = new System.Drawing.Size(187, 38);
            this.gbHeadOrTail.TabIndex = 7;
            this.gbHeadOrTail.TabStop = false;
            this.gbHeadOrTail.Text = "Which part of attachment to send";
            // 
            // rbNotifier__Tail
            // 
            this.rbNotifier__Tail.Location = new System.Drawing.Point(70, 12);
            this.rbNotifier__Tail.Name = "rbNotifier__Tail";
            this.rbNotifier__Tail.Size = new System.Drawing.Size(41, 24);
            this.rbNotifier__Tail.TabIndex = 1;
            this.rbNotifier__Tail.Text = "Tail";
            // 
            // rbNotifier__Head
            // 
            this.rbNotifier__Head.Location = new System.Drawing.Point(9, 12);
            this.rbNotifier__Head.Name = "rbNotifier__Head";
            this.rbNotifier__Head.Size = new System.Drawing.Size(51, 24);
            this.rbNotifier__Head.TabIndex = 0;
            this.rbNotifier__Head.Text = "Head";
            // 
            // edNotifier__Max_Length
            // 
            this.edNotifier__Max_Length.Location = new System.Drawing.Point(11, 93);
            this.edNotifier__Max_Length.Name = "edNotifier__Max_Length";
            this.edNotifier__Max_Length.Size = new System.Drawing.Size(233, 20);
            this.edNotifier__Max_Length.TabIndex = 6;
            this.edNotifier__Max_Length.Text = "";
            // 
            // lbNotifier__Max_Length
            // 
            this.lbNotifier__Max_Length.AutoSize = true;
            this.lbNotifier__Max_Length.Location = new System.Drawing.Point(10, 77);
            this.lbNotifier__Max_Length.Name = "lbNotifier__Max_Length";
            this.lbNotifier__Max_Length.Size = new System.Drawing.Size(144, 13);
            this.lbNotifier__Max_Length.TabIndex = 5;
            this.lbNotifier__Max_Length.Text = "Maximal Attachment Length";
            // 
            // edNotifier__From
            // 
            this.edNotifier__From.Location = new System.Drawing.Point(253, 53);
            this.edNotifier__From.Name = "edNotifier__From";
            this.edNotifier__From.Size = new System.Drawing.Size(233, 20);
            this.edNotifier__From.TabIndex = 4;
            this.edNotifier__From.Text = "";
            // 
            // lbNotifier__From
            // 
            this.lbNotifier__From.AutoSize = true;
            this.lbNotifier__From.Location = new System.Drawing.Point(253, 37);
            this.lbNotifier__From.Name = "lbNotifier__From";
            this.lbNotifier__From.Size = new System.Drawing.Size(85, 13);
            this.lbNotifier__From.TabIndex = 3;
            this.lbNotifier__From.Text = "Sender Address";
            // 
            // edNotifier__Smtp_Host
            // 
            this.edNotifier__Smtp_Host.Location = new System.Drawing.Point(10, 53);
            this.edNotifier__Smtp_Host.Name = "edNotifier__Smtp_Host";
            this.edNotifier__Smtp_Host.Size = new System.Drawing.Size(233, 20);
            this.edNotifier__Smtp_Host.TabIndex = 2;
            this.edNotifier__Smtp_Host.Text = "";
            // 
            // lbNotifier__Smtp_Host
            // 
            this.lbNotifier__Smtp_Host.AutoSize = true;
            this.lbNotifier__Smtp_Host.Location = new System.Drawing.Point(10, 37);
            this.lbNotifier__Smtp_Host.Name = "lbNotifier__Smtp_Host";
            this.lbNotifier__Smtp_Host.Size = new System.Drawing.Size(62, 13);
            this.lbNotifier__Smtp_Host.TabIndex = 1;
            this.lbNotifier__Smtp_Host.Text = "SMTP Host";
            // 
            // tpOther
            // 
            this.tpOther.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.cxDisableTableMonitoring,
                                                                                  this.gbBevel1,
                                                                                  this.btBrowseExceptionTranslation,
                                                                                  this.edException_Translation,
                                                                                  this.lbException_Translation,
                                                                                  this.btBrowseOracleLoader,
                                                                                  this.edOracle_Loader,
                                                                                  this.lbOracle_Loader,
                                                                                  this.btBrowseBcp,
                                                                                  this.edBcp,
                                                                                  this.lbBcp});
            this.tpOther.Location = new System.Drawing.Point(4, 22);
            this.tpOther.Name = "tpOther";
            this.tpOther.Size = new System.Drawing.Size(349, 196);
            this.tpOther.TabIndex = 3;
            this.tpOther.Text = "Other";
            // 
            // cxDisableTableMonitoring
            // 
            this.cxDisableTableMonitoring.Location = new System.Drawing.Point(10, 148);
            this.cxDisableTableMonitoring.Name = "cxDisableTableMonitoring";
            this.cxDisableTableMonitoring.Size = new System.Drawing.Size(158, 24);
            this.cxDisableTableMonitoring.TabIndex = 35;
            this.cxDisableTableMonitoring.Text = "Disable table monitoring";
            // 
            // gbBevel1
            // 
            this.gbBevel1.Location = new System.Drawing.Point(10, 140);
            this.gbBevel1.Name = "gbBevel1";
            this.gbBevel1.Size = new System.Drawing.Size(476, 2);
            this.gbBevel1.TabIndex = 34;
            this.gbBevel1.TabStop = false;
            // 
            // btBrowseExceptionTranslation
            // 
            this.btBrowseExceptionTranslation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBrowseExceptionTranslation.Location = new System.Drawing.Point(264, 109);
            this.btBrowseExceptionTranslation.Name = "btBrowseExceptionTranslation";
            this.btBrowseExceptionTranslation.TabIndex = 31;
            this.btBrowseExceptionTranslation.Text = "Browse...";
            this.btBrowseExceptionTranslation.Click += new System.EventHandler(this.btBrowseExceptionTranslation_Click);
            // 
            // edException_Translation
            // 
            this.edException_Translation.Location = new System.Drawing.Point(10, 110);
            this.edException_Translation.Name = "edException_Translation";
            this.edException_Translation.Size = new System.Drawing.Size(394, 20);
            this.edException_Translation.TabIndex = 30;
            this.edException_Translation.Text = "";
            // 
            // lbException_Translation
            // 
            this.lbException_Translation.AutoSize = true;
            this.lbException_Translation.Location = new System.Drawing.Point(10, 94);
            this.lbException_Translation.Name = "lbException_Translation";
            this.lbException_Translation.Size = new System.Drawing.Size(135, 13);
            this.lbException_Translation.TabIndex = 32;
            this.lbException_Translation.Text = "Exception Translation File";
            // 
            // btBrowseOracleLoader
            // 
            this.btBrowseOracleLoader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBrowseOracleLoader.Location = new System.Drawing.Point(264, 67);
            this.btBrowseOracleLoader.Name = "btBrowseOracleLoader";
            this.btBrowseOracleLoader.TabIndex = 3;
            this.btBrowseOracleLoader.Text = "Browse...";
            this.btBrowseOracleLoader.Click += new System.EventHandler(this.btBrowseOracleLoader_Click);
            // 
            // edOracle_Loader
            // 
            this.edOracle_Loader.Location = new System.Drawing.Point(10, 68);
            this.edOracle_Loader.Name = "edOracle_Loader";
            this.edOracle_Loader.Size = new System.Drawing.Size(394, 20);
            this.edOracle_Loader.TabIndex = 2;
            this.edOracle_Loader.Text = "";
            // 
            // lbOracle_Loader
            // 
            this.lbOracle_Loader.AutoSize = true;
            this.lbOracle_Loader.Location = new System.Drawing.Point(10, 52);
            this.lbOracle_Loader.Name = "lbOracle_Loader";
            this.lbOracle_Loader.Size = new System.Drawing.Size(105, 13);
            this.lbOracle_Loader.TabIndex = 29;
            this.lbOracle_Loader.Text = "Path to SQL*Loader";
            // 
            // btBrowseBcp
            // 
            this.btBrowseBcp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBrowseBcp.Location = new System.Drawing.Point(264, 24);
            this.btBrowseBcp.Name = "btBrowseBcp";
            this.btBrowseBcp.TabIndex = 1;
            this.btBrowseBcp.Text = "Browse...";
            this.btBrowseBcp.Click += new System.EventHandler(this.btBrowseBcp_Click);
            // 
            // edBcp
            // 
            this.edBcp.Location = new System.Drawing.Point(10, 25);
            this.edBcp.Name = "edBcp";
            this.edBcp.Size = new System.Drawing.Size(394, 20);
            this.edBcp.TabIndex = 0;
            this.edBcp.Text = "";
            // 
            // lbBcp
            // 
            this.lbBcp.AutoSize = true;
            this.lbBcp.Location = new System.Drawing.Point(10, 10);
            this.lbBcp.Name = "lbBcp";
            this.lbBcp.Size = new System.Drawing.Size(92, 13);
            this.lbBcp.TabIndex = 26;
            this.lbBcp.Text = "Path to BCP.EXE";
            // 
            // tpUserDefined
            // 
            this.tpUserDefined.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.lvOptions,
                                                                                        this.btDeleteOption,
                                                                                        this.btEditOption,
                                                                                        this.btAddOption});
            this.tpUserDefined.Location = new System.Drawing.Point(4, 22);
            this.tpUserDefined.Name = "tpUserDefined";
            this.tpUserDefined.Size = new System.Drawing.Size(349, 196);
            this.tpUserDefined.TabIndex = 4;
            this.tpUserDefined.Text = "User Defined";
            // 
            // lvOptions
            // 
            this.lvOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lvOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                         this.chOptionName,
                                                                                         this.chOptionValue});
            this.lvOptions.FullRowSelect = true;
            this.lvOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOptions.HideSelection = false;
            this.lvOptions.Location = new System.Drawing.Point(10, 10);
            this.lvOptions.MultiSelect = false;
            this.lvOptions.Name = "lvOptions";
            this.lvOptions.Size = new System.Drawing.Size(245, 176);
            this.lvOptions.TabIndex = 0;
            this.lvOptions.View = System.Windows.Forms.View.Details;
            this.lvOptions.DoubleClick += new System.EventHandler(this.btEditOption_Click);
            // 
            // chOptionName
            // 
            this.chOptionName.Text = "Name";
            this.chOptionName.Width = 150;
            // 
            // chOptionValue
            // 
            this.chOptionValue.Text = "Value";
            this.chOptionValue.Width = 225;
            // 
            // btDeleteOption
            // 
            this.btDeleteOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteOption.Location = new System.Drawing.Point(264, 62);
            this.btDeleteOption.Name = "btDeleteOption";
            this.btDeleteOption.TabIndex = 3;
            this.btDeleteOption.Text = "Delete";
            this.btDeleteOption.Click += new System.EventHandler(this.btDeleteOption_Click);
            // 
            // btEditOption
            // 
            this.btEditOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditOption.Location = new System.Drawing.Point(264, 36);
            this.btEditOption.Name = "btEditOption";
            this.btEditOption.TabIndex = 2;
            this.btEditOption.Text = "Edit...";
            this.btEditOption.Click += new System.EventHandler(this.btEditOption_Click);
            // 
            // btAddOption
            // 
            this.btAddOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddOption.Location = new System.Drawing.Point(264, 10);
            this.btAddOption.Name = "btAddOption";
            this.btAddOption.TabIndex = 1;
            this.btAddOption.Text = "Add...";
            this.btAddOption.Click += new System.EventHandler(this.btAddOption_Click);
            // 
            // lbLog__ConnectionName
            // 
            this.lbLog__ConnectionName.AutoSize = true;
            this.lbLog__ConnectionName.Location = new System.Drawing.Point(10, 10);
            this.lbLog__ConnectionName.Name = "lbLog__ConnectionName";
            this.lbLog__ConnectionName.Size = new System.Drawing.Size(135, 13);
            this.lbLog__ConnectionName.TabIndex = 0;
            this.lbLog__ConnectionName.Text = "Log Database Connection";
            // 
            // edLog__Lock_Clause
            // 
            this.edLog__Lock_Clause.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.edLog__Lock_Clause.Location = new System.Drawing.Point(10, 68);
            this.edLog__Lock_Clause.Name = "edLog__Lock_Clause";
            this.edLog__Lock_Clause.Size = new System.Drawing.Size(5899, 20);
            this.edLog__Lock_Clause.TabIndex = 3;
            this.edLog__Lock_Clause.Text = "";
            // 
            // lbLog__Lock_Clause
            // 
            this.lbLog__Lock_Clause.AutoSize = true;
            this.lbLog__Lock_Clause.Location = new System.Drawing.Point(10, 52);
            this.lbLog__Lock_Clause.Name = "lbLog__Lock_Clause";
            this.lbLog__Lock_Clause.Size = new System.Drawing.Size(119, 13);
            this.lbLog__Lock_Clause.TabIndex = 2;
            this.lbLog__Lock_Clause.Text = "Row-level Lock Clause";
            // 
            // edLog__Table_Lock_Clause
            // 
            this.edLog__Table_Lock_Clause.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.edLog__Table_Lock_Clause.Location = new System.Drawing.Point(10, 110);
            this.edLog__Table_Lock_Clause.Name = "edLog__Table_Lock_Clause";
            this.edLog__Table_Lock_Clause.Size = new System.Drawing.Size(5899, 20);
            this.edLog__Table_Lock_Clause.TabIndex = 5;
            this.edLog__Table_Lock_Clause.Text = "";
            // 
            // lbLog__Table_Lock_Clause
            // 
            this.lbLog__Table_Lock_Clause.AutoSize = true;
            this.lbLog__Table_Lock_Clause.Location = new System.Drawing.Point(10, 94);
            this.lbLog__Table_Lock_Clause.Name = "lbLog__Table_Lock_Clause";
            this.lbLog__Table_Lock_Clause.Size = new System.Drawing.Size(248, 13);
            this.lbLog__Table_Lock_Clause.TabIndex = 4;
            this.lbLog__Table_Lock_Clause.Text = "Table-level Lock Clause (use %s for table name)";
            // 
            // edLog__Desc_Length
            // 
            this.edLog__Desc_Length.Location = new System.Drawing.Point(10, 152);
            this.edLog__Desc_Length.Name = "edLog__Desc_Length";
            this.edLog__Desc_Length.Size = new System.Drawing.Size(233, 20);
            this.edLog__Desc_Length.TabIndex = 7;
            this.edLog__Desc_Length.Text = "";
            // 
            // lbLog__Desc_Length
            // 
            this.lbLog__Desc_Length.AutoSize = true;
            this.lbLog__Desc_Length.Location = new System.Drawing.Point(10, 136);
            this.lbLog__Desc_Length.Name = "lbLog__Desc_Length";
            this.lbLog__Desc_Length.Size = new System.Drawing.Size(99, 13);
            this.lbLog__Desc_Length.TabIndex = 6;
            this.lbLog__Desc_Length.Text = "Description Length";
            // 
            // edLog__Table_Prefix
            // 
            this.edLog__Table_Prefix.Location = new System.Drawing.Point(253, 152);
            this.edLog__Table_Prefix.Name = "edLog__Table_Prefix";
            this.edLog__Table_Prefix.Size = new System.Drawing.Size(233, 20);
            this.edLog__Table_Prefix.TabIndex = 9;
            this.edLog__Table_Prefix.Text = "";
            // 
            // lbLog__Table_Prefix
            // 
            this.lbLog__Table_Prefix.AutoSize = true;
            this.lbLog__Table_Prefix.Location = new System.Drawing.Point(253, 136);
            this.lbLog__Table_Prefix.Name = "lbLog__Table_Prefix";
            this.lbLog__Table_Prefix.Size = new System.Drawing.Size(65, 13);
            this.lbLog__Table_Prefix.TabIndex = 8;
            this.lbLog__Table_Prefix.Text = "Table Prefix";
            // 
            // btCheckLogTablePresence
            // 
            this.btCheckLogTablePresence.Location = new System.Drawing.Point(10, 188);
            this.btCheckLogTablePresence.Name = "btCheckLogTablePresence";
            this.btCheckLogTablePresence.Size = new System.Drawing.Size(135, 23);
            this.btCheckLogTablePresence.TabIndex = 10;
            this.btCheckLogTablePresence.Text = "Check Table Presence";
            this.btCheckLogTablePresence.Click += new System.EventHandler(this.btCheckLogTablePresence_Click);
            // 
            // btCreateLogObjects
            // 
            this.btCreateLogObjects.Location = new System.Drawing.Point(152, 188);
            this.btCreateLogObjects.Name = "btCreateLogObjects";
            this.btCreateLogObjects.Size = new System.Drawing.Size(190, 23);
            this.btCreateLogObjects.TabIndex = 11;
            this.btCreateLogObjects.Text = "Create Log Tables and Procedures";
            this.btCreateLogObjects.Click += new System.EventHandler(this.btCreateLogObjects_Click);
            // 
            // tpTiming
            // 
            this.tpTiming.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.gbTimeScaleSettings,
                                                                                    this.gbTiming__Timing});
            this.tpTiming.Location = new System.Drawing.Point(4, 22);
            this.tpTiming.Name = "tpTiming";
            this.tpTiming.Size = new System.Drawing.Size(495, 371);
            this.tpTiming.TabIndex = 5;
            this.tpTiming.Text = "Timing";
            // 
            // gbTimeScaleSettings
            // 
            this.gbTimeScaleSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.edTiming__TimeScaleStep,
                                                                                              this.lbTiming__TimeScaleStep,
                                                                                              this.cbTiming__TimeScaleUnit,
                                                                                              this.lbTiming__TimeScaleUnits});
            this.gbTimeScaleSettings.Location = new System.Drawing.Point(10, 151);
            this.gbTimeScaleSettings.Name = "gbTimeScaleSettings";
            this.gbTimeScaleSettings.Size = new System.Drawing.Size(475, 68);
            this.gbTimeScaleSettings.TabIndex = 1;
            this.gbTimeScaleSettings.TabStop = false;
            this.gbTimeScaleSettings.Text = "Time Scale Settings";
            this.gbTimeScaleSettings.Visible = false;
            // 
            // edTiming__TimeScaleStep
            // 
            this.edTiming__TimeScaleStep.Location = new System.Drawing.Point(142, 34);
            this.edTiming__TimeScaleStep.Name = "edTiming__TimeScaleStep";
            this.edTiming__TimeScaleStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edTiming__TimeScaleStep.Properties.MaxValue = new System.Decimal(new int[] {
                                                                                                999999,
                                                                                                0,
                                                                                                0,
                                                                                                0});
            this.edTiming__TimeScaleStep.Properties.MinValue = new System.Decimal(new int[] {
                                                                                                1,
                                                                                                0,
                                                                                                0,
                                                                                                0});
            this.edTiming__TimeScaleStep.Size = new System.Drawing.Size(71, 21);
            this.edTiming__TimeScaleStep.TabIndex = 3;
            this.edTiming__TimeScaleStep.Text = "1";
            // 
            // lbTiming__TimeScaleStep
            // 
            this.lbTiming__TimeScaleStep.Location = new System.Drawing.Point(142, 18);
            this.lbTiming__TimeScaleStep.Name = "lbTiming__TimeScaleStep";
            this.lbTiming__TimeScaleStep.Size = new System.Drawing.Size(100, 13);
            this.lbTiming__TimeScaleStep.TabIndex = 2;
            this.lbTiming__TimeScaleStep.Text = "Step";
            // 
            // cbTiming__TimeScaleUnit
            // 
            this.cbTiming__TimeScaleUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiming__TimeScaleUnit.Items.AddRange(new object[] {
                                                                         "Seconds",
                                                                         "Minutes",
                                                                         "Hours"});
            this.cbTiming__TimeScaleUnit.Location = new System.Drawing.Point(10, 34);
            this.cbTiming__TimeScaleUnit.Name = "cbTiming__TimeScaleUnit";
            this.cbTiming__TimeScaleUnit.Size = new System.Drawing.Size(123, 21);
            this.cbTiming__TimeScaleUnit.TabIndex = 1;
            // 
            // lbTiming__TimeScaleUnits
            // 
            this.lbTiming__TimeScaleUnits.Location = new System.Drawing.Point(10, 18);
            this.lbTiming__TimeScaleUnits.Name = "lbTiming__TimeScaleUnits";
            this.lbTiming__TimeScaleUnits.Size = new System.Drawing.Size(100, 13);
            this.lbTiming__TimeScaleUnits.TabIndex = 0;
            this.lbTiming__TimeScaleUnits.Text = "Units";
            // 
            // gbTiming__Timing
            // 
            this.gbTiming__Timing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTiming__Timing.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                           this.pnTiming__ActualTime,
                                                                                           this.rbTiming__UseActualTime,
                                                                                           this.rbTiming__UseEstimatedTime});
            this.gbTiming__Timing.Location = new System.Drawing.Point(10, 10);
            this.gbTiming__Timing.Name = "gbTiming__Timing";
            this.gbTiming__Timing.Size = new System.Drawing.Size(475, 130);
            this.gbTiming__Timing.TabIndex = 0;
            this.gbTiming__Timing.TabStop = false;
            this.gbTiming__Timing.Text = "Action Timing ";
            // 
            // pnTiming__ActualTime
            // 
            this.pnTiming__ActualTime.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                               this.lbTiming__DateFrom,
                                                                                               this.btTiming__AnalyzeLog,
                                                                                               this.edTiming__Depth,
                                                                                               this.cbTiming__DepthType,
                                                                                               this.lbTiming__Calculate2,
                                                                                               this.cbTiming__AggregationType,
                                                                                               this.lbTiming__Calculate1,
                                                                                               this.btMakeActualAsEstimated,
                                                                                               this.deTiming__DateFrom});
            this.pnTiming__ActualTime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnTiming__ActualTime.Location = new System.Drawing.Point(3, 60);
            this.pnTiming__ActualTime.Name = "pnTiming__ActualTime";
            this.pnTiming__ActualTime.Size = new System.Drawing.Size(469, 67);
            this.pnTiming__ActualTime.TabIndex = 2;
            // 
            // lbTiming__DateFrom
            // 
            this.lbTiming__DateFrom.AutoSize = true;
            this.lbTiming__DateFrom.Location = new System.Drawing.Point(315, 34);
            this.lbTiming__DateFrom.Name = "lbTiming__DateFrom";
            this.lbTiming__DateFrom.Size = new System.Drawing.Size(224, 13);
            this.lbTiming__DateFrom.TabIndex = 8;
            this.lbTiming__DateFrom.Text = "Date to start execution time calculation from";
            this.lbTiming__DateFrom.Visible = false;
            // 
            // btTiming__AnalyzeLog
            // 
            this.btTiming__AnalyzeLog.Location = new System.Drawing.Point(10, 35);
            this.btTiming__AnalyzeLog.Name = "btTiming__AnalyzeLog";
            this.btTiming__AnalyzeLog.Size = new System.Drawing.Size(105, 23);
            this.btTiming__AnalyzeLog.TabIndex = 6;
            this.btTiming__AnalyzeLog.Text = "Analyze Log Now";
            this.btTiming__AnalyzeLog.Click += new System.EventHandler(this.btTiming__AnalyzeLog_Click);
            // 
            // edTiming__Depth
            // 
            this.edTiming__Depth.Location = new System.Drawing.Point(344, 5);
            this.edTiming__Depth.Name = "edTiming__Depth";
            this.edTiming__Depth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edTiming__Depth.Properties.Increment = new System.Decimal(new int[] {
                                                                                          10,
                                                                                          0,
                                                                                          0,
                                                                                          0});
            this.edTiming__Depth.Properties.MaxValue = new System.Decimal(new int[] {
                                                                                        1000000000,
                                                                                        0,
                                                                                        0,
                                                                                        0});
            this.edTiming__Depth.Properties.MinValue = new System.Decimal(new int[] {
                                                                                        1,
                                                                                        0,
                                                                                        0,
                                                                                        0});
            this.edTiming__Depth.Size = new System.Drawing.Size(61, 21);
            this.edTiming__Depth.TabIndex = 4;
            this.edTiming__Depth.Text = "1";
            // 
            // cbTiming__DepthType
            // 
            this.cbTiming__DepthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiming__DepthType.Items.AddRange(new object[] {
                                                                     "for runs from",
                                                                     "for runs in last N days",
                                                                     "for last N runs"});
            this.cbTiming__DepthType.Location = new System.Drawing.Point(200, 5);
            this.cbTiming__DepthType.Name = "cbTiming__DepthType";
            this.cbTiming__DepthType.Size = new System.Drawing.Size(137, 21);
            this.cbTiming__DepthType.TabIndex = 3;
            this.cbTiming__DepthType.SelectedIndexChanged += new System.EventHandler(this.cbTiming__DepthType_SelectedIndexChanged);
            // 
            // lbTiming__Calculate2
            // 
            this.lbTiming__Calculate2.AutoSize = true;
            this.lbTiming__Calculate2.Location = new System.Drawing.Point(170, 8);
            this.lbTiming__Calculate2.Name = "lbTiming__Calculate2";
            this.lbTiming__Calculate2.Size = new System.Drawing.Size(26, 13);
            this.lbTiming__Calculate2.TabIndex = 2;
            this.lbTiming__Calculate2.Text = "time";
            // 
            // cbTiming__AggregationType
            // 
            this.cbTiming__AggregationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiming__AggregationType.Items.AddRange(new object[] {
                                                                           "minimal",
                                                                           "average",
                                                                           "maximal"});
            this.cbTiming__AggregationType.Location = new System.Drawing.Point(78, 4);
            this.cbTiming__AggregationType.Name = "cbTiming__AggregationType";
            this.cbTiming__AggregationType.Size = new System.Drawing.Size(88, 21);
            this.cbTiming__AggregationType.TabIndex = 1;
            // 
            // lbTiming__Calculate1
            // 
            this.lbTiming__Calculate1.AutoSize = true;
            this.lbTiming__Calculate1.Location = new System.Drawing.Point(22, 8);
            this.lbTiming__Calculate1.Name = "lbTiming__Calculate1";
            this.lbTiming__Calculate1.Size = new System.Drawing.Size(52, 13);
            this.lbTiming__Calculate1.TabIndex = 0;
            this.lbTiming__Calculate1.Text = "Calculate";
            // 
            // btMakeActualAsEstimated
            // 
            this.btMakeActualAsEstimated.Location = new System.Drawing.Point(120, 35);
            this.btMakeActualAsEstimated.Name = "btMakeActualAsEstimated";
            this.btMakeActualAsEstimated.Size = new System.Drawing.Size(175, 23);
            this.btMakeActualAsEstimated.TabIndex = 7;
            this.btMakeActualAsEstimated.Text = "Make Actual Time As Estimated";
            this.btMakeActualAsEstimated.Click += new System.EventHandler(this.btMakeActualAsEstimated_Click);
            // 
            // deTiming__DateFrom
            // 
            this.deTiming__DateFrom.DateTime = new System.DateTime(((long)(0)));
            this.deTiming__DateFrom.Location = new System.Drawing.Point(344, 5);
            this.deTiming__DateFrom.Name = "deTiming__DateFrom";
            this.deTiming__DateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTiming__DateFrom.Properties.HideSelection = false;
            this.deTiming__DateFrom.Size = new System.Drawing.Size(88, 21);
            this.deTiming__DateFrom.TabIndex = 5;
            // 
            // rbTiming__UseActualTime
            // 
            this.rbTiming__UseActualTime.Location = new System.Drawing.Point(10, 37);
            this.rbTiming__UseActualTime.Name = "rbTiming__UseActualTime";
            this.rbTiming__UseActualTime.Size = new System.Drawing.Size(176, 24);
            this.rbTiming__UseActualTime.TabIndex = 1;
            this.rbTiming__UseActualTime.Text = "Use actual execution time";
            this.rbTiming__UseActualTime.CheckedChanged += new System.EventHandler(this.rbTimeType_CheckedChanged);
            // 
            // rbTiming__UseEstimatedTime
            // 
            this.rbTiming__UseEstimatedTime.Location = new System.Drawing.Point(10, 15);
            this.rbTiming__UseEstimatedTime.Name = "rbTiming__UseEstimatedTime";
            this.rbTiming__UseEstimatedTime.Size = new System.Drawing.Size(176, 24);
            this.rbTiming__UseEstimatedTime.TabIndex = 0;
            this.rbTiming__UseEstimatedTime.Text = "Use estimated time";
            this.rbTiming__UseEstimatedTime.CheckedChanged += new System.EventHandler(this.rbTimeType_CheckedChanged);
            // 
            // cbLog__ConnectionName
            // 
            this.cbLog__ConnectionName.Location = new System.Drawing.Point(10, 26);
            this.cbLog__ConnectionName.Name = "cbLog__ConnectionName";
            this.cbLog__ConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                                                                                                                          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
                                                                                                                          new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cbLog__ConnectionName.Properties.CycleOnDblClick = false;
            this.cbLog__ConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.cbLog__ConnectionName.Properties.ShowPopupShadow = false;
            this.cbLog__ConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLog__ConnectionName.Size = new System.Drawing.Size(475, 21);
            this.cbLog__ConnectionName.TabIndex = 1;
            this.cbLog__ConnectionName.SelectedItemChanged += new System.EventHandler(this.cbLog__ConnectionName_SelectedItemChanged);
            // 
            // CxOptionsDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(503, 436);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxOptionsDialog";
            this.Text = "Options";
            this.tpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.tpNotification.ResumeLayout(false);
            this.gbEvents.ResumeLayout(false);
            this.gbMailingLists.ResumeLayout(false);
            this.gbHeadOrTail.ResumeLayout(false);
            this.tpOther.ResumeLayout(false);
            this.tpUserDefined.ResumeLayout(false);
            this.tpTiming.ResumeLayout(false);
            this.gbTimeScaleSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edTiming__TimeScaleStep)).EndInit();
            this.gbTiming__Timing.ResumeLayout(false);
            this.pnTiming__ActualTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edTiming__Depth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTiming__DateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLog__ConnectionName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The computed width is the parent's width minus the left offset taken twice, which gives
        /// equal margins on both sides; for example, a 495-pixel tpMain with controls at Left 10
        /// gives 475, the width cbLog__ConnectionName has in the designer.
        /// </summary>
        protected override void FixVsNetBugs()
        {
            base.FixVsNetBugs();

            // this code is for VS 2003
            // in Visual Studio 2003 if I select e.g. top right docking panel width becomes OK,
            // so VS designer erroneously anchors controls on bottom right panel relatively to the top right one
            int width = edLog__Lock_Clause.Parent.Width - edLog__Lock_Clause.Left * 2;
            edLog__Lock_Clause.Width = width;
            edLog__Table_Lock_Clause.Width = width;
            cbLog__ConnectionName.Width = width;
        }

        protected override void AlterContents()
        {
            base.AlterContents();
            // Runs after the base step and registers the log connection combo for database
            // connections; LoadConnections later fills the same combo.
            CxConnectionComboBoxWrapper.Register( cbLog__ConnectionName, NxConnectionType.DbConnection );            
        }

        /// <summary>
        /// Must be set before the definition is read, because the opening tab is chosen only once,
        /// at the end of ReadDataFromDefinition.
        /// </summary>
        public IxDefinition StartWith
        {
            get { return m_StartWith; }
            set { m_StartWith = value; }
        } // StartWith

        protected CxOptionsDefinition Options
        {
            // Casts the base Definition, so this dialog works only when it is given a
            // CxOptionsDefinition; any other type makes every use of Options throw.
            get { return (CxOptionsDefinition)Definition; }
        } // Options        

        #region loading and storing dialog data

        protected CxDbConnectionDefinition LogConnection
        {
            get
            {
                // Each combo item's Description is cast back to the connection definition; with no
                // selection the property is null, which CheckLogConnection turns into an error for
                // the log and timing actions.
                return ( cbLog__ConnectionName.SelectedItem != null )
                    ? (CxDbConnectionDefinition)cbLog__ConnectionName.SelectedItem.Description
                    : null;
            }
        } // LogConnection

        protected override void ReadDataFromDefinition( IxDefinition definition )
        {
            // The connection combo and the three list views are filled before the base class loads
            // the simple fields; the notifier page state and the timing controls are updated
            // afterwards so that they reflect the values just loaded rather than the designer
            // defaults.
            LoadConnections();
            LoadMailingLists();
            LoadMailingEvents();
            LoadOptions();
            base.ReadDataFromDefinition( definition );
            SetNotifierPageState();

            ToggleActualTimeSettings();

            // The opening tab is chosen by object identity with the sub-definitions, so a
            // StartWith taken from a different options instance matches no branch.
            if( StartWith == Options.LogOptions )
                tcMain.SelectedTab = tpMain;
            else if( StartWith == Options.NotifierOptions )
                tcMain.SelectedTab = tpNotification;
            else if( StartWith == Options.OtherOptions )
                tcMain.SelectedTab = tpOther;
            else if( StartWith == Options.TimingOptions )
                tcMain.SelectedTab = tpTiming;
            else if( StartWith == Options.UserDefinedOptions )
                tcMain.SelectedTab = tpUserDefined;
        } // ReadDataFromDefinition

        /// <summary>
        /// The list views are copied back into the definition before the base class writes the
        /// simple fields. The lists are copied only when writing to the dialog's own definition,
        /// since the store methods always target it.
        /// </summary>
        protected override void WriteDataToDefinition(IxDefinition definition)
        {
            // AnalyzeLog passes a freshly built definition, so for that call the list views are
            // not copied and only the fields written by the base class reach it.
            if( definition == Definition )
            {
                StoreMailingLists();
                StoreMailingEvents();
                StoreOptions();
            }
            base.WriteDataToDefinition(definition);
        } // WriteDataToDefinition

        protected void LoadConnections()
        {            
            // Takes the database connections from the global ETL's connection manager;
            // Log__ConnectionName can only be chosen from this list because the combo's text
            // editing is disabled.
            IList connections = CxEtl.Etl.ConnectionManager[ NxConnectionType.DbConnection ].ConnectionList; 
            CxUtils.PopulateDxComboBox( cbLog__ConnectionName, connections );
        } // LoadConnections

        /// <summary>
        /// For any driver type other than Other, this fills the two lock clauses and the
        /// description length with the defaults that a temporary log definition computes for the
        /// chosen connection, and then locks those boxes. For Other, it leaves the text as it is
        /// and enables the boxes for manual entry. A temporary definition is used so that
        /// Options.LogOptions itself is not changed. With no selection it returns before touching
        /// text or enabled states.
        /// </summary>
        protected void UpdateLogOptions()
        {            
            CxDbConnectionDefinition connection = LogConnection;
            if (connection == null)
                return;
            if( connection.JdbcDriverTypeEn != NxJdbcDriverType.Other )
            {
                CxEtl etl = Options.LogOptions.Etl ;
                CxOptionsLogDefinition tempLogOptions = new CxOptionsLogDefinition( etl );
                tempLogOptions.Connection = connection;
                tempLogOptions.SetDefaults();
                edLog__Lock_Clause.Text = tempLogOptions.Lock_Clause;
                edLog__Table_Lock_Clause.Text = tempLogOptions.Table_Lock_Clause;
                edLog__Desc_Length.Text = tempLogOptions.Desc_Length;
            }

            // Despite its name, this flag also governs the description length box and its label.
            bool aIsLockClauseBoxesEnabled = (connection.JdbcDriverTypeEn == NxJdbcDriverType.Other); 
            edLog__Lock_Clause.Enabled = aIsLockClauseBoxesEnabled;
            lbLog__Lock_Clause.Enabled = aIsLockClauseBoxesEnabled;
            edLog__Table_Lock_Clause.Enabled = aIsLockClauseBoxesEnabled;
            lbLog__Table_Lock_Clause.Enabled = aIsLockClauseBoxesEnabled;
            edLog__Desc_Length.Enabled = aIsLockClauseBoxesEnabled;
            lbLog__Desc_Length.Enabled = aIsLockClauseBoxesEnabled;
        } // UpdateLogOptions
        #endregion

        protected override void ValidateControls()
        {
            base.ValidateControls();
            // Log__Desc_Length must be an integer from 100 to 64000. Notifier__Max_Length is
            // checked, over 0 to 1048576, only while notification is switched on, so a disabled
            // mail page never blocks saving.
            CxUtils.ValidateInteger( this["Log__Desc_Length"], edLog__Desc_Length, 100, 64000 );
            if( IsNotifierUsed() )
                CxUtils.ValidateInteger( this["Notifier__Max_Length"], edNotifier__Max_Length, 0, 1048576 );
        } // ValidateControls

        /// <summary>
        /// The log connection, both lock clauses and both tool paths are always required. The SMTP
        /// host and sender are required only while notification is on, and Timing__DateFrom only
        /// while its date editor is visible, which happens when the depth type is "for runs from".
        /// Any other name falls through to the base rule.
        /// </summary>
        protected override bool IsMandatory(string name)
        {
            bool acNotifierUsed = IsNotifierUsed();
            return (name == "Log__ConnectionName") ||
                (name == "Log__Lock_Clause") ||
                (name == "Log__Table_Lock_Clause") ||
                (name == "Bcp") ||
                (name == "Oracle_Loader") ||
                ((name == "Notifier__Smtp_Host") && acNotifierUsed) ||
                ((name == "Notifier__From") && acNotifierUsed) ||
                ((name == "Timing__DateFrom") && deTiming__DateFrom.Visible) ||
                base.IsMandatory(name);
        } // IsMandatory

        private void btBrowseBcp_Click(object sender, System.EventArgs e)
        {
            // The filter uses the description|pattern pairs of a file dialog filter, and the first
            // pair offers only files with exactly this name; edBcp is the box that receives the
            // chosen path.
            CxUtils.BrowseForOpenFileName( edBcp,
                "Bcp.exe|Bcp.exe;|Executable Files (*.exe;*.com)|*.exe;*.com|All Files (*.*)|*.*", "",
                "Browse for BCP Executable", null );
        } // btBrowseBcp_Click

        private void btBrowseOracleLoader_Click( object sender, System.EventArgs e )
        {
            CxUtils.BrowseForOpenFileName( edOracle_Loader,
                "sqlldr.exe|sqlldr.exe;|Executable Files (*.exe;*.com)|*.exe;*.com|All Files (*.*)|*.*", "",
                "Browse for SQL*Loader Executable", null );
        } // btBrowseOracleLoader_Click

        private void btBrowseExceptionTranslation_Click( object sender, System.EventArgs e )
        {
            // Unlike the two executable browsers, this one uses the relative-path variant and
            // passes the current ETL file name along with the target box.
            CxUtils.BrowseForOpenFileNameWithRelativePath( edException_Translation,
                "exception_translation.xml|exception_translation.xml;|XML Files (*.xml)|*.xml|All Files (*.*)|*.*", "",
                "Browse Exception Translation File", CxEtl.Etl.GetFileName(), null );
        } // btBrowseExceptionTranslation_Click

        #region Working with user defined options
        protected void LoadOptions()
        {
            // Rebuilds lvOptions from the user-defined options, and selects the first row when
            // there is at least one, so that Edit and Delete have a target.
            CxOptionsUserDefinedDefinition options = Options.UserDefinedOptions ;
            lvOptions.Items.Clear();
            foreach( CxOptionDefinition optionDefinition in options.Options )
            {
                ListViewItem listViewItem = ComposeOptionItem( optionDefinition );
                lvOptions.Items.Add( listViewItem );
            }
            if( lvOptions.Items.Count > 0 )
                lvOptions.Items[ 0 ].Selected = true;
        } // LoadOptions

        /// <summary>
        /// Replaces the definition's option list with the Tag objects in their current row order;
        /// an empty list view clears all options. This is the only point where edits made in the
        /// dialog reach the definition.
        /// </summary>
        protected void StoreOptions()
        {
            CxOptionsUserDefinedDefinition options = Options.UserDefinedOptions ;
            options.Options.Clear();
            CxOptionDefinition optionDefinition;
            foreach( ListViewItem listViewItem in lvOptions.Items )
            {
                optionDefinition = (CxOptionDefinition)listViewItem.Tag;
                options.Options.Add( optionDefinition );
            }
        } // StoreOptions

        protected ListViewItem ComposeOptionItem( CxOptionDefinition option )
        {
            ListViewItem listViewItem = new ListViewItem( new string[]
                {
                    option.Name,
                    option.Value                    
                }
            );
            // The row holds a clone, so editing the row never touches the definition's own option
            // until StoreOptions runs; Cancel therefore discards the row edits.
            listViewItem.Tag = (CxOptionDefinition)option.Clone();
            return listViewItem;
        } // ComposeOptionItem

        private void btAddOption_Click( object sender, System.EventArgs e )
        {
            AddOption();
        } // btAddOption_Click        

        private void btEditOption_Click( object sender, System.EventArgs e )
        {
            EditOption();
        } // btEditOption_Click

        private void btDeleteOption_Click( object sender, System.EventArgs e )
        {
            DeleteOption();
        } // btDeleteOption_Click

        protected void AddOption()
        {
            CxOptionDefinition option = new CxOptionDefinition();
            // Setting DefinitionList lets the option's Edit call AlreadyExists on this dialog; the
            // row is added only when Edit reports success.
            option.DefinitionList = this ;
            if( option.Edit() )
            {
                ListViewItem listViewItem = ComposeOptionItem( option );             
                lvOptions.Items.Add( listViewItem );                
                listViewItem.Selected = true;
                lvOptions.Refresh();
            }
        } // AddOption

        protected void EditOption()
        {
            if( lvOptions.SelectedItems.Count == 0 )
                return;
            ListViewItem listViewItem = lvOptions.SelectedItems[ 0 ];
            // Edit works on the Tag clone itself, and success rebuilds the row, whose new Tag is
            // yet another clone of the edited object.
            CxOptionDefinition option = (CxOptionDefinition)listViewItem.Tag;
            option.DefinitionList = this;
            if( option.Edit() )
            {
                ListViewItem listViewItem2 = ComposeOptionItem( option );
                // Assigning by index keeps the row at the same position instead of moving it to
                // the end.
                lvOptions.Items[ listViewItem.Index ] = listViewItem2;
                listViewItem2.Selected = true;
                lvOptions.Refresh();
            }
        } // EditOption

        protected void DeleteOption()
        {
            CxUtils.DeleteListViewItem( lvOptions );
        } // DeleteOption
        #endregion

        #region Working with  mailing lists
        protected void LoadMailingLists()
        {
            CxOptionsNotifierDefinition notifierOptions = Options.NotifierOptions;
            // Clearing first also removes the row that InitializeComponent puts into this list.
            lvMailingLists.Items.Clear();
            foreach( CxMailingListDefinition mailingList in notifierOptions.MailingLists )
            {
                ListViewItem listViewItem = ComposeMailingListItem( mailingList );
                lvMailingLists.Items.Add( listViewItem );
            }
            if( lvMailingLists.Items.Count > 0 )
                lvMailingLists.Items[ 0 ].Selected = true;
        } // LoadMailingLists

        /// <summary>
        /// Unlike events and options, lists are added back through AddMailingList instead of
        /// directly into the collection, and the rows' order is kept.
        /// </summary>
        protected void StoreMailingLists()
        {
            CxOptionsNotifierDefinition notifierOptions = Options.NotifierOptions;
            notifierOptions.MailingLists.Clear();
            CxMailingListDefinition mailingList;
            foreach( ListViewItem listViewItem in lvMailingLists.Items )
            {
                mailingList = (CxMailingListDefinition)listViewItem.Tag;
                notifierOptions.AddMailingList( mailingList );
            }
        } // StoreMailingLists

        /// <summary>
        /// The Ignore column shows "Yes" only when Ignore is exactly "true"; any other value,
        /// including "True", leaves it blank.
        /// </summary>
        protected ListViewItem ComposeMailingListItem( CxMailingListDefinition mailingList )
        {
            ListViewItem listViewItem = new ListViewItem( new string[]
                {
                    mailingList.Name,
                    mailingList.Addresses,
                    ( mailingList.Ignore == "true") ? "Yes" : ""
                }
            );
            listViewItem.Tag = (CxMailingListDefinition)mailingList.Clone();
            return listViewItem;
        } // ComposeMailingListItem

        #region working with mailing events 

        protected void LoadMailingEvents()
        {
            CxOptionsNotifierDefinition notifierOptions = Options.NotifierOptions;
            // Clearing first also removes the row that InitializeComponent puts into this list.
            lvMailingEvents.Items.Clear();
            foreach( CxMailingEventDefinition mailingEvent in notifierOptions.MailingEvents )
            {
                ListViewItem listViewItem = ComposeMailingEventItem( mailingEvent );
                lvMailingEvents.Items.Add( listViewItem );
            }
            if( lvMailingEvents.Items.Count > 0 )
                lvMailingEvents.Items[ 0 ].Selected = true;
        } // LoadMailingEvents        

        /// <summary>
        /// Replaces the definition's events with the rows' Tag objects, keeping the order of the
        /// rows, which may have been changed by the sorter.
        /// </summary>
        protected void StoreMailingEvents()
        {
            CxOptionsNotifierDefinition notifierOptions = Options.NotifierOptions;
            notifierOptions.MailingEvents.Clear();
            CxMailingEventDefinition mailingEvent;
            foreach( ListViewItem listViewItem in lvMailingEvents.Items )
            {
                mailingEvent = (CxMailingEventDefinition)listViewItem.Tag;
                notifierOptions.MailingEvents.Add( mailingEvent );
            }            
        } // StoreMailingEvents

        protected ListViewItem ComposeMailingEventItem( CxMailingEventDefinition mailingEvent )
        {
            // The column order here must match the headers Class, Name, Type, Result, To and
            // Ignore in the designer.
            ListViewItem listViewItem = new ListViewItem( new string[]
                {
                    mailingEvent.Klass,
                    mailingEvent.Name,
                    mailingEvent.Type,
                    mailingEvent.Code,
                    mailingEvent.To,                    
                    ( mailingEvent.Ignore == "true") ? "Yes" : "",
                }
            );
            listViewItem.Tag = (CxMailingEventDefinition)mailingEvent.Clone();
            return listViewItem;
        } // ComposeMailingEventItem
        #endregion

        private void btAddMailingList_Click(object sender, System.EventArgs e)
        {
            AddMailingList();
        } // btAddMailingList_Click

        private void btEditMailingList_Click(object sender, System.EventArgs e)
        {
            EditMailingList();
        } // btEditMailingList_Click

        private void btDeleteMailingList_Click(object sender, System.EventArgs e)
        {
            DeleteMailingList();
        } // btDeleteMailingList_Click

        protected void AddMailingList()
        {
            CxMailingListDefinition mailingList = new CxMailingListDefinition();
            mailingList.DefinitionList = this;
            if( mailingList.Edit() )
            {
                ListViewItem listViewItem = ComposeMailingListItem( mailingList );
                lvMailingLists.Items.Add( listViewItem );
                listViewItem.Selected = true;
                lvMailingLists.Refresh();
            }
        } // AddMailingList

        protected void EditMailingList()
        {
            if( lvMailingLists.SelectedItems.Count == 0 )
                return;
            ListViewItem listViewItem = lvMailingLists.SelectedItems[ 0 ];
            CxMailingListDefinition mailingList = (CxMailingListDefinition)listViewItem.Tag;
            // The old name is taken before Edit because Edit may rename the same object; the
            // events are rewritten only when the name really changed.
            string oldName = mailingList.Name;
            mailingList.DefinitionList = this;
            if( mailingList.Edit() )
            {
                ListViewItem listViewItem2 = ComposeMailingListItem( mailingList );
                lvMailingLists.Items[ listViewItem.Index ] = listViewItem2;
                listViewItem2.Selected = true;
                lvMailingLists.Refresh();
                string newName = mailingList.Name;
                if( oldName != newName )
                    ReplaceMailingListName( oldName, newName );
            }
        } // EditMailingList

        protected void DeleteMailingList()
        {
            if( lvMailingLists.SelectedItems.Count == 0 )
                return;
            CxMailingListDefinition md = (CxMailingListDefinition)lvMailingLists.SelectedItems[0].Tag;            
            // A list still named in any event's To string cannot be deleted; the exception leaves
            // the row in place.
            if ( IsMailingListUsedInEvents(md) ) 
                throw new ExObjectIsUsedException("Mailing list", md.Name, "in mailing events", null);
            CxUtils.DeleteListViewItem(lvMailingLists);
        } // DeleteMailingList

        /// <summary>
        /// Names are wrapped in semicolons so that only whole entries match. For example, with To
        /// "Full;Short", renaming Full to All turns ";Full;Short;" into ";All;Short;", and the
        /// outer semicolons are then stripped to give "All;Short". A list named "Ful" would not
        /// match. The event's Tag is changed in place before its row is rebuilt.
        /// </summary>
        protected void ReplaceMailingListName( string oldName, string newName )
        {
            string fullOldName = ";" + oldName + ";";
            string fullNewName = ";" + newName + ";";            
            for( int i = 0; i < lvMailingEvents.Items.Count; i++ )
            {
                ListViewItem listViewItem = lvMailingEvents.Items[ i ];
                CxMailingEventDefinition mailingEvent = (CxMailingEventDefinition)listViewItem.Tag;
                string temp = ";" + mailingEvent.To + ";";
                if( temp.IndexOf( fullOldName ) != -1 )
                {
                    temp = temp.Replace( fullOldName, fullNewName );
                    // Strips the leading and trailing semicolons that were added for the match.
                    mailingEvent.To = temp.Substring( 1, temp.Length - 2 );
                    // A newly composed item is unselected, so the previous selection is restored
                    // on the replacement row.
                    bool cbWasSelected = listViewItem.Selected;
                    lvMailingEvents.Items[ i ] = ComposeMailingEventItem( mailingEvent );                    
                    lvMailingEvents.Items[ i ].Selected = cbWasSelected;
                }
            }            
        } // ReplaceMailingListName

        protected bool IsMailingListUsedInEvents( CxMailingListDefinition mailingList )
        {
            // Uses the same semicolon wrapping as ReplaceMailingListName, so only a whole entry in
            // To counts as a use, and the first match returns true.
            string mailingListName = ";" + mailingList.Name + ";";            
            CxMailingEventDefinition mailingEvent;
            string temp;
            foreach( ListViewItem listViewItem in lvMailingEvents.Items )
            {
                mailingEvent = (CxMailingEventDefinition)listViewItem.Tag;
                temp = ";" + mailingEvent.To + ";";
                if( temp.IndexOf( mailingListName ) != -1 )
                    return true;
            }
            return false;
        } // IsMailingListUsedInEvents

        /// <summary>
        /// Picks the list view from the runtime type of the definition and looks the name up there.
        /// It returns true only when a different object already holds that name, so a definition
        /// that keeps its own name passes. Any other definition type returns false.
        /// </summary>
        public virtual bool AlreadyExists( string name, IxDefinition definition )
        {
            if ( definition is CxMailingListDefinition )
            {
                IxDefinition definition2 = CxUtils.FindDefinitionInListView( lvMailingLists, name );
                return ( ( definition2 != definition ) && ( definition2 != null ) );
            }
            else if ( definition is CxMailingEventDefinition )
            {
                IxDefinition definition2 = CxUtils.FindDefinitionInListView( lvMailingEvents, name );
                return ( ( definition2 != definition ) && ( definition2 != null ) );
            }
            else if ( definition is CxOptionDefinition )
            {
                IxDefinition definition2 = CxUtils.FindDefinitionInListView( lvOptions, name );
                return ( ( definition2 != definition ) && ( definition2 != null ) );
            }
            else
                return false;
        } // AlreadyExists

        private void btAddEvent_Click(object sender, System.EventArgs e)
        {
            AddMailingEvent();        
        }

        private void btEditEvent_Click(object sender, System.EventArgs e)
        {
            EditMailingEvent();        
        }

        private void btDeleteEvent_Click(object sender, System.EventArgs e)
        {
            DeleteMailingEvent();
        }

        protected void AddMailingEvent()
        {
            CxMailingEventDefinition mailingEvent = new CxMailingEventDefinition();
            mailingEvent.DefinitionList = this ;            
            // The event is offered the lists as they now stand in the dialog, unsaved changes
            // included; when there are none, it returns without opening the editor.
            mailingEvent.MailingLists = GetMailingLists();
            if ( mailingEvent.MailingLists.Count == 0 )
                return;
            if ( mailingEvent.Edit() ) 
            {
                ListViewItem listViewItem = ComposeMailingEventItem( mailingEvent );
                lvMailingEvents.Items.Add( listViewItem );
                listViewItem.Selected = true;
                lvMailingEvents.Refresh();
            }
        } // AddMailingEvent

        protected void EditMailingEvent()
        {
            if( lvMailingEvents.SelectedItems.Count == 0 )
                return;
            ListViewItem listViewItem = lvMailingEvents.SelectedItems[ 0 ];
            CxMailingEventDefinition mailingEvent = (CxMailingEventDefinition)listViewItem.Tag;
            mailingEvent.DefinitionList = this;
            // The lists are gathered again on each edit, so lists added or renamed since the event
            // was created are offered.
            mailingEvent.MailingLists = GetMailingLists();
            if( mailingEvent.Edit() )
            {
                ListViewItem listViewItem2 = ComposeMailingEventItem( mailingEvent );
                lvMailingEvents.Items[ listViewItem.Index ] = listViewItem2;
                listViewItem2.Selected = true;                
                lvMailingEvents.Refresh();
            }
        } // EditMailingEvent

        protected void DeleteMailingEvent()
        {
            CxUtils.DeleteListViewItem( lvMailingEvents );
        } // DeleteMailingEvent

        /// <summary>
        /// Returns the rows' own Tag objects in row order, so the event editor sees the same
        /// instances that StoreMailingLists will write back.
        /// </summary>
        protected IList GetMailingLists()
        {
            ArrayList mailingLists = new ArrayList();
            foreach( ListViewItem listViewItem in lvMailingLists.Items )
                mailingLists.Add( (CxMailingListDefinition)listViewItem.Tag );
            return mailingLists;
        } // GetMailingLists
        #endregion

        #region Mailer settings
        private void cbNotifier__Used_CheckedChanged(object sender, System.EventArgs e)
        {
            SetNotifierPageState();
        } // cbNotifier__Used_CheckedChanged

        protected bool IsNotifierUsed()
        {
            // Only the exact string "true" counts as enabled.
            return ( this[ "Notifier__Used" ] == "true" );           
        } // IsNotifierUsed

        protected void SetNotifierPageState()
        {
            bool mailingRequired = IsNotifierUsed();
            // Every control on the mail page except the checkbox itself is switched; the checkbox
            // is removed from the list so that turning notification off cannot disable the control
            // needed to turn it back on.
            IList controls = CxUtils.ListAllChildControls( tpNotification );
            controls.Remove( cbNotifier__Used );
            CxUtils.SetControlEnabled( controls, mailingRequired, true );
        } // SetNotifierPageState

        #endregion

        #region Logging table settings
        private void btCheckLogTablePresence_Click(object sender, System.EventArgs e)
        {
            CheckLogTablePresence();
        } // btCheckLogTablePresence_Click

        private void btCreateLogObjects_Click(object sender, System.EventArgs e)
        {
            CreateLogObjects();
        } // btCreateLogObjects_Click

        /// <summary>
        /// Throws before any work when no log connection is selected. The check or creation runs
        /// under a wait cursor, and the success message, with text chosen by the action type,
        /// appears only if that call returns without an exception.
        /// </summary>
        protected void CheckOrCreateLogObjects( NxValidationObjectType actionType )
        {
            CheckLogConnection();
            string logPrefix;
            using( new CxBaseForm.CxWaitCursor() )
            {
                logPrefix = this[ "Log__table_prefix" ];                                
                CxOptionsLogDefinition.CheckOrCreateLogObjects( LogConnection, logPrefix, actionType );
            }
            string message = ( actionType == NxValidationObjectType.LogTablePresence )
                ? "Log tables exist in the specified connection."
                : "Log tables and procedures created succeessfully.";
            string caption = ( actionType == NxValidationObjectType.LogTablePresence )
                ? "Validation Successful"
                : "Operation Successful";
            MessageBox.Show( CxUtils.CurrentForm, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information );        

        } // CheckOrCreateLogObjects

        protected void CheckLogTablePresence()
        {
            CheckOrCreateLogObjects( NxValidationObjectType.LogTablePresence );
        } // CheckLogTablePresence

        protected void CreateLogObjects()
        {
            CheckLogConnection();
            CxDbConnectionDefinition connection = LogConnection;
            // Creation is refused unless the driver type is Oracle OCI, Oracle Thin or SQL Server;
            // the presence check has no such limit.
            if( ( connection != null ) && 
                ( connection.JdbcDriverTypeEn != NxJdbcDriverType.OracleOci) && 
                (connection.JdbcDriverTypeEn != NxJdbcDriverType.OracleThin) &&
                (connection.JdbcDriverTypeEn != NxJdbcDriverType.SqlServer ) )
                throw new ExPlannedException( "Log table creation possible only for Oracle or MS SQL Server databases." );
            CheckOrCreateLogObjects( NxValidationObjectType.CreateLogObjects );
        } // CreateLogObjects

        #endregion

        protected override string GetFormTopic()
        {
            // Maps the selected tab to a help topic and returns an empty string for any other tab.
            if( tcMain.SelectedTab == tpMain )
                return "Using GS ETLFlowDesigner_5_2.htm";
            else if( tcMain.SelectedTab == tpNotification )
                return "Using GS ETLFlowDesigner_5_3.htm";
            else if( tcMain.SelectedTab == tpTiming )
                return "Using GS ETLFlowDesigner_5_4.htm";
            else if( tcMain.SelectedTab == tpOther )
                return "Using GS ETLFlowDesigner_5_5.htm";
            else if( tcMain.SelectedTab == tpUserDefined )
                return "Using GS ETLFlowDesigner_5_6.htm";
            else return "";
        } // GetFormTopic

        /// <summary>
        /// Both timing radio buttons share this handler, so it runs for the button being unchecked
        /// as well as for the one being checked.
        /// </summary>
        private void rbTimeType_CheckedChanged(object sender, System.EventArgs e)
        {
            ToggleActualTimeSettings();
        } // rbTimeType_CheckedChanged

        private void cbTiming__DepthType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ToggleActualTimeSettings();
        } // cbTiming__DepthType_SelectedIndexChanged

        protected void ToggleActualTimeSettings()
        {
            // The whole actual-time panel is enabled only while Timing__UseActualTime is "true".
            // The date editor and the depth spin share the same position, so exactly one of them
            // is visible: the date for "for runs from", the spin for the two "last N" choices.
            // That visibility decides whether the date is mandatory and whether AnalyzeLog checks
            // it.
            CxUtils.SetControlEnabled( pnTiming__ActualTime, ( this[ "Timing__UseActualTime" ] == "true" ), false );
            bool dateFromDepthType = ( this[ "Timing__DepthType" ] == "for runs from" );
            deTiming__DateFrom.Visible = dateFromDepthType;
            edTiming__Depth.Visible = !dateFromDepthType;
        } // ToggleActualTimeSettings

        private void btTiming__AnalyzeLog_Click(object sender, System.EventArgs e)
        {
            AnalyzeLog();
        } // btTiming__AnalyzeLog_Click

        private void btMakeActualAsEstimated_Click(object sender, System.EventArgs e)
        {
            // Acts directly on the global ETL, with no confirmation and independently of whether
            // the dialog is applied or cancelled.
            CxEtl.Etl.MakeActualTimeAsEstimated();
        } // btMakeActualAsEstimated_Click

        /// <summary>
        /// Requires a log connection and, when the date editor is visible, a non-empty start date.
        /// It writes the current field values into a new options definition rather than the
        /// dialog's own, so the calculation uses unsaved settings without committing them, and then
        /// runs the actual-time calculation against the selected log connection.
        /// </summary>
        protected void AnalyzeLog()
        {
            CheckLogConnection();
            if( deTiming__DateFrom.Visible && CxUtils.IsEmpty( this[ "Timing__DateFrom" ] ) )
                throw new ExMandatoryViolationException( deTiming__DateFrom );
            CxOptionsDefinition options;
            using( new CxBaseForm.CxWaitCursor() )
            {
                options = new CxOptionsDefinition( CxEtl.Etl );
                WriteDataToDefinition( options );
                options.TimingOptions.CalculateActualTime(LogConnection);
            } // using
            MessageBox.Show( this, "Actual execution time calculation complete", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information );
        } // AnalyzeLog

        private void cbLog__ConnectionName_SelectedItemChanged(object sender, System.EventArgs e)
        {
            // Changing the connection overwrites the lock clauses and the description length with
            // that driver's defaults unless its type is Other.
            UpdateLogOptions();
        } // cbLog__ConnectionName_SelectedItemChanged

        protected void CheckLogConnection()
        {
            // This guard runs before the presence check, the log object creation and the log
            // analysis.
            if( LogConnection == null )
                throw new ExPlannedException( "Select log connection first" );
        } // CheckLogConnection        
    } // CxOptionsDialog
} // namespace DalvoTra.EtlFlowDesigner
