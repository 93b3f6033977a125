// STAND-IN for the DevExpress WinForms suite (not the real library): placeholder signatures, to be given behaviour.
// Compile-only skeleton used to VERIFY the DevExpress inventory in devexpress.md (NO behaviour).
// Compiling all of the first commit together with this file removes every DevExpress-related error except the known
// CS0104 'ComboBox' ambiguity in CxTimeConverter.cs / CxAbstractLaunchMomentDialog.cs (see devexpress.md §0.4).
// Members are exactly those the code uses, except: the generic DxCollection<T> helper (a superset: Add/AddRange/Clear/
// Count/indexer/Remove/RemoveRange/IndexOf/GetEnumerator - see devexpress.md §3 for what each collection really needs),
// BaseEdit (an intermediate base not named by the code) and the *Placeholder types (only make using-only namespaces exist).
// Names of types the code never names (collections, LookUpData, MaskData, RepositoryItemButtonEdit/SpinEdit/DateEdit...)
// and all enum numeric values are arbitrary choices.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Internal
{
    public class DxCollection<T> : IEnumerable<T>, IEnumerable
    {
        protected readonly List<T> list = new List<T>();
        public int Count => list.Count;
        public T this[int index] => list[index];
        public virtual void Add(T item) => list.Add(item);
        public virtual void AddRange(T[] items) { foreach (var i in items) Add(i); }
        public void Clear() => list.Clear();
        public void Remove(T item) => list.Remove(item);
        public void RemoveRange(int index, int count) => list.RemoveRange(index, count);
        public int IndexOf(T item) => list.IndexOf(item);
        public IEnumerator<T> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.LookAndFeel { public class UserLookAndFeelPlaceholder { } }
namespace DevExpress.XtraEditors.Mask { public class MaskPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { public class BaseViewInfoPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { public class GridViewInfoPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Card { public class CardViewPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { public class CardViewInfoPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Scrolling { public class ScrollingPlaceholder { } }

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    [Flags] public enum StyleOptions { StyleEnabled = 1, UseBackColor = 2, UseDrawEndEllipsis = 4, UseDrawFocusRect = 8, UseFont = 16, UseForeColor = 32, UseHorzAlignment = 64, UseImage = 128, UseVertAlignment = 256, UseWordWrap = 512, UseBorderColor = 1024, UseBorderStyle = 2048, ReadOnlyStyle = 4096, UseAll = 0x1FFF }
    public class ViewStyle
    {
        public ViewStyle(string name, string parentName, Font font, string reserved, StyleOptions options, bool b1, bool b2, bool b3,
            HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor) { }
        public StyleOptions Options { get; set; }
        public string ParentStyleName { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public void DrawString(Graphics g, string text, Rectangle bounds) { }
        public void FillRectangle(Graphics g, Rectangle bounds) { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Combo, Delete, DropDown, Ellipsis, OutlookDropDown, Plus, Up }
    public enum BorderStyles { Default, NoBorder, Simple, HotFlat, UltraFlat }
    [Flags] public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum CheckAlignStyles { Left, Center, Right, BottomLeft }
    public enum PopupBorderStyles { Default, Simple }
    public enum ShowDropDown { Never, SingleClick, DoubleClick, Always }
    public enum StyleIndeterminate { Inactive, Checked, Unchecked }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { }
        public int Index { get; }
        public static implicit operator int(EditorButton b) => b.Index;   // `e.Button == 1` in CxConnectionComboBoxWrapper
    }
    public class EditorButtonCollection : DevExpress.Internal.DxCollection<EditorButton> { }
    public class ButtonClickEventArgs : EventArgs { public EditorButton Button { get; } }
    public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

    public class ComboBoxItem
    {
        public ComboBoxItem(object description) { Description = description; }
        public object Description { get; set; }
        public override string ToString() => Description?.ToString() ?? "";
    }
    public class ComboBoxItemCollection : DevExpress.Internal.DxCollection<ComboBoxItem>
    {
        public void AddRange(object[] items) { foreach (var o in items) Add(o as ComboBoxItem ?? new ComboBoxItem(o)); }
    }
    public class LookUpColumnInfo { public LookUpColumnInfo(string fieldName, int width, string caption) { } }
    public class LookUpColumnInfoCollection : DevExpress.Internal.DxCollection<LookUpColumnInfo> { }
    public class LookUpData
    {
        public object DataSource { get; set; }
        public string DisplayField { get; set; }
        public string KeyField { get; set; }
        public LookUpColumnInfoCollection ListFields { get; } = new LookUpColumnInfoCollection();
    }
    public class PickImageItem { public PickImageItem(object value, string description, int imageIndex) { } }
    public class PickImageItems : DevExpress.Internal.DxCollection<PickImageItem> { }
    public class MaskData { public string EditMask { get; set; } }
}

namespace DevExpress.XtraEditors.Persistent
{
    public enum ProgressViewStyle { Broken, Solid }
    public class PersistentBaseEdit
    {
        public IFormatProvider Format { get; set; }
        public bool ReadOnly { get; set; }
        public DevExpress.Utils.ViewStyle Style { get; set; }
        public bool AllowFocused { get; set; }
        public bool AutoHeight { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Persistent;

    public class RepositoryItem : PersistentBaseEdit, ISupportInitialize
    {
        public string Name { get; set; }
        public PersistentBaseEdit Properties => this;
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public new RepositoryItemTextEdit Properties => this;
        public string FormatString { get; set; }
        public bool HideSelection { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color LayerColor { get; set; }
        public MaskData MaskData { get; } = new MaskData();
    }
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public new RepositoryItemButtonEdit Properties => this;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsBorderStyle { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
    }
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public new RepositoryItemComboBox Properties => this;
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AutoComplete { get; set; }
        public bool CycleOnDblClick { get; set; }
        public int DropDownRows { get; set; }
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowPopupShadow { get; set; }
        public bool UseCtrlScroll { get; set; }
    }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public new RepositoryItemSpinEdit Properties => this;
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        public decimal Increment { get; set; }
        public bool IsFloatValue { get; set; }
    }
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { public new RepositoryItemDateEdit Properties => this; }
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public new RepositoryItemLookUpEdit Properties => this;
        public LookUpData LookUpData { get; } = new LookUpData();
        public string NullString { get; set; }
    }
    public class RepositoryItemPickImage : RepositoryItemComboBox
    {
        public new RepositoryItemPickImage Properties => this;
        public new PickImageItems Items { get; } = new PickImageItems();
        public BorderSide BorderSides { get; set; }
        public ImageList SmallImages { get; set; }
    }
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public new RepositoryItemCheckEdit Properties => this;
        public CheckAlignStyles CheckAlign { get; set; }
        public bool FullFocusRect { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public new RepositoryItemMemoEdit Properties => this;
        public int LinesCount { get; set; }
        public ScrollBars ScrollBars { get; set; }
    }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public new RepositoryItemProgressBar Properties => this;
        public BorderSide BorderSides { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public bool ShowTitle { get; set; }
    }
    public class RepositoryItemCollection : DevExpress.Internal.DxCollection<RepositoryItem> { }
    public class PersistentRepository : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class BaseEdit : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class TextEdit : BaseEdit
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
    }
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();
        public event ButtonClickEventHandler ButtonClick;
    }
    public class ComboBox : ButtonEdit
    {
        public new RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public int SelectedIndex { get; set; }
        public ComboBoxItem SelectedItem { get; set; }
        public event EventHandler SelectedItemChanged;
        public event EventHandler ValueChanged;
    }
    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
    }
    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public DateTime DateTime { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    using DevExpress.XtraEditors.Repository;

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, All = 31 }
    public enum BarButtonStyle { Default, Check, DropDown }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarStaticItemSize { None, Content, Contents = Content, Spring }
    public enum BarItemBorderStyle { Default, NoBorder, Lowered, Raised }
    [Flags] public enum BarOptionFlags { None = 0, AllowQuickCustomization = 1, AutoPopOut = 2, FullSize = 4, HideWhenMerged = 8, MultiLine = 16, NotFloatable = 32, ShowCaption = 64, ShowCloseButton = 128, ShowMarker = 256, StatusBarMode = 512, UseAutoLinksCount = 1024, UseWholeRow = 2048, Wrappable = 4096 }

    public class BarShortcut { public BarShortcut(Keys key) { } }
    public class ItemClickEventArgs : EventArgs
    {
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink : IDisposable
    {
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; }
        public void Invalidate() { }
        public void Dispose() { }
    }
    public class BarItemLinks : DevExpress.Internal.DxCollection<BarItemLink> { }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { }
        public LinkPersistInfo(int width, BarItem item) { }
        public LinkPersistInfo(BarItem item, bool beginGroup, string caption, int imageIndex, int width, bool b1, bool b2) { }
    }
    public class LinksInfo : DevExpress.Internal.DxCollection<LinkPersistInfo> { }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int CategoryIndex { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public string Hint { get; set; }
        public int Id { get; set; }
        public int ImageIndex { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemLinks Links { get; } = new BarItemLinks();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
    }
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { }
        public BarItemBorderStyle BorderStyle { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool DropDownEnabled { get; set; }
        public int GroupIndex { get; set; }
    }
    public class BarLargeButtonItem : BarButtonItem
    {
        public int LargeImageIndex { get; set; }
        public bool ShowCaptionOnBar { get; set; }
    }
    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public int Width { get; set; }
    }
    public class BarSubItem : BarItem
    {
        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLink AddItem(BarItem item) => null;
        public void ClearLinks() { }
    }
    public class BarEditItem : BarItem
    {
        public bool CanOpenEdit { get; set; }
        public RepositoryItem Edit { get; set; }
        public int EditHeight { get; set; }
        public object EditValue { get; set; }
        public bool VisibleWhenVertical { get; set; }
        public event EventHandler EditValueChanged;
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool MultiLine { get; set; }
        public BarOptionFlags Options { get; set; }
        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLink AddItem(BarItem item) => null;
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) => null;
        public void ApplyDockRowCol() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void Reset() { }
        public void SetOption(BarOptionFlags option, bool value) { }
    }
    public class BarDockControl : Control { }
    public class BarDockWindow
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Size DockedSize { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
    }
    public class PopupMenu : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public event EventHandler Popup;
        public BarItemLink AddItem(BarItem item) => null;
        public void ClearLinks() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ShowPopup(Point screenPoint) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class BarsCollection : DevExpress.Internal.DxCollection<Bar> { }
    public class BarItems : DevExpress.Internal.DxCollection<BarItem> { }
    public class BarDockControls : DevExpress.Internal.DxCollection<BarDockControl> { }
    public class BarDockWindows : DevExpress.Internal.DxCollection<BarDockWindow> { }
    public class BarManagerCategoryCollection : DevExpress.Internal.DxCollection<string>
    {
        public void AddRange(object[] items) { foreach (var o in items) Add((string)o); }
    }
    public class BarManager : Component, ISupportInitialize
    {
        public bool AllowCustomization { get; set; }
        public bool AllowLinkLighting { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public BarsCollection Bars { get; } = new BarsCollection();
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarDockWindows DockWindows { get; } = new BarDockWindows();
        public PersistentRepository EditorsRepository { get; set; }
        public Control Form { get; set; }
        public ImageList Images { get; set; }
        public ImageList LargeImages { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }
        public string RegistryPath { get; set; }
        public event EventHandler EndCustomization;
        public void SetPopupContextMenu(Control control, PopupMenu menu) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;

    public enum ColumnSortOrder { None, Ascending, Descending }
    public class ViewStyleCollection
    {
        public DevExpress.Utils.ViewStyle this[string name] => null;
        public void AddReplace(string name, DevExpress.Utils.ViewStyle style) { }
    }
    public class ViewCollection : DevExpress.Internal.DxCollection<BaseView> { }
    public class GridControl : Control, ISupportInitialize
    {
        public object DataSource { get; set; }
        public BaseView DefaultView => MainView;
        public BaseView MainView { get; set; }
        public PersistentRepository EditorsRepository { get; set; }
        public ViewStyleCollection Styles { get; } = new ViewStyleCollection();
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void RefreshDataSource() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.XtraEditors.Repository;

    public enum ColumnFilterType { None, Value, Custom }
    public enum FormatTypeEnum { None, Numeric, DateTime, Custom }
    [Flags] public enum ColumnOptions { None = 0, CanSorted = 1, CanGrouped = 2, CanMoved = 4, CanResized = 8, CanFocused = 16, CanFiltered = 32, CanEdited = 64, ReadOnly = 128, ShowInCustomizationForm = 256, ShowWhenExpanded = 512, TabStop = 1024, ShowCaption = 2048,
        AllowFocus = CanFocused, AllowMove = CanMoved, AllowSize = CanResized, CanFilter = CanFiltered, Editable = CanEdited, Moveable = CanMoved, Redraw = 4096, ShowInColumnChooser = ShowInCustomizationForm, SortGroup = CanSorted | CanGrouped }
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString) { }
        public ColumnFilterType Type { get; }
        public object Value { get; }
        public string FilterString { get; }
    }
    public class GridColumn : Component
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public Type ColumnType { get; }
        public string FieldName { get; set; }
        public ColumnFilterInfo FilterInfo { get; set; }
        public string FormatString { get; set; }
        public FormatTypeEnum FormatType { get; set; }
        public int GroupIndex { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public ColumnOptions Options { get; set; }
        public bool ReadOnly { get; }
        public DevExpress.XtraGrid.ColumnSortOrder SortOrder { get; set; }
        public string StyleName { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
    public class GridColumnCollection : DevExpress.Internal.DxCollection<GridColumn>
    {
        public GridColumn this[string fieldName] => null;
        public GridColumn Add(string fieldName) => null;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.XtraGrid.Columns;

    public enum ShowButtonModeEnum { ShowId, ShowAlways, ShowForFocusedCell, ShowForFocusedRow }
    public enum ScrollVisibility { Never, Auto, Always }
    public class BaseView : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class FocusedRowChangedEventArgs : EventArgs { public int FocusedRowHandle { get; } }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public Rectangle Bounds { get; }
        public object CellValue { get; }
        public GridColumn Column { get; }
        public Graphics Graphics { get; }
        public bool Handled { get; set; }
        public DevExpress.Utils.ViewStyle Style { get; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    [Flags] public enum BehaviorOptionsFlags : long { None = 0, AllowChangeColumnCaption = 1L << 0, AllowChangeColumnCaptionByText = 1L << 1, AllowDynamicListSource = 1L << 2, AllowEditAttributes = 1L << 3, AllowIncrementalSearch = 1L << 4, AllowMoveColumnToDropArea = 1L << 5, AutoFocusNewRow = 1L << 6, AutoHeight = 1L << 7, AutoMoveRowFocus = 1L << 8, AutoPopulateColumns = 1L << 9, AutoSelectAllInEditor = 1L << 10, AutoSelectRowWhenClickOnGroupRow = 1L << 11, AutoShowMRUColumnsMenu = 1L << 12, CopyToClipboardWithColumnHeaders = 1L << 13, CopyToClipboardWithRowHeaders = 1L << 14, DataAutoSync = 1L << 15, EnterAllowsNewRow = 1L << 16, FilterRowDropDownOnSearch = 1L << 17, FocusLeaveOnTab = 1L << 18, HKeyMovesFocus = 1L << 19, HideGridOnEmptyDatasource = 1L << 20, HideSelectionInNonExecutionMode = 1L << 21, KeepGroupExpandedOnSorting = 1L << 22, MergeAutoHeights = 1L << 23, MoveGroupColumnsWhenGrouping = 1L << 24, ProcessClipboardKeys = 1L << 25, ProcessKeysInEditor = 1L << 26, ProcessSpaceInEditor = 1L << 27, ProcessTabKey = 1L << 28, RefreshWhileDragging = 1L << 29, RowAutoHeight = 1L << 30, SelectRow = 1L << 31, SmartVertScrollBar = 1L << 32, StoreDataSourceState = 1L << 33, SupportSortGroupingInGridLayout = 1L << 34, TabMovesFocus = 1L << 35, UseCaseInsensitiveSearch = 1L << 36, VKeyMovesFocus = 1L << 37 }
    [Flags] public enum ViewOptionsFlags { None = 0, AutoFilterRow = 1, ColumnAutoWidth = 2, DisableBuiltInToolTips = 4, DisableColumnMenu = 8, EnableAppearanceEvenRow = 16, EnableAppearanceOddRow = 32,
        HeaderSort = 64, HideValidationHint = 128, ResetTopRowMode = 256, RowAutoHeight = 512, RowsExistAndAutoLines = 1024, ShowAutoFilterRow = 2048, ShowColumnErrors = 4096, ShowColumnHeaders = 8192,
        ShowHorzLines = 16384, ShowIndicator = 32768, ShowVertLines = 65536, UseAllBuiltInContextMenuItems = 131072, UseWindowsFont = 262144 }
    public enum DrawFocusRectStyle { None, RowFocus, CellFocus }
    [Flags] public enum MenuOptionsFlags { None = 0, NoMenu = 1 }
    public enum ViewBorderStyle { Default, HotFlat, Solid, Style3D }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridView : BaseView
    {
        public BehaviorOptionsFlags BehaviorOptions { get; set; }
        public ViewBorderStyle BorderStyle { get; set; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public RepositoryItem DefaultEdit { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int FocusedRowHandle { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public int IndicatorWidth { get; set; }
        public MenuOptionsFlags MenuOptions { get; set; }
        public string Name { get; set; }
        public int RowCount { get; }
        public int SelectedRowsCount { get; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public string VertScrollTipFieldName { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ViewOptionsFlags ViewOptions { get; set; }
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event EventHandler EndSorting;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler GotFocus;
        public void DeleteRow(int rowHandle) { }
        public DataRow GetDataRow(int rowHandle) => null;
        public object GetRow(int rowHandle) => null;
        public object GetRowCellValue(int rowHandle, GridColumn column) => null;
        public int[] GetSelectedRows() => null;
        public void MoveBy(int delta) { }
        public void SelectRow(int rowHandle) { }
    }
}
