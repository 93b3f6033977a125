// STAND-IN for the DevExpress WinForms suite (not the real library), written from the suite's callers:
// XtraBars on System.Windows.Forms tool strips. Every Bar shows as a MenuStrip (a bar of sub menus), a StatusStrip
// (a bar that docks only at the bottom) or a ToolStrip, placed in the BarDockControl of its dock side; a PopupMenu is a
// ContextMenuStrip. Links are the model: Bar/BarSubItem/PopupMenu.ItemLinks hold BarItemLinks, each shown by one
// ToolStripItem; a click raises the item's ItemClick with the item and the link.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Internal;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, All = 31 }
    public enum BarButtonStyle { Default, Check, DropDown }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarStaticItemSize { None, Content, Contents = Content, Spring }
    public enum BarItemBorderStyle { Default, NoBorder, Lowered, Raised }
    [Flags] public enum BarOptionFlags { None = 0, AllowQuickCustomization = 1, AutoPopOut = 2, FullSize = 4, HideWhenMerged = 8, MultiLine = 16, NotFloatable = 32, ShowCaption = 64, ShowCloseButton = 128, ShowMarker = 256, StatusBarMode = 512, UseAutoLinksCount = 1024, UseWholeRow = 2048, Wrappable = 4096 }

    public class BarShortcut
    {
        internal Keys m_Key;
        public BarShortcut(Keys key) { m_Key = key; }
    }
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    #region Links

    /// <summary>One appearance of an item in a bar, sub menu or popup menu.</summary>
    public class BarItemLink : IDisposable
    {
        internal BarItemLinks m_Owner;
        internal ToolStripItem m_ToolItem;
        internal ToolStripSeparator m_Separator;
        internal int m_Width;
        internal bool m_BeginGroup;
        private bool m_Visible = true;

        internal BarItemLink(BarItem item, BarItemLinks owner) { Item = item; m_Owner = owner; }

        public BarItem Item { get; }
        public bool BeginGroup { get => m_BeginGroup; set { m_BeginGroup = value; m_Owner.OnChanged(); } }
        public bool Visible { get => m_Visible; set { m_Visible = value; Item.UpdateLinks(); } }

        /// <summary>Repaints the link's tool item at once.</summary>
        public void Invalidate()
        {
            if (m_ToolItem == null) return;
            m_ToolItem.Invalidate();
            m_ToolItem.Owner?.Update();
        }

        /// <summary>Removes the link from its bar or menu.</summary>
        public void Dispose()
        {
            m_Owner.m_List.Remove(this);
            Item.m_Links.m_List.Remove(this);
            m_Owner.OnChanged();
        }
    }

    public class BarItemLinks : DxCollection<BarItemLink>
    {
        internal BarItemLink Insert(int index, BarItem item, bool beginGroup, int width)
        {
            BarItemLink link = new BarItemLink(item, this) { m_Width = width, m_BeginGroup = beginGroup };
            m_List.Insert(index < 0 ? m_List.Count : index, link);
            item.m_Links.m_List.Add(link);
            OnChanged();
            return link;
        }

        internal void ClearLinks()
        {
            foreach (BarItemLink link in m_List) link.Item.m_Links.m_List.Remove(link);
            Clear();
        }

        /// <summary>Fills a strip or drop-down with one tool item per link (a separator before a group).</summary>
        internal void Fill(ToolStripItemCollection target, bool menu, bool shortcuts)
        {
            List<ToolStripItem> hosts = new List<ToolStripItem>();
            foreach (ToolStripItem old in target)
                if (old is ToolStripControlHost) hosts.Add(old);
            target.Clear();
            // a dropped host would dispose its control on the finalizer thread
            foreach (ToolStripItem host in hosts) host.Dispose();
            foreach (BarItemLink link in m_List)
            {
                link.m_Separator = null;
                if (link.BeginGroup && target.Count > 0)
                    target.Add(link.m_Separator = new ToolStripSeparator());
                link.m_ToolItem = link.Item.CreateToolItem(link, menu, shortcuts);
                target.Add(link.m_ToolItem);
                link.Item.ApplyTo(link);
            }
        }
    }

    public class LinkPersistInfo
    {
        internal BarItem m_Item;
        internal bool m_BeginGroup;
        internal int m_Width;
        public LinkPersistInfo(BarItem item) { m_Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { m_Item = item; m_BeginGroup = beginGroup; }
        public LinkPersistInfo(int width, BarItem item) { m_Item = item; m_Width = width; }
        public LinkPersistInfo(BarItem item, bool beginGroup, string caption, int imageIndex, int width, bool b1, bool b2) { m_Item = item; m_BeginGroup = beginGroup; m_Width = width; }
    }

    /// <summary>The designer's link list; each entry added becomes a link of the owner at once.</summary>
    public class LinksInfo : DxCollection<LinkPersistInfo>
    {
        internal BarItemLinks m_Links;
        public override void Add(LinkPersistInfo info)
        {
            base.Add(info);
            m_Links.Insert(-1, info.m_Item, info.m_BeginGroup, info.m_Width);
        }
        internal void Restore()
        {
            m_Links.ClearLinks();
            foreach (LinkPersistInfo info in m_List) m_Links.Insert(-1, info.m_Item, info.m_BeginGroup, info.m_Width);
        }
    }

    #endregion

    #region Items

    public class BarItem : Component
    {
        internal readonly BarItemLinks m_Links = new BarItemLinks();
        private string m_Caption = "";
        private bool m_Enabled = true;
        private string m_Hint;
        private int m_ImageIndex = -1;
        private BarShortcut m_ItemShortcut;
        private BarItemVisibility m_Visibility;

        public string Caption { get => m_Caption; set { m_Caption = value; UpdateLinks(); } }
        public int CategoryIndex { get; set; }
        public string Description { get; set; }
        public bool Enabled { get => m_Enabled; set { m_Enabled = value; UpdateLinks(); } }
        public string Hint { get => m_Hint; set { m_Hint = value; UpdateLinks(); } }
        public int Id { get; set; }
        public int ImageIndex { get => m_ImageIndex; set { m_ImageIndex = value; UpdateLinks(); } }
        public BarShortcut ItemShortcut { get => m_ItemShortcut; set { m_ItemShortcut = value; UpdateLinks(); } }
        public BarItemLinks Links => m_Links;
        public BarManager Manager { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get => m_Visibility; set { m_Visibility = value; UpdateLinks(); } }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        internal virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        internal virtual ToolStripItem CreateToolItem(BarItemLink link, bool menu, bool shortcuts)
        {
            ToolStripItem toolItem = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            if (menu && shortcuts && ItemShortcut != null) ((ToolStripMenuItem)toolItem).ShortcutKeys = ItemShortcut.m_Key;
            toolItem.Click += delegate { OnClick(link); };
            toolItem.MouseDown += delegate(object s, MouseEventArgs e) { if (e.Button == MouseButtons.Left) ItemPress?.Invoke(this, new ItemClickEventArgs(this, link)); };
            return toolItem;
        }

        private Image m_Image;
        private object m_ImageKey;

        /// <summary>The item's image (made once per image list and index: ImageList gives a new copy each time).</summary>
        internal Image GetImage()
        {
            ImageList images;
            int index;
            GetImageSource(out images, out index);
            if (images == null || index < 0 || index >= images.Images.Count) return null;
            object key = Tuple.Create(images, index, images.Images.Count);
            if (!key.Equals(m_ImageKey))
            {
                m_Image = images.Images[index];
                m_ImageKey = key;
            }
            return m_Image;
        }

        internal virtual void GetImageSource(out ImageList images, out int index)
        {
            images = Manager?.Images;
            index = ImageIndex;
        }

        /// <summary>Shows the item's state on the tool item of one link.</summary>
        internal virtual void ApplyTo(BarItemLink link)
        {
            ToolStripItem toolItem = link.m_ToolItem;
            // Only Never hides the item in this stub, so OnlyInCustomizing counts as visible at
            // run time, whereas DevExpress shows such an item only while the bars are being
            // customized.
            bool visible = link.Visible && Visibility != BarItemVisibility.Never;
            // only what changed is set: the program sets states on every idle turn
            if (toolItem.Available != visible) toolItem.Available = visible;
            if (link.m_Separator != null && link.m_Separator.Available != visible) link.m_Separator.Available = visible;
            if (toolItem.Text != Caption) toolItem.Text = Caption;
            if (toolItem.ToolTipText != Hint) toolItem.ToolTipText = Hint;
            if (toolItem.Enabled != Enabled) toolItem.Enabled = Enabled;
            Image image = GetImage();
            if ((toolItem is ToolStripMenuItem || toolItem is ToolStripButton || toolItem is ToolStripDropDownButton || toolItem is ToolStripSplitButton) && toolItem.Image != image)
            {
                toolItem.Image = image;
                toolItem.ImageScaling = ToolStripItemImageScaling.None;
                if (!(toolItem is ToolStripMenuItem))
                    toolItem.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ShowCaption ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }
        }

        internal virtual bool ShowCaption => false;

        internal void UpdateLinks()
        {
            foreach (BarItemLink link in m_Links)
                if (link.m_ToolItem != null) ApplyTo(link);
        }
    }

    public class BarButtonItem : BarItem
    {
        private bool m_Down;

        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager.Items.Add(this);
        }

        public BarItemBorderStyle BorderStyle { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        public int GroupIndex { get; set; }

        /// <summary>Pressed state of a check button; pressing one button of a group releases the others.</summary>
        public bool Down
        {
            get => m_Down;
            set
            {
                m_Down = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (BarItem item in Manager.Items)
                        if (item != this && item is BarButtonItem && ((BarButtonItem)item).GroupIndex == GroupIndex && ((BarButtonItem)item).m_Down)
                            ((BarButtonItem)item).Down = false;
                UpdateLinks();
            }
        }

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check) Down = GroupIndex != 0 || !Down;
            base.OnClick(link);
        }

        internal override ToolStripItem CreateToolItem(BarItemLink link, bool menu, bool shortcuts)
        {
            if (menu || ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null) return base.CreateToolItem(link, menu, shortcuts);
            // drop-down button: the button part clicks, the arrow opens the popup menu's links
            ToolStripSplitButton split = new ToolStripSplitButton();
            split.ButtonClick += delegate { OnClick(link); };
            split.DropDownOpening += delegate { DropDownControl.OnPopup(); DropDownControl.ItemLinks.Fill(split.DropDownItems, true, false); };
            DropDownControl.ItemLinks.Fill(split.DropDownItems, true, false);
            return split;
        }

        internal override void ApplyTo(BarItemLink link)
        {
            base.ApplyTo(link);
            if (link.m_ToolItem is ToolStripButton && ((ToolStripButton)link.m_ToolItem).Checked != Down) ((ToolStripButton)link.m_ToolItem).Checked = Down;
            else if (link.m_ToolItem is ToolStripMenuItem && ((ToolStripMenuItem)link.m_ToolItem).Checked != Down) ((ToolStripMenuItem)link.m_ToolItem).Checked = Down;
        }
    }

    public class BarLargeButtonItem : BarButtonItem
    {
        private int m_LargeImageIndex = -1;
        private bool m_ShowCaptionOnBar = true;
        public int LargeImageIndex { get => m_LargeImageIndex; set { m_LargeImageIndex = value; UpdateLinks(); } }
        public bool ShowCaptionOnBar { get => m_ShowCaptionOnBar; set { m_ShowCaptionOnBar = value; UpdateLinks(); } }
        internal override bool ShowCaption => ShowCaptionOnBar;

        internal override void GetImageSource(out ImageList images, out int index)
        {
            base.GetImageSource(out images, out index);
            if (Manager?.LargeImages != null && LargeImageIndex >= 0)
            {
                images = Manager.LargeImages;
                index = LargeImageIndex;
            }
        }
    }

    /// <summary>A text panel (the status bar's message).</summary>
    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public int Width { get; set; }

        internal override ToolStripItem CreateToolItem(BarItemLink link, bool menu, bool shortcuts)
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring };
            label.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (AutoSize == BarStaticItemSize.None)
            {
                label.AutoSize = false;
                label.Width = Width;
            }
            return label;
        }
    }

    /// <summary>A sub menu: its own ItemLinks show in a drop-down.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo { m_Links = ItemLinks };
            ItemLinks.m_Changed = Refill;
        }

        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Insert(-1, item, false, 0);
        public void ClearLinks() { ItemLinks.ClearLinks(); }

        internal override ToolStripItem CreateToolItem(BarItemLink link, bool menu, bool shortcuts)
        {
            ToolStripDropDownItem dropDown = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            ItemLinks.Fill(dropDown.DropDownItems, true, shortcuts);
            dropDown.Tag = shortcuts;
            return dropDown;
        }

        private void Refill()
        {
            foreach (BarItemLink link in Links)
                if (link.m_ToolItem is ToolStripDropDownItem)
                    ItemLinks.Fill(((ToolStripDropDownItem)link.m_ToolItem).DropDownItems, true, (bool)link.m_ToolItem.Tag);
        }
    }

    /// <summary>An editor on a bar: a combo box (RepositoryItemComboBox), a progress bar or a text box.</summary>
    public class BarEditItem : BarItem
    {
        private object m_EditValue;
        private bool m_Showing;

        public bool CanOpenEdit { get; set; }
        public RepositoryItem Edit { get; set; }
        public int EditHeight { get; set; }
        public bool VisibleWhenVertical { get; set; }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// Both are empty in this stub, so every change to the item still reaches its links at
        /// once, unlike DevExpress, where BeginUpdate holds back the item's visual updates until
        /// the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }

        public object EditValue
        {
            get => m_EditValue;
            set
            {
                if (Equals(value, m_EditValue)) return;
                m_EditValue = value;
                UpdateLinks();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateToolItem(BarItemLink link, bool menu, bool shortcuts)
        {
            int width = link.m_Width > 0 ? link.m_Width : 80;
            if (Edit is RepositoryItemProgressBar)
                return new ToolStripProgressBar { Width = width };
            if (!(Edit is RepositoryItemComboBox))
                return new ToolStripTextBox { Width = width };
            ToolStripComboBox combo = new ToolStripComboBox { AutoSize = false, Width = width };
            foreach (object item in ((RepositoryItemComboBox)Edit).Items) combo.Items.Add(item.ToString());
            // a pick from the list, Enter or leaving the box set the value (not each key typed)
            combo.SelectedIndexChanged += delegate { if (!m_Showing) EditValue = combo.Text; };
            combo.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) EditValue = combo.Text; };
            combo.Leave += delegate { EditValue = combo.Text; };
            return combo;
        }

        internal override void ApplyTo(BarItemLink link)
        {
            string text = EditValue?.ToString() ?? "";
            m_Showing = true;
            try
            {
                base.ApplyTo(link);
                if (link.m_ToolItem is ToolStripProgressBar)
                {
                    int value;
                    // The number is clamped to a fixed range of 0 to 100 whatever Minimum and
                    // Maximum the RepositoryItemProgressBar carries, unlike DevExpress, which uses
                    // the repository item's own range.
                    int.TryParse(text, out value);
                    ((ToolStripProgressBar)link.m_ToolItem).Value = Math.Max(0, Math.Min(100, value));
                }
                else if (link.m_ToolItem.Text != text) link.m_ToolItem.Text = text;
            }
            finally { m_Showing = false; }
        }
    }

    #endregion

    #region Bars, menus, manager

    /// <summary>A main menu, toolbar or status bar; shown as a strip in the dock control of its DockStyle.</summary>
    public class Bar
    {
        internal BarManager m_Manager;
        internal ToolStrip m_Strip;
        private int m_UpdateCount;
        private bool m_Changed;
        private bool m_RefillPending;
        private BarDockStyle m_DockStyle = BarDockStyle.Top;

        public Bar()
        {
            LinksPersistInfo = new LinksInfo { m_Links = ItemLinks };
            ItemLinks.m_Changed = Refill;
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get => m_DockStyle; set { m_DockStyle = value; m_Manager?.LayoutDocks(); } }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool MultiLine => (Options & BarOptionFlags.MultiLine) != 0;
        public BarOptionFlags Options { get; set; }
        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Insert(-1, item, false, 0);
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) => ItemLinks.Insert(ItemLinks.IndexOf(beforeLink), item, beforeLink.BeginGroup, beforeLink.m_Width);
        public void ApplyDockRowCol() { m_Manager?.LayoutDocks(); }
        public void BeginUpdate() { m_UpdateCount++; }
        public void EndUpdate() { if (--m_UpdateCount == 0 && m_Changed) Refill(); }
        /// <summary>Puts back the links the designer gave.</summary>
        public void Reset() { LinksPersistInfo.Restore(); }
        public void SetOption(BarOptionFlags option, bool value) { Options = value ? Options | option : Options & ~option; }

        /// <summary>Makes the strip (first time) and fills it from the links.</summary>
        internal void Build()
        {
            if (m_Strip == null)
            {
                bool menu = ItemLinks.Count > 0;
                foreach (BarItemLink link in ItemLinks) menu &= link.Item is BarSubItem;
                m_Strip = CanDockStyle == BarCanDockStyle.Bottom ? new StatusStrip() : menu ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                if (menu && m_Manager.Form is Form) ((Form)m_Manager.Form).MainMenuStrip = m_Strip as MenuStrip;
            }
            m_Strip.Text = Text;
            ItemLinks.Fill(m_Strip.Items, m_Strip is MenuStrip, true);
        }

        private void Refill()
        {
            m_Changed = true;
            if (m_Strip == null || m_UpdateCount > 0 || m_RefillPending) return;
            m_Changed = false;
            if (!m_Strip.IsHandleCreated) { Build(); return; }
            // later, so that a tool item's own event (a click, a drag start) never sees it removed
            m_RefillPending = true;
            m_Strip.BeginInvoke(new MethodInvoker(delegate { m_RefillPending = false; Build(); m_Manager.LayoutDocks(); }));
        }
    }

    /// <summary>The form's edge area (top, bottom, left, right by its place in DockControls) holding bars.</summary>
    public class BarDockControl : Control
    {
        internal void Relayout()
        {
            int size = 0;
            foreach (Control c in Controls)
                size += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = size; else Height = size;
        }
    }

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

    /// <summary>A context menu (ContextMenuStrip); Popup is raised before it opens so the handler can change the links.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        internal readonly ContextMenuStrip m_Menu = new ContextMenuStrip();
        private int m_UpdateCount;

        public PopupMenu()
        {
            LinksPersistInfo = new LinksInfo { m_Links = ItemLinks };
            ItemLinks.m_Changed = Refill;
            m_Menu.Opening += delegate(object s, CancelEventArgs e)
            {
                OnPopup();
                Refill();
                e.Cancel = m_Menu.Items.Count == 0;
            };
        }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; }
        public event EventHandler Popup;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Insert(-1, item, false, 0);
        public void ClearLinks() { ItemLinks.ClearLinks(); }
        public void BeginUpdate() { m_UpdateCount++; }
        public void EndUpdate() { if (--m_UpdateCount == 0) Refill(); }
        public void ShowPopup(Point screenPoint) { m_Menu.Show(screenPoint); }
        public void BeginInit() { m_UpdateCount++; }
        public void EndInit() { EndUpdate(); }

        internal void OnPopup() { Popup?.Invoke(this, EventArgs.Empty); }
        private void Refill() { if (m_UpdateCount == 0) ItemLinks.Fill(m_Menu.Items, true, false); }
    }

    public class BarsCollection : DxCollection<Bar>
    {
        internal BarManager m_Manager;
        public override void Add(Bar bar) { bar.m_Manager = m_Manager; base.Add(bar); }
    }
    public class BarItems : DxCollection<BarItem>
    {
        internal BarManager m_Manager;
        public override void Add(BarItem item) { item.Manager = m_Manager; base.Add(item); }
    }
    public class BarDockControls : DxCollection<BarDockControl>
    {
        private static readonly DockStyle[] s_Sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
        public override void Add(BarDockControl dock) { dock.Dock = s_Sides[Count % 4]; base.Add(dock); }
    }
    public class BarDockWindows : DxCollection<BarDockWindow> { }
    public class BarManagerCategoryCollection : DxCollection<string>
    {
        public void AddRange(object[] items) { foreach (object o in items) Add((string)o); }
    }

    /// <summary>Owns the items and bars of a form; EndInit puts the bars on the form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private int m_InitCount;
        private bool m_Built;

        public BarManager()
        {
            Bars = new BarsCollection { m_Manager = this };
            Items = new BarItems { m_Manager = this };
        }

        public bool AllowCustomization { get; set; }
        public bool AllowLinkLighting { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public BarsCollection Bars { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarDockWindows DockWindows { get; } = new BarDockWindows();
        public PersistentRepository EditorsRepository { get; set; }
        public Control Form { get; set; }
        public ImageList Images { get; set; }
        public ImageList LargeImages { get; set; }
        public BarItems Items { get; }
        public int MaxItemId { get; set; }
        public string RegistryPath { get; set; }
        public event EventHandler EndCustomization;

        public void SetPopupContextMenu(Control control, PopupMenu menu) { control.ContextMenuStrip = menu.m_Menu; }
        public void BeginInit() { m_InitCount++; }

        public void EndInit()
        {
            if (--m_InitCount > 0) return;
            if (!m_Built)
            {
                foreach (Bar bar in Bars) bar.Build();
                m_Built = true;
            }
            LayoutDocks();
        }

        /// <summary>Puts each bar's strip into the dock control of its side, rows in DockRow order.</summary>
        internal void LayoutDocks()
        {
            if (!m_Built || m_InitCount > 0 || DockControls.Count < 4) return;
            foreach (BarDockControl dock in DockControls) dock.Controls.Clear();
            List<Bar> bars = new List<Bar>(Bars);
            // a docked control added later sits nearer the form's edge, so add the outermost row last
            bars.Sort(delegate(Bar a, Bar b) { return a.DockRow != b.DockRow ? b.DockRow - a.DockRow : Bars.IndexOf(b) - Bars.IndexOf(a); });
            foreach (Bar bar in bars)
            {
                // Every DockStyle except Bottom, Left and Right, including None and Standalone,
                // lands in the top dock, and FloatLocation and FloatSize are ignored; in
                // DevExpress a bar with DockStyle None floats in its own window.
                int side = bar.DockStyle == BarDockStyle.Bottom ? 1 : bar.DockStyle == BarDockStyle.Left ? 2 : bar.DockStyle == BarDockStyle.Right ? 3 : 0;
                BarDockControl dock = DockControls[side];
                ToolStrip strip = bar.m_Strip;
                bool vertical = side >= 2;
                strip.Dock = dock.Dock;
                strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : strip is MenuStrip || strip is StatusStrip ? strip.LayoutStyle : ToolStripLayoutStyle.HorizontalStackWithOverflow;
                strip.SizeChanged -= StripSizeChanged;
                strip.SizeChanged += StripSizeChanged;
                dock.Controls.Add(strip);
            }
            foreach (BarDockControl dock in DockControls) dock.Relayout();
        }

        private void StripSizeChanged(object sender, EventArgs e) { (((Control)sender).Parent as BarDockControl)?.Relayout(); }
    }

    #endregion
}
