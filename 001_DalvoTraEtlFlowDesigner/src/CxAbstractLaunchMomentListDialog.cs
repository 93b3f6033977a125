/*
 * Edits a list of launch moments in a grid bound to a DataTable. ReadDataFromDefinition fills
 * m_Table with one row per moment, and the Add, Edit and Delete buttons, along with a double-click
 * on the grid, change only those rows. Ticking the Active check box changes the moment object's
 * Ignore at once. WriteDataToDefinition then rebuilds the definition's list from the rows.
 * Subclasses must supply the single-moment editor through CreateLaunchMomentDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace DalvoTra.EtlFlowDesigner {
	/// <summary>
	///	  Abstract dialog for editing lists of launch moments. This dialog shows cheklist with
	///	  launh moments and two radio buttons indicating whether the entire object become valid
	///   if at least one moment is activated or if all moments should be activated
	/// </summary>
	public class CxAbstractLaunchMomentListDialog : CxAbstractDialog {
		protected TabControl		tcMain;
		protected TabPage			tpMain;
		protected Panel				pnTop1;
		protected Panel				pbBottom1;
		
		protected Panel				pnMain1;
		protected PersistentRepository    reMoments;
		protected GridControl			gdMoments;
		protected GridColumn				gcDescription;
		protected RadioButton				rbAnyMoment;
		protected RadioButton				rbAllMoments;
		protected GroupBox				gbLaunchMomentType;
		protected Button				btAddLaunchMoment;
		protected Button				btEditLaunchMoment;
		protected Button				btDeleteLaunchMoment;
		protected DevExpress.XtraGrid.Views.Grid.GridView vwMoments;
		protected RepositoryItemCheckEdit riCheck;
		protected GridColumn gcActive;
		protected RepositoryItemMemoEdit riMemo;

		/// <summary>
		/// Each row holds the display text, an Active flag as the strings "true" or "false", and
		/// the moment object itself; SaveLaunchMoments copies that object back into the definition.
		/// </summary>
		protected DataTable		m_Table = new DataTable();
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CxAbstractLaunchMomentListDialog() {
			// Required for Windows Form Designer support
			InitializeComponent();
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
		private void InitializeComponent() {
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpMain = new System.Windows.Forms.TabPage();
			this.pnMain1 = new System.Windows.Forms.Panel();
			this.gbLaunchMomentType = new System.Windows.Forms.GroupBox();
			this.rbAnyMoment = new System.Windows.Forms.RadioButton();
			this.rbAllMoments = new System.Windows.Forms.RadioButton();
			this.btAddLaunchMoment = new System.Windows.Forms.Button();
			this.gdMoments = new DevExpress.XtraGrid.GridControl();
			this.reMoments = new DevExpress.XtraEditors.Repository.PersistentRepository();
			this.riCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.riMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.vwMoments = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcActive = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btEditLaunchMoment = new System.Windows.Forms.Button();
			this.btDeleteLaunchMoment = new System.Windows.Forms.Button();
			this.pbBottom1 = new System.Windows.Forms.Panel();
			this.pnTop1 = new System.Windows.Forms.Panel();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.tpMain.SuspendLayout();
			this.pnMain1.SuspendLayout();
			this.gbLaunchMomentType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdMoments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vwMoments)).BeginInit();
			this.SuspendLayout();
			// 
			// pnBottom
			// 
			this.pnBottom.Location = new System.Drawing.Point(0, 387);
			this.pnBottom.Size = new System.Drawing.Size(419, 39);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tcMain});
			this.pnMain.Size = new System.Drawing.Size(419, 387);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.Location = new System.Drawing.Point(914, 9);
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(994, 9);
			this.btCancel.Visible = true;
			// 
			// tcMain
			// 
			this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tpMain});
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(419, 387);
			this.tcMain.TabIndex = 0;
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pnMain1,
																				 this.pbBottom1,
																				 this.pnTop1});
			this.tpMain.Location = new System.Drawing.Point(4, 22);
			this.tpMain.Name = "tpMain";
			this.tpMain.Size = new System.Drawing.Size(411, 361);
			this.tpMain.TabIndex = 0;
			this.tpMain.Text = "Properties";
			// 
			// pnMain1
			// 
			this.pnMain1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.gbLaunchMomentType,
																				  this.btAddLaunchMoment,
																				  this.gdMoments,
																				  this.btEditLaunchMoment,
																				  this.btDeleteLaunchMoment});
			this.pnMain1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMain1.Name = "pnMain1";
			this.pnMain1.Size = new System.Drawing.Size(411, 361);
			this.pnMain1.TabIndex = 0;
			// 
			// gbLaunchMomentType
			// 
			this.gbLaunchMomentType.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.rbAnyMoment,
																							 this.rbAllMoments});
			this.gbLaunchMomentType.Location = new System.Drawing.Point(10, 302);
			this.gbLaunchMomentType.Name = "gbLaunchMomentType";
			this.gbLaunchMomentType.Size = new System.Drawing.Size(391, 46);
			this.gbLaunchMomentType.TabIndex = 4;
			this.gbLaunchMomentType.TabStop = false;
			this.gbLaunchMomentType.Text = "Launch action when ";
			// 
			// rbAnyMoment
			// 
			this.rbAnyMoment.Checked = true;
			this.rbAnyMoment.Location = new System.Drawing.Point(10, 17);
			this.rbAnyMoment.Name = "rbAnyMoment";
			this.rbAnyMoment.Size = new System.Drawing.Size(164, 24);
			this.rbAnyMoment.TabIndex = 0;
			this.rbAnyMoment.TabStop = true;
			this.rbAnyMoment.Text = "At least one moment is valid";
			// 
			// rbAllMoments
			// 
			this.rbAllMoments.Location = new System.Drawing.Point(185, 17);
			this.rbAllMoments.Name = "rbAllMoments";
			this.rbAllMoments.Size = new System.Drawing.Size(164, 24);
			this.rbAllMoments.TabIndex = 1;
			this.rbAllMoments.Text = "All moments are valid";
			// 
			// btAddLaunchMoment
			// 
			this.btAddLaunchMoment.Location = new System.Drawing.Point(166, 269);
			this.btAddLaunchMoment.Name = "btAddLaunchMoment";
			this.btAddLaunchMoment.TabIndex = 1;
			this.btAddLaunchMoment.Text = "Add...";
			this.btAddLaunchMoment.Click += new System.EventHandler(this.btAddLaunchMoment_Click);
			// 
			// gdMoments
			// 
			this.gdMoments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gdMoments.EditorsRepository = this.reMoments;
			this.gdMoments.Location = new System.Drawing.Point(10, 10);
			this.gdMoments.MainView = this.vwMoments;
			this.gdMoments.Name = "gdMoments";
			this.gdMoments.Size = new System.Drawing.Size(391, 250);
			this.gdMoments.Styles.AddReplace("MemoStyle", new DevExpress.Utils.ViewStyle("MemoStyle", "", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
			this.gdMoments.TabIndex = 0;
			this.gdMoments.DoubleClick += new System.EventHandler(this.gdMoments_DoubleClick);
			// 
			// reMoments
			// 
			this.reMoments.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																									this.riCheck,
																									this.riMemo});
			// 
			// riCheck
			// 
			this.riCheck.Name = "riCheck";
			this.riCheck.Properties.AllowFocused = false;
			this.riCheck.Properties.AutoHeight = false;
			this.riCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.riCheck.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.BottomLeft;
			this.riCheck.Properties.ValueChecked = "true";
			this.riCheck.Properties.ValueUnchecked = "false";
			// 
			// riMemo
			// 
			this.riMemo.Name = "riMemo";
			this.riMemo.Properties.AllowFocused = false;
			this.riMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// 
			// vwMoments
			// 
			this.vwMoments.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(((((((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoHeight | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SelectRow) 
				| DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns) 
				| DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.TabMovesFocus) 
				| DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.VKeyMovesFocus) 
				| DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.HKeyMovesFocus) 
				| DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.RefreshWhileDragging)));
			this.vwMoments.BorderStyle = DevExpress.XtraGrid.Views.Grid.ViewBorderStyle.Style3D;
			this.vwMoments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gcActive,
																							 this.gcDescription});
			this.vwMoments.DefaultEdit = this.riMemo;
			this.vwMoments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.vwMoments.IndicatorWidth = 10;
			this.vwMoments.MenuOptions = DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags.NoMenu;
			this.vwMoments.Name = "vwMoments";
			this.vwMoments.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(((((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.AutoFilterRow 
				| DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ColumnAutoWidth) 
				| DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowAutoFilterRow) 
				| DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowColumnErrors) 
				| DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.DisableColumnMenu)));
			this.vwMoments.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.vwMoments_CellValueChanged);
			// 
			// gcActive
			// 
			this.gcActive.Caption = "Active";
			this.gcActive.ColumnEdit = this.riCheck;
			this.gcActive.FieldName = "Active";
			this.gcActive.Name = "gcActive";
			this.gcActive.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Redraw) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gcActive.VisibleIndex = 0;
			this.gcActive.Width = 40;
			// 
			// gcDescription
			// 
			this.gcDescription.Caption = "Moment Description";
			this.gcDescription.ColumnEdit = this.riMemo;
			this.gcDescription.FieldName = "Description";
			this.gcDescription.Name = "gcDescription";
			this.gcDescription.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.Moveable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gcDescription.StyleName = "MemoStyle";
			this.gcDescription.VisibleIndex = 1;
			this.gcDescription.Width = 330;
			// 
			// btEditLaunchMoment
			// 
			this.btEditLaunchMoment.Location = new System.Drawing.Point(246, 269);
			this.btEditLaunchMoment.Name = "btEditLaunchMoment";
			this.btEditLaunchMoment.TabIndex = 2;
			this.btEditLaunchMoment.Text = "Edit...";
			this.btEditLaunchMoment.Click += new System.EventHandler(this.btEditLaunchMoment_Click);
			// 
			// btDeleteLaunchMoment
			// 
			this.btDeleteLaunchMoment.Location = new System.Drawing.Point(326, 269);
			this.btDeleteLaunchMoment.Name = "btDeleteLaunchMoment";
			this.btDeleteLaunchMoment.TabIndex = 3;
			this.btDeleteLaunchMoment.Text = "Delete";
			this.btDeleteLaunchMoment.Click += new System.EventHandler(this.btDeleteLaunchMoment_Click);
			// 
			// pbBottom1
			// 
			this.pbBottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pbBottom1.Location = new System.Drawing.Point(0, 361);
			this.pbBottom1.Name = "pbBottom1";
			this.pbBottom1.Size = new System.Drawing.Size(411, 0);
			this.pbBottom1.TabIndex = 2;
			// 
			// pnTop1
			// 
			this.pnTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTop1.Name = "pnTop1";
			this.pnTop1.Size = new System.Drawing.Size(411, 0);
			this.pnTop1.TabIndex = 0;
			// 
			// CxAbstractLaunchMomentListDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(419, 426);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxAbstractLaunchMomentListDialog";
			this.Text = "CxAbstractLaunchMomentListDialog";
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.tpMain.ResumeLayout(false);
			this.pnMain1.ResumeLayout(false);
			this.gbLaunchMomentType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gdMoments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vwMoments)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected CxAbstractLaunchMomentListDefinition ListDefinition {
			get { return (CxAbstractLaunchMomentListDefinition) Definition; }
		}

		protected override void ReadDataFromDefinition(IxDefinition definition) {
			base.ReadDataFromDefinition(definition);

			LoadLaunchMoments();
		}

		/// <summary>
		/// The list is rebuilt before the base write runs, so the base class sees the updated
		/// moments.
		/// </summary>
		protected override void WriteDataToDefinition(IxDefinition definition) {
			SaveLaunchMoments();

			base.WriteDataToDefinition(definition);
		}

		/// <summary>
		/// Columns are added on every call, so this expects a fresh table and must run only once
		/// per dialog.
		/// </summary>
		protected void LoadLaunchMoments() {
			m_Table.Columns.Add(new DataColumn("Description", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Active", typeof(string)));
			m_Table.Columns.Add(new DataColumn("Moment", typeof(CxLaunchMomentDefinition)));
			foreach (CxLaunchMomentDefinition moment in ListDefinition.LaunchMoments)
				m_Table.Rows.Add(CreateDataRow(moment));

			gdMoments.DataSource = m_Table;
		}

		/// <summary>
		/// Clears the definition's list and refills it in row order, so added and edited moments
		/// reach the definition only here.
		/// </summary>
		protected void SaveLaunchMoments() {
			ListDefinition.LaunchMoments.Clear();
			foreach (DataRow row in m_Table.Rows)
				ListDefinition.LaunchMoments.Add(row["Moment"]);
		}

		protected DataRow CreateDataRow(CxLaunchMomentDefinition moment) {
			DataRow  row = m_Table.NewRow();
			row["Description"] = moment.GetDescription();
			// Active is the inverse of Ignore: Ignore "true" gives "false", and any other value
			// gives "true".
			row["Active"]      = moment.Ignore == "true" ? "false" : "true";
			row["Moment"]      = moment;
			return row;
		}

		private void btAddLaunchMoment_Click(object sender, System.EventArgs e) {
			AddMoment();
		}

		private void btEditLaunchMoment_Click(object sender, System.EventArgs e) {
			EditMoment();
		}

		private void btDeleteLaunchMoment_Click(object sender, System.EventArgs e) {
			DeleteMoment();
		}

		/// <summary>
		/// The new moment gets a row only when Edit() returns true; that row is then selected as
		/// the last one.
		/// </summary>
		protected void AddMoment() {
			CxLaunchMomentDefinition def = new CxLaunchMomentDefinition();
			using (CxAbstractLaunchMomentDialog dialog = CreateLaunchMomentDialog()) {
				dialog.Definition = def;
				if (dialog.Edit()) {
					DataRow  row = CreateDataRow(def);
					m_Table.Rows.Add(row);
					vwMoments.SelectRow(m_Table.Rows.Count - 1);
				}
			}
		}

		/// <summary>
		/// A negative handle means no row is focused. The editor works on a deep copy, so
		/// cancelling leaves the original untouched. On OK, a new row's values are copied into the
		/// existing row, which keeps its position but now points to the copy.
		/// </summary>
		protected void EditMoment() {
			if (vwMoments.FocusedRowHandle < 0)
				return;

			DataRow   row = vwMoments.GetDataRow(vwMoments.FocusedRowHandle);
			CxLaunchMomentDefinition oldDef = (CxLaunchMomentDefinition) row["Moment"];
			CxLaunchMomentDefinition newDef = (CxLaunchMomentDefinition) oldDef.DeepCopy();

			using (CxAbstractLaunchMomentDialog dialog = CreateLaunchMomentDialog()) {
				dialog.Definition = newDef;
				if (dialog.Edit()) {
					DataRow  newRow = CreateDataRow(newDef);
					CxUtils.CopyDataRow(newRow, row);
				}
			}
		}

		protected void DeleteMoment() {
			if (vwMoments.FocusedRowHandle >= 0)
				vwMoments.DeleteRow(vwMoments.FocusedRowHandle);
		}

		/// <summary>
		/// Subclasses must override this method; the base version always throws.
		/// </summary>
		protected virtual CxAbstractLaunchMomentDialog CreateLaunchMomentDialog() {
			throw new ExException("CreateLaunchMomentDialog() method not implemented in " + GetType().FullName);
		}

		private void gdMoments_DoubleClick(object sender, System.EventArgs e) {
			EditMoment();
		}

		/// <summary>
		/// The check box writes "true" or "false", as its ValueChecked and ValueUnchecked settings
		/// give. Ignore is set to the opposite value on the moment object itself, which the
		/// definition's list also holds.
		/// </summary>
		private void vwMoments_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
			if (e.Column == gcActive) {
				DataRow row = vwMoments.GetDataRow(e.RowHandle);
				CxLaunchMomentDefinition moment = (CxLaunchMomentDefinition) row["Moment"];
				moment.Ignore = (string) e.Value == "true" ? "false" : "true";
			}
		}

		protected override string GetFormTopic() {
			return "Using GS ETLFlowDesigner_1_3_3_1.htm";
		}
	}
}
