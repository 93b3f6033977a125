// STAND-IN for the DevExpress WinForms suite (not the real library), written from the suite's callers on top of
// System.Windows.Forms. Only the types and members the code uses exist (see shared/gaps/devexpress.md); the names of
// types the code never names (collections, LookUpData, RepositoryItemButtonEdit...) and all enum values are our own.
// This file: shared helpers, DevExpress.Utils and the namespaces the code only imports.
// The other parts: XtraEditors.cs (editors, repository items), XtraBars.cs (bars, menus), XtraGrid.cs (grid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Internal
{
    /// <summary>The list behind every collection of the stand-in; m_Changed tells its owner about changes.</summary>
    public class DxCollection<T> : IEnumerable<T>, IEnumerable
    {
        internal readonly List<T> m_List = new List<T>();
        internal Action m_Changed;
        public int Count => m_List.Count;
        public T this[int index] => m_List[index];
        public virtual void Add(T item) { m_List.Add(item); OnChanged(); }
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        public void Clear() { m_List.Clear(); OnChanged(); }
        public void Remove(T item) { m_List.Remove(item); OnChanged(); }
        public void RemoveRange(int index, int count) { m_List.RemoveRange(index, count); OnChanged(); }
        public int IndexOf(T item) => m_List.IndexOf(item);
        internal virtual void OnChanged() { m_Changed?.Invoke(); }
        public IEnumerator<T> GetEnumerator() => m_List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_List.GetEnumerator();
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

    /// <summary>Colours, font and alignment of a grid part or an editor; paints custom-drawn cells.</summary>
    public class ViewStyle
    {
        internal Font m_Font;
        internal HorzAlignment m_HAlignment;

        public ViewStyle(string name, string parentName, Font font, string reserved, StyleOptions options, bool b1, bool b2, bool b3,
            HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor)
        {
            ParentStyleName = parentName;
            m_Font = font;
            Options = options;
            m_HAlignment = hAlignment;
            BackColor = backColor;
            ForeColor = foreColor;
        }

        public StyleOptions Options { get; set; }
        public string ParentStyleName { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }

        public void FillRectangle(Graphics g, Rectangle bounds)
        {
            using (Brush brush = new SolidBrush(BackColor)) g.FillRectangle(brush, bounds);
        }

        public void DrawString(Graphics g, string text, Rectangle bounds)
        {
            using (Brush brush = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                format.Alignment = m_HAlignment == HorzAlignment.Far ? StringAlignment.Far : m_HAlignment == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                g.DrawString(text, m_Font ?? Control.DefaultFont, brush, bounds, format);
            }
        }
    }
}
