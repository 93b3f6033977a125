namespace DalvoTra.EtlFlowDesigner._Standard
{
  public partial class CxMsOlapObjectsDialog
  {
    protected System.Windows.Forms.Button btDown;

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxMsOlapObjectsDialog));
      this.gdObjects = new DevExpress.XtraGrid.GridControl();
      this.vwObjects = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gcSelected = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcIcon = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcSubObject = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcProcessType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository();
      this.riCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.riEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.riComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.riPickImage = new DevExpress.XtraEditors.Repository.RepositoryItemPickImage();
      this.ilObjectTypes = new System.Windows.Forms.ImageList(this.components);
      this.btUp = new System.Windows.Forms.Button();
      this.btDown = new System.Windows.Forms.Button();
      this.btSelectAll = new System.Windows.Forms.Button();
      this.btDeselectAll = new System.Windows.Forms.Button();
      this.btPrev = new System.Windows.Forms.Button();
      this.pnBottom.SuspendLayout();
      this.pnMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdObjects)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwObjects)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riCheckBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riPickImage)).BeginInit();
      this.SuspendLayout();
      // 
      // pnMain
      // 
      this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.gdObjects,
        this.btUp,
        this.btDown,
        this.btSelectAll,
        this.btDeselectAll,
        this.btPrev});
      this.pnMain.Size = new System.Drawing.Size(460, 291);
      // 
      // pnBottom
      // 
      this.pnBottom.Location = new System.Drawing.Point(0, 291);
      this.pnBottom.Size = new System.Drawing.Size(460, 39);
      // 
      // gdObjects
      // 
      this.gdObjects.EditorsRepository = this.persistentRepository;
      this.gdObjects.Location = new System.Drawing.Point(10, 10);
      this.gdObjects.MainView = this.vwObjects;
      this.gdObjects.Name = "gdObjects";
      this.gdObjects.Size = new System.Drawing.Size(352, 271);
      this.gdObjects.TabIndex = 0;
      this.gdObjects.Text = "gdObjects";
      // 
      // vwObjects
      // 
      this.vwObjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcSelected,
        this.gcIcon,
        this.gcObject,
        this.gcSubObject,
        this.gcProcessType});
      this.vwObjects.DefaultEdit = this.riEdit;
      this.vwObjects.Name = "vwObjects";
      this.vwObjects.ViewOptions = DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowIndicator | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowColumnHeaders | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowHorzLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowVertLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ColumnAutoWidth;
      this.vwObjects.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.vwObjects_FocusedRowChanged);
      // 
      // gcSelected
      // 
      this.gcSelected.ColumnEdit = this.riCheckBox;
      this.gcSelected.FieldName = "Selected";
      this.gcSelected.Name = "gcSelected";
      this.gcSelected.VisibleIndex = 0;
      this.gcSelected.Width = 22;
      // 
      // gcIcon
      // 
      this.gcIcon.ColumnEdit = this.riPickImage;
      this.gcIcon.FieldName = "Icon";
      this.gcIcon.Name = "gcIcon";
      this.gcIcon.VisibleIndex = 1;
      this.gcIcon.Width = 22;
      // 
      // gcObject
      // 
      this.gcObject.Caption = "Object";
      this.gcObject.ColumnEdit = this.riEdit;
      this.gcObject.FieldName = "Name";
      this.gcObject.Name = "gcObject";
      this.gcObject.VisibleIndex = 2;
      this.gcObject.Width = 120;
      // 
      // gcSubObject
      // 
      this.gcSubObject.Caption = "Partition";
      this.gcSubObject.ColumnEdit = this.riEdit;
      this.gcSubObject.FieldName = "SubObjectName";
      this.gcSubObject.Name = "gcSubObject";
      this.gcSubObject.VisibleIndex = 3;
      this.gcSubObject.Width = 90;
      // 
      // gcProcessType
      // 
      this.gcProcessType.Caption = "Process Type";
      this.gcProcessType.ColumnEdit = this.riComboBox;
      this.gcProcessType.FieldName = "ProcessType";
      this.gcProcessType.Name = "gcProcessType";
      this.gcProcessType.VisibleIndex = 4;
      this.gcProcessType.Width = 90;
      // 
      // persistentRepository
      // 
      this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.riCheckBox,
        this.riEdit,
        this.riComboBox,
        this.riPickImage});
      // 
      // riCheckBox
      // 
      this.riCheckBox.Properties.AutoHeight = false;
      this.riCheckBox.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Center;
      this.riCheckBox.Name = "riCheckBox";
      this.riCheckBox.Properties.ValueChecked = "true";
      this.riCheckBox.Properties.ValueUnchecked = "false";
      // 
      // riEdit
      // 
      this.riEdit.Properties.AutoHeight = false;
      this.riEdit.Name = "riEdit";
      this.riEdit.Properties.ReadOnly = true;
      // 
      // riComboBox
      // 
      this.riComboBox.Properties.AutoHeight = false;
      this.riComboBox.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
      this.riComboBox.Name = "riComboBox";
      this.riComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // riPickImage
      // 
      this.riPickImage.Properties.AutoHeight = false;
      this.riPickImage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.PickImageItem[] {
        new DevExpress.XtraEditors.Controls.PickImageItem("0", "Cube", 0),
        new DevExpress.XtraEditors.Controls.PickImageItem("1", "Partition", 1),
        new DevExpress.XtraEditors.Controls.PickImageItem("2", "Virtual Cube", 2),
        new DevExpress.XtraEditors.Controls.PickImageItem("3", "Dimension", 3),
        new DevExpress.XtraEditors.Controls.PickImageItem("4", "Mining Model", 4),
        new DevExpress.XtraEditors.Controls.PickImageItem("5", "Undefined", 5),
        new DevExpress.XtraEditors.Controls.PickImageItem("6", "Linked Cube", 6)});
      this.riPickImage.Name = "riPickImage";
      this.riPickImage.Properties.ReadOnly = true;
      this.riPickImage.Properties.SmallImages = this.ilObjectTypes;
      // 
      // ilObjectTypes
      // 
      this.ilObjectTypes.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.ilObjectTypes.ImageSize = new System.Drawing.Size(16, 16);
      this.ilObjectTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilObjectTypes.ImageStream")));
      this.ilObjectTypes.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // btUp
      // 
      this.btUp.Location = new System.Drawing.Point(370, 10);
      this.btUp.Name = "btUp";
      this.btUp.Size = new System.Drawing.Size(80, 23);
      this.btUp.TabIndex = 1;
      this.btUp.Text = "Up";
      this.btUp.Click += new System.EventHandler(this.btUp_Click);
      // 
      // btDown
      // 
      this.btDown.Location = new System.Drawing.Point(370, 38);
      this.btDown.Name = "btDown";
      this.btDown.Size = new System.Drawing.Size(80, 23);
      this.btDown.TabIndex = 2;
      this.btDown.Text = "Down";
      this.btDown.Click += new System.EventHandler(this.btDown_Click);
      // 
      // btSelectAll
      // 
      this.btSelectAll.Location = new System.Drawing.Point(370, 76);
      this.btSelectAll.Name = "btSelectAll";
      this.btSelectAll.Size = new System.Drawing.Size(80, 23);
      this.btSelectAll.TabIndex = 3;
      this.btSelectAll.Text = "Select All";
      this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
      // 
      // btDeselectAll
      // 
      this.btDeselectAll.Location = new System.Drawing.Point(370, 104);
      this.btDeselectAll.Name = "btDeselectAll";
      this.btDeselectAll.Size = new System.Drawing.Size(80, 23);
      this.btDeselectAll.TabIndex = 4;
      this.btDeselectAll.Text = "Deselect All";
      this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
      // 
      // btPrev
      // 
      this.btPrev.Location = new System.Drawing.Point(370, 132);
      this.btPrev.Name = "btPrev";
      this.btPrev.Size = new System.Drawing.Size(80, 23);
      this.btPrev.TabIndex = 5;
      this.btPrev.Text = "Previous";
      this.btPrev.Visible = false;
      // 
      // CxMsOlapObjectsDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(460, 330);
      this.Name = "CxMsOlapObjectsDialog";
      this.Text = "Select MS OLAP Objects to Process";
      this.pnBottom.ResumeLayout(false);
      this.pnMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gdObjects)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vwObjects)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riCheckBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riPickImage)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
