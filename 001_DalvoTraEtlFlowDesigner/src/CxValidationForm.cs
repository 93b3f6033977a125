namespace DalvoTra.EtlFlowDesigner
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>
  /// Summary description for ValidationForm.
  /// </summary>
  public class CxValidationForm : CxBaseForm
  {
    // statusBar panel that displays info
    protected static DevExpress.XtraBars.BarStaticItem m_StatusBarPanel=null;

    // sorter to sort instances in the listview
    protected CxListViewSorter m_Sorter;

    // wait cursor with message that replaces message and waits for dispose
    protected class CxWaitCursorWithMessage : CxWaitCursor
    {
      // message that will be displayed
      private string m_Message;

      // default constructor
      public CxWaitCursorWithMessage()
      { // just show wait cursor
        Cursor.Current = Cursors.WaitCursor;
      }

      // constructor that replaces the message and waits for dispose
      public CxWaitCursorWithMessage(string message)
      {
        // replace the message and save the old one
        m_Message = m_StatusBarPanel.Caption;
        // The old caption is saved first so Dispose can put it back; the panel is static, so it is
        // whichever form was created last.
        m_StatusBarPanel.Caption = message;
        m_StatusBarPanel.Links[0].Invalidate();
        // DoEvents lets the caption repaint before the long-running work starts, as the UI thread
        // is blocked until the block ends.
        Application.DoEvents();
        // set cursor to wait
        Cursor.Current = Cursors.WaitCursor;
        Application.DoEvents();
      }

      // dispose and set wait cursor back to what it was
      public override void Dispose()
      { // do wait cursor
        // The base class resets the cursor first, then the caption is restored; the default
        // constructor leaves m_Message null, so it restores no caption.
        base.Dispose();
       
        // restore the message after wait cursor
        if (m_Message != null)
        {
          m_StatusBarPanel.Caption = m_Message;
          m_StatusBarPanel.Links[0].Invalidate();
          Application.DoEvents();
        }
      }
    }

    // class that represents one line on validation form - validated object and (if applicable) problem
    protected class CxAttachedObject
    {
      // object under validation
      protected IxValidatableObject m_Obj = null;
      // validation error
      protected string              m_Problem = "";
      // validation exception
      protected Exception           m_Exception = null;

      // constructor for the record
      public CxAttachedObject( IxValidatableObject obj,
                               string              problem,
                               Exception           e )
      {
        m_Obj = obj;
        m_Problem = problem;
        m_Exception = e;
      }

      // accessors
      public IxValidatableObject Obj
      {
        get { return m_Obj; }
      }

      public string Problem
      {
        get { return m_Problem; }
        set { m_Problem = value; }
      }

      public Exception Exception
      {
        get { return m_Exception; }
        set { m_Exception = value; }
      }
    }

    protected System.Windows.Forms.Panel pnButton;
    protected System.Windows.Forms.Panel pnMain;
    protected System.Windows.Forms.ListView lvObjects;
    protected System.Windows.Forms.ImageList ilInstanceState;
    protected System.Windows.Forms.ColumnHeader chName;
    private System.Windows.Forms.ColumnHeader chType;
    private System.Windows.Forms.ColumnHeader chProblem;
    private System.Windows.Forms.Button btValidate;
    private System.Windows.Forms.Button btSaveLog;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Button btEdit;
    private System.Windows.Forms.Button btDeselectAll;
    private System.Windows.Forms.Button btSelectAll;
    private System.Windows.Forms.Button btShowProblem;
    private System.Windows.Forms.ToolTip ttProblem;
    private System.Windows.Forms.Button btConfigure;
    private DevExpress.XtraBars.BarManager bmMain;
    private DevExpress.XtraEditors.Repository.PersistentRepository prMain;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarStaticItem biInfo;
    private DevExpress.XtraBars.BarEditItem biProgress;
    private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
    private System.ComponentModel.IContainer components = null;
    // true if there were changes (like run-time options) made during validation
    protected bool                         m_Dirty = false;
    protected bool                         m_ValidatingNow = false;

    public CxValidationForm()
    {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      InitializeComponent();

      // attach "panel" that displays info
      m_StatusBarPanel = biInfo;
      // create sorter object
      m_Sorter = new CxListViewSorter(lvObjects);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "SIS_ETL", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "666"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "2003/03/03 18:00:00"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "2003/03/03 19:00:00"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Yes"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, ""),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Failed"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "")}, 0);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxValidationForm));
            this.pnButton = new System.Windows.Forms.Panel();
            this.btConfigure = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDeselectAll = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btShowProblem = new System.Windows.Forms.Button();
            this.btSaveLog = new System.Windows.Forms.Button();
            this.btValidate = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.pnMain = new System.Windows.Forms.Panel();
            this.lvObjects = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chProblem = new System.Windows.Forms.ColumnHeader();
            this.ilInstanceState = new System.Windows.Forms.ImageList(this.components);
            this.ttProblem = new System.Windows.Forms.ToolTip(this.components);
            this.bmMain = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.biInfo = new DevExpress.XtraBars.BarStaticItem();
            this.biProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.prMain = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.pnButton.SuspendLayout();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnButton
            // 
            this.pnButton.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btConfigure,
            this.btEdit,
            this.btDeselectAll,
            this.btSelectAll,
            this.btShowProblem,
            this.btSaveLog,
            this.btValidate,
            this.btClose});
            this.pnButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnButton.Location = new System.Drawing.Point(497, 0);
            this.pnButton.Name = "pnButton";
            this.pnButton.Size = new System.Drawing.Size(95, 504);
            this.pnButton.TabIndex = 1;
            // 
            // btConfigure
            // 
            this.btConfigure.Location = new System.Drawing.Point(10, 68);
            this.btConfigure.Name = "btConfigure";
            this.btConfigure.TabIndex = 2;
            this.btConfigure.Text = "Configure...";
            this.btConfigure.Click += new System.EventHandler(this.btConfigure_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(10, 180);
            this.btEdit.Name = "btEdit";
            this.btEdit.TabIndex = 6;
            this.btEdit.Text = "Edit...";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDeselectAll
            // 
            this.btDeselectAll.Location = new System.Drawing.Point(10, 130);
            this.btDeselectAll.Name = "btDeselectAll";
            this.btDeselectAll.TabIndex = 4;
            this.btDeselectAll.Text = "Clear All";
            this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
            // 
            // btSelectAll
            // 
            this.btSelectAll.Location = new System.Drawing.Point(10, 105);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.TabIndex = 3;
            this.btSelectAll.Text = "Select All";
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // btShowProblem
            // 
            this.btShowProblem.Location = new System.Drawing.Point(10, 155);
            this.btShowProblem.Name = "btShowProblem";
            this.btShowProblem.TabIndex = 5;
            this.btShowProblem.Text = "Problem";
            this.btShowProblem.Click += new System.EventHandler(this.btShowProblem_Click);
            // 
            // btSaveLog
            // 
            this.btSaveLog.Location = new System.Drawing.Point(10, 43);
            this.btSaveLog.Name = "btSaveLog";
            this.btSaveLog.TabIndex = 1;
            this.btSaveLog.Text = "Save Log...";
            this.btSaveLog.Click += new System.EventHandler(this.btSaveLog_Click);
            // 
            // btValidate
            // 
            this.btValidate.Location = new System.Drawing.Point(10, 18);
            this.btValidate.Name = "btValidate";
            this.btValidate.TabIndex = 0;
            this.btValidate.Text = "Validate";
            this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(10, 217);
            this.btClose.Name = "btClose";
            this.btClose.TabIndex = 7;
            this.btClose.Text = "Close";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // pnMain
            // 
            this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lvObjects});
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(497, 504);
            this.pnMain.TabIndex = 2;
            // 
            // lvObjects
            // 
            this.lvObjects.CheckBoxes = true;
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProblem});
            this.lvObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            this.lvObjects.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lvObjects.MultiSelect = false;
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.Size = new System.Drawing.Size(497, 504);
            this.lvObjects.SmallImageList = this.ilInstanceState;
            this.lvObjects.TabIndex = 0;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            this.lvObjects.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvObjects_MouseMove);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 120;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 130;
            // 
            // chProblem
            // 
            this.chProblem.Text = "Problem";
            this.chProblem.Width = 220;
            // 
            // ilInstanceState
            // 
            this.ilInstanceState.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilInstanceState.ImageSize = new System.Drawing.Size(16, 16);
            this.ilInstanceState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilInstanceState.ImageStream")));
            this.ilInstanceState.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmMain.Categories.Add("StatusBarItems");
            this.bmMain.DockControls.Add(this.barDockControl1);
            this.bmMain.DockControls.Add(this.barDockControl2);
            this.bmMain.DockControls.Add(this.barDockControl3);
            this.bmMain.DockControls.Add(this.barDockControl4);
            this.bmMain.EditorsRepository = this.prMain;
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biInfo,
            this.biProgress});
            this.bmMain.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "StatusBar";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.FloatSize = new System.Drawing.Size(0, 0);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biInfo),
            new DevExpress.XtraBars.LinkPersistInfo(74, this.biProgress)});
            this.bar1.Options = (DevExpress.XtraBars.BarOptionFlags)(((DevExpress.XtraBars.BarOptionFlags.AllowQuickCustomization | DevExpress.XtraBars.BarOptionFlags.ShowMarker) 
            | DevExpress.XtraBars.BarOptionFlags.ShowCaption) 
            | DevExpress.XtraBars.BarOptionFlags.ShowCloseButton);
            this.bar1.Text = "StatusBar";
            // 
            // biInfo
            // 
            this.biInfo.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.biInfo.Caption = "Ready";
            this.biInfo.Id = 0;
            this.biInfo.Name = "biInfo";
            this.biInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.biInfo.Width = 32;
            // 
            // biProgress
            // 
            this.biProgress.Caption = "Progress";
            this.biProgress.Edit = this.repositoryItemProgressBar1;
            this.biProgress.EditHeight = 16;
            this.biProgress.EditValue = "50";
            this.biProgress.Enabled = false;
            this.biProgress.Hint = "Validation progress";
            this.biProgress.Id = 2;
            this.biProgress.Name = "biProgress";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.repositoryItemProgressBar1.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", (DevExpress.Utils.StyleOptions)1023, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText);
            // 
            // prMain
            // 
            this.prMain.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            // 
            // CxValidationForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(592, 523);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnMain,
            this.pnButton,
            this.barDockControl3,
            this.barDockControl4,
            this.barDockControl2,
            this.barDockControl1});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CxValidationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ETL Validation";
            this.pnButton.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

    }
		#endregion

    // Shows "ValidateForm" as a dialog and returns if the dialog made changes to the data
    public bool ShowValidate()
    {
      // initialize the grid
      PopulateGrid();
      // initialize progress bar
      InitProgressBar();
      // show the dialog
      ShowDialog();

      // return if anything (options) changed during validation
      return m_Dirty;
    }

    // initializes validation grid
    protected void PopulateGrid()
    {
      // clear the grid
      lvObjects.Items.Clear();

      // create a list of all validatable objects
      IList validatable = CxEtl.Etl.GetValidatableObjects();

      // walk the list of validatable objects and create list view items
      ListViewItem item;
      foreach (IxValidatableObject obj in validatable)
      {
        // prepare list view item and add it to the list view
        item = ComposeListViewItem(obj, "", null);
        lvObjects.Items.Add(item);

        // default is that validate is ON (checkbox is marked)
        item.Checked = true;
        // Index 3 marks an item as not yet validated, which SaveLog reports as skipped.
        item.ImageIndex = 3;
      }
    }

    // toolkit routine to compose a list view item based on object and problem description
    protected ListViewItem ComposeListViewItem(IxValidatableObject obj, 
                                               string              problem,
                                               Exception           exception)
    {
      // Line breaks are replaced by two spaces so a multi-line problem fits on one list row; the
      // full text stays in the attached object.
      string[] subitems = new string[] { obj.Name, obj.TypeName, CxUtils.ReplaceChars(problem, "\n\r", "  ") };
      ListViewItem result = new ListViewItem(subitems);
      result.Tag = new CxAttachedObject(obj, problem, exception);

      return result;
    }

    private void btClose_Click(object sender, System.EventArgs e)
    { // close the dialog normally
      Close();
    }

    private void btSelectAll_Click(object sender, System.EventArgs e)
    { // mark all the items
      MarkAll(true);
    }

    private void btDeselectAll_Click(object sender, System.EventArgs e)
    { // clear the marks for all the items
      MarkAll(false);
    }

    // toolkit routine to set validation marks (checkboxes) to all items to given value
    protected void MarkAll(bool selected)
    {
      // walk items in the list view and set the checked state to all of them
      foreach (ListViewItem item in lvObjects.Items)
        item.Checked = selected;
    }

    private void btEdit_Click(object sender, System.EventArgs e)
    { // edit the object
      Edit();
    }

    // accessor to the selected attached object (if any item is selected in the grid)
    protected CxAttachedObject CurrentObject
    {
      get
      { // no selection in the grid - no current object
        if (lvObjects.SelectedItems.Count == 0)
          return null;

        // get the object from selected item
        return (CxAttachedObject)lvObjects.SelectedItems[0].Tag;
      }
    }

    // toolkit routine to edit currently selected object and update dirty flag if neccessary
    protected void Edit()
    {
      // get the current object
      CxAttachedObject attached = CurrentObject;
      if (attached != null)
      { // edit it and update the dirty flag if anything changed
        bool changed = attached.Obj.Edit();
        // Once set, the dirty flag stays true; a later edit that changes nothing does not clear
        // it.
        m_Dirty = m_Dirty ? true : changed;
      }
    }

    private void btShowProblem_Click(object sender, System.EventArgs e)
    { // show the problem
      ShowProblem();
    }

    // toolkit routine to show problem of currently selected object
    protected void ShowProblem()
    { // get the current object
      CxAttachedObject attached = CurrentObject;

      // if not valid object or there is no problem - skip
      if (  attached == null
         || CxUtils.IsEmpty(attached.Problem)  )
        return;

      // prepare exception object for later handling
      Exception ex = attached.Exception;

      // Planned exceptions with a fixing action are rethrown as they are so their action stays
      // available; other exceptions are wrapped, and a problem with no exception is shown as an
      // info message.
      ex = ex != null && ex is ExPlannedException && ((ExPlannedException)ex).FixingDeed != null
           ? ex
           : ex != null
             ? new ExEncapsulatedException(attached.Exception.Message, ex)
             : new ExInfoException(attached.Problem, "Problem");

      // The problem is shown by throwing; this relies on the form's unhandled-exception handling
      // to display it to the user.
      throw ex;
    }

    private void btValidate_Click(object sender, System.EventArgs e)
    {
      DoValidate();
    }

    protected void DoValidate()
    {
      // is validation running - schedule "stop" and return
      if (ValidatingNow)
      {
        // A second click while running only clears the flag; the running loop sees it after its
        // next DoEvents and stops, and the finally block restores the buttons.
        ValidatingNow = false;
        return;
      }
      
      // validating now
      ValidatingNow = true;

      // The finally block always resets the flag, buttons and progress, even when a stop request
      // or an exception ends the loop early.
      try
      { // indicate that validation has started
        SetValidateButton();

        int checkedCount = 0;

        // walk all visible (selected and all others) items and validate selected
        for (int i=0; i < lvObjects.Items.Count; i++)
        {
          // process messages and check if stop requested - exit loop
          if (!ValidatingNow) break;

          // progress info
          SetProgress(i + 1, lvObjects.Items.Count);
          
          // get the item and check if it is selected
          ListViewItem item = lvObjects.Items[i];

          if (item.Checked)
          { // get validated object
            CxAttachedObject attached = (CxAttachedObject)lvObjects.Items[i].Tag;
            // indicate that it is executing now
            int previousImageIndex = item.ImageIndex;
            item.ImageIndex = 2;
            // give chance to screen manager 
            Application.DoEvents();

            // process messages and check if stop requested - exit loop
            if (!ValidatingNow)
            {
              item.ImageIndex = previousImageIndex;
              break;
            }

            // Counts only checked items, so the label reads "n of m" with m taken from
            // CheckedItems; unchecking items during the run changes m.
            checkedCount++;
          
            // set the status of this object
            string label = string.Format( "Validating {0}{1} ({2} of {3})...", 
                                          attached.Obj.Name, 
                                          CxUtils.NotEmpty(attached.Obj.TypeName) ? " (" + attached.Obj.TypeName + ")" : "",
                                          checkedCount,
                                          lvObjects.CheckedItems.Count );
            // The status caption is swapped for the label and restored when the block ends, even
            // if validation throws.
            using (CxWaitCursorWithMessage cursor = new CxWaitCursorWithMessage(label))
            {
              // prepare fail message
              string failMessage = "";
              Exception failException = null;

              // do the validation and save the results
              try
              { // validate connection first
                // validate owner connections
                if (attached.Obj is IxConnectionUser)
                { // get list of all connections
                  IList connections = ((IxConnectionUser) attached.Obj).ConnectionList;
                  // A connection only counts as invalid if it has already been validated in this
                  // pass with a problem; connections listed later in the grid, or unchecked ones,
                  // are not blocking here, so item order decides the outcome.
                  foreach (CxAbstractConnectionDefinition con in connections)
                  {
                    CxAttachedObject attachedCon = FindAttachedObject(con);
                    if (attachedCon!=null && CxUtils.NotEmpty(attachedCon.Problem))
                      throw new ExValidationException(string.Format("Invalid connection ({0}) used", con.Name));
                  }
                }
                    
                // after it validate the object itself
                attached.Obj.Validate();
              }
              catch (Exception eF)
              { // save failure (for messages) and exception (in the grid item)
                failException = eF;
                // Planned exceptions carry a user-facing message, so only their Message is shown;
                // any other exception keeps its full text with the stack trace for the log.
                failMessage = eF is ExPlannedException ? eF.Message : eF.ToString();
                // A cycle is replaced by a plain validation exception with guidance, so the grid
                // item holds that exception and not the original one; the message column still
                // shows the original text.
                if (eF is ExCycleInGraphException)
                  failException = new ExValidationException(eF.Message + "\r\nContinue the validation, then close the validation box, go to workspace and try to correct the schema."); 
                else if (eF is ExPlannedException && ((ExPlannedException)eF).FixingDeed == null) 
                  ((ExPlannedException)eF).FixingDeed = attached.Obj.Edit;
              }
              
              // update the item and mark it as checked
              bool itemSelected = item.Selected;
              item = ComposeListViewItem(attached.Obj, failMessage, failException);
              // The rebuilt item replaces the old one at the same index, so the loop index and
              // Items.Count stay valid; the checked state and selection are restored by hand
              // because the new item starts unchecked and unselected.
              lvObjects.Items[i] = item;
              item.Checked = true;
              // Image indexes are a shared code: 0 passed, 1 failed, 2 running, 3 not yet checked.
              // SaveLog counts index 3 as skipped, so an item left at 3 is reported as "was not
              // checked".
              item.ImageIndex = CxUtils.IsEmpty(failMessage) ? 0 : 1;
              item.Selected = itemSelected;
            }
            // give chance to screen manager 
            Application.DoEvents();
          }
        }    
      }
      finally
      {
        ValidatingNow = false;
        SetValidateButton();
        SetProgress(0, lvObjects.Items.Count);
      }
    }

    private void lvObjects_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      SetProblemHint(e.X, e.Y);
    }

    // toolkit routine to set a hint associated with problems
    protected void SetProblemHint(int x, int y)
    { // find the item in the grid under the specified cursor
      ListViewItem item = lvObjects.GetItemAt(x, y);

      // extract the problem from the item attached object
      string problem = item!=null ? ((CxAttachedObject)item.Tag).Problem : "";

      // get old tool-tip and update it if necessary
      string oldHint = ttProblem.GetToolTip(lvObjects);
      // Resets the tooltip only when the text differs, so moving within the same row does not
      // restart the tooltip.
      if (problem != oldHint) ttProblem.SetToolTip(lvObjects, problem);
    }

    // finds the attached object for a given definition
    protected CxAttachedObject FindAttachedObject(IxDefinition definition)
    {
      foreach (ListViewItem item in lvObjects.Items)
      { // get the attached object out of the item tag
        CxAttachedObject attached = (CxAttachedObject)item.Tag;
        // if it is the object - return it
        if (attached.Obj == definition)
          return attached;
      }

      return null;
    }

    private void btSaveLog_Click(object sender, System.EventArgs e)
    { // choose the file name to save
      SaveLog();
    }

    protected void SaveLog()
    {
      string fileName = CxEtl.Etl.GetFileName() + ".log";
      if (CxUtils.ShowSaveFileDialog(ref fileName, "Log files (*.log)|*.log|All files (*.*)|*.*", "log", "Save Log File As", null))
      {
        StringBuilder sb = new StringBuilder();

        int nOK = 0;
        int nFailed = 0;
        int nSkipped = 0;
        string msg;

        foreach (ListViewItem item in lvObjects.Items)
        { // get attached object back and update counter
          CxAttachedObject attached = (CxAttachedObject)item.Tag;
          if (item.ImageIndex == 3)
            nSkipped++;
          else if (CxUtils.NotEmpty(attached.Problem))
            nFailed++;
          else nOK++;

          // compose the message
          msg = attached.Obj.Name + " " 
                + (CxUtils.NotEmpty(attached.Obj.TypeName) ? "(" + attached.Obj.TypeName + ") " : " ")
                + (item.ImageIndex == 3 
                  ? "was not checked" 
                  : CxUtils.NotEmpty(attached.Problem) ? "FAILED: " + attached.Problem : "passed." );

          // add line
          sb.Append(msg + "\r\n");
        }

        // The summary header is inserted in front after the loop, because the counts are only
        // known once all items are walked.
        sb.Insert(0, string.Format("File {0} was examined at {1}\r\n{2} object(s) validated succesfully\r\n{3} object(s) failed\r\n{4} object(s) skipped\r\n\r\n",
                                    CxEtl.Etl.GetFileName(),
                                    DateTime.Now.ToLongTimeString(),
                                    nOK,
                                    nFailed,
                                    nSkipped));

        CxUtils.WriteStringToFile(fileName, sb.ToString());
      }
    }

    // handler of design-time options
    private void btConfigure_Click(object sender, System.EventArgs e)
    { // edit global options
      CxGlobalOptionsDefinition.GlobalOptions.Edit();
    }

    // toolkit routine to set focus-sensitive buttons
    protected void SetValidateButton()
    {
      // update validate button
      btValidate.Text = ValidatingNow ? "Stop" : "Validate";

      // get the list of all buttons and turn all but validate (we don't want it disable until validation is finished)
      IList buttons = CxUtils.ListAllChildControls(pnButton);
      // The validate button stays enabled while running because it acts as the Stop button.
      buttons.Remove(btValidate);
      // enable or disable buttons depending on if it runs now
      CxUtils.SetControlEnabled(buttons, !ValidatingNow, false);

      pnButton.Refresh();
      // give chance to screen manager
      Application.DoEvents();
    }

    protected bool ValidatingNow
    {
      get 
      { 
        return m_ValidatingNow;
      }
      set 
      { 
        m_ValidatingNow = value;
        // Sorting is turned off while validating because the loop walks items by index and a
        // resort would move them.
        m_Sorter.Enabled = !m_ValidatingNow;
      }
    }

    // toolkit routine to initialize progress bar at the form-load time
    protected void InitProgressBar()
    {
			// The progress bar is hidden when the design has no validatable objects.
			biProgress.Visibility = lvObjects.Items.Count > 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
		  
      SetProgress(0, lvObjects.Items.Count);
    }

    protected void SetProgress(int curProgress, int maxValue)
    {
      // Percent as an integer, e.g. 3 of 8 gives 300/8 = 37; zero items gives 0 rather than
      // dividing by zero.
      biProgress.EditValue = maxValue > 0 ? (int)((curProgress*100)/maxValue) : 0;
    }

    protected override string GetFormTopic()
    {
      return @"Using GS ETLFlowDesigner_3_13.htm";
    }
  }
}
