// STAND-IN for the Northwoods.Go (GoDiagram) library (not the real library): placeholder signatures, to be given behaviour.
// Pass-1 typed skeleton of the Northwoods.Go surface the project touches (analysis only; bodies are dummies).
namespace Northwoods.Go
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public interface IGoCollection : IEnumerable<GoObject> { }
    public interface IGoGraphPart { GoObject GoObject { get; } }
    public interface IGoPort : IGoGraphPart { IGoNode Node { get; } }
    public interface IGoLink : IGoGraphPart { IGoPort FromPort { get; set; } IGoPort ToPort { get; set; } IGoNode FromNode { get; } IGoNode ToNode { get; } }
    public interface IGoNode : IGoGraphPart { IEnumerable<IGoPort> Ports { get; } }
    public interface IGoHandle { }
    public interface IGoTool { void DoCancelMouse(); }

    public class GoObject
    {
        public const int NoSpot = 0, NoHandle = 0, MiddleCenter = 1, Middle = 1, TopLeft = 2, TopRight = 4, BottomRight = 8, BottomLeft = 16,
            MiddleTop = 32, TopCenter = 32, MiddleRight = 64, MiddleBottom = 128, BottomCenter = 128, MiddleLeft = 256, AlignCenter = 1;
        public virtual RectangleF Bounds { get; set; }
        public virtual PointF Location { get; set; }
        public PointF Center { get; set; }
        public PointF Position { get; set; }
        public SizeF Size { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public virtual bool Visible { get; set; }
        public virtual bool Selectable { get; set; }
        public virtual bool Movable { get; set; }
        public virtual bool Editable { get; set; }
        public virtual bool AutoRescales { get; set; }
        public virtual bool ResizesRealtime { get; set; }
        public virtual bool Shadowed { get; set; }
        public virtual bool SkipsUndoManager { get; set; }
        public bool Initializing { get; set; }
        public virtual bool ContainsPoint(PointF p) => false;
        public virtual void SetSpotLocation(int spot, GoObject obj, int otherSpot) { }
        public virtual RectangleF SetRectangleSpotLocation(RectangleF r, int spot, PointF p) => r;
        public virtual void DoMove(GoView view, PointF origLoc, PointF newLoc) { }
        public virtual PointF ComputeMove(PointF origLoc, PointF newLoc) => newLoc;
        public virtual void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max) { }
        public virtual RectangleF ComputeResize(RectangleF origRect, PointF newPoint, int handle, SizeF min, SizeF max, bool reshape) => origRect;
        public virtual void AddSelectionHandles(GoSelection sel, GoObject selectedObj) { }
        public virtual void RemoveSelectionHandles(GoSelection sel) { }
        public virtual void OnGotSelection(GoSelection sel) { }
        public virtual void OnLostSelection(GoSelection sel) { }
        public virtual bool CanResize() => true;
        public virtual bool CanReshape() => true;
    }
    public class GoGroup : GoObject, IGoCollection
    {
        public virtual void Add(GoObject obj) { }
        public virtual void LayoutChildren(GoObject childchanged) { }
        public virtual bool IsFixedSize => false; // IList-style member of GoGroup; CxEtlNode overrides it (=> true)
        public IEnumerator<GoObject> GetEnumerator() => null;
        IEnumerator IEnumerable.GetEnumerator() => null;
    }
    public class GoNode : GoGroup, IGoNode
    {
        public GoObject GoObject => this;
        public virtual GoText Label { get; set; }
        public virtual string ToolTipText { get; set; }
        public virtual string Text { get; set; }
        public IEnumerable<IGoPort> Ports => null;
    }
    public class GoIconicNode : GoNode
    {
        public virtual void Initialize(System.Resources.ResourceManager res, string iconname, string name) { }
        public virtual void Initialize(ImageList imglist, int imgindex, string name) { }
        public virtual GoObject Icon { get; set; }
        public GoImage Image => null;
        public virtual GoPort Port { get; set; }
    }
    public class GoComment : GoGroup
    {
        public virtual GoText Label { get; set; }
        public virtual string Text { get; set; }
    }
    public class GoBalloon : GoComment { public virtual GoObject Anchor { get; set; } }
    public class GoShape : GoObject { public virtual Pen Pen { get; set; } public virtual Brush Brush { get; set; } }
    public class GoStroke : GoShape
    {
        public static float GetAngle(float x, float y) => 0;
        public virtual float Curviness { get; set; }
        public virtual int PointsCount => 0;
        public virtual PointF GetPoint(int i) => default;
        public virtual void SetPoint(int i, PointF p) { }
        public virtual int AddPoint(PointF p) => 0;
        public virtual int AddPoint(float x, float y) => 0;
        public virtual void ClearPoints() { }
    }
    public class GoLink : GoStroke, IGoLink
    {
        public GoObject GoObject => this;
        public IGoPort FromPort { get; set; } public IGoPort ToPort { get; set; }
        public IGoNode FromNode => null; public IGoNode ToNode => null;
    }
    public class GoLabeledLink : GoGroup, IGoLink
    {
        public GoObject GoObject => this;
        public IGoPort FromPort { get; set; } public IGoPort ToPort { get; set; }
        public IGoNode FromNode => null; public IGoNode ToNode => null;
        public GoLink RealLink => null;
        public bool Orthogonal { get; set; }
        public GoStrokeStyle Style { get; set; }
        public bool ToArrow { get; set; }
        public Pen Pen { get; set; }
        public Brush Brush { get; set; }
        public bool Relinkable { get; set; }
        public GoLinkAdjustingStyle AdjustingStyle { get; set; }
        public virtual GoObject MidLabel { get; set; }
    }
    public class GoPolygon : GoShape
    {
        public virtual int AddPoint(float x, float y) => 0;
    }
    public class GoImage : GoObject { public ImageList ImageList { get; set; } public int Index { get; set; } }
    public class GoText : GoObject
    {
        public static float DefaultFontSize { get; set; }
        public virtual string Text { get; set; }
        public virtual float FontSize { get; set; }
        public virtual bool Multiline { get; set; }
        public virtual bool Wrapping { get; set; }
        public virtual float WrappingWidth { get; set; }
        public virtual int Alignment { get; set; }
        public virtual Color TextColor { get; set; }
    }
    public class GoPort : GoShape, IGoPort
    {
        public GoObject GoObject => this;
        public IGoNode Node => null;
        public virtual GoPortStyle Style { get; set; }
        public virtual bool IsValidFrom { get; set; }
        public virtual bool IsValidTo { get; set; }
        public virtual float EndSegmentLength { get; set; }
        public virtual PointF GetToLinkPoint(IGoLink link) => default;
        public virtual PointF GetFromLinkPoint(IGoLink link) => default;
        public virtual float GetToLinkDir(IGoLink link) => 0;
        public virtual float GetFromLinkDir(IGoLink link) => 0;
        public virtual bool IsOrthogonal(IGoLink link) => false;
        public virtual bool IsLinked(IGoPort p) => false;
        public GoPortLinkEnumerator DestinationLinks => null;
    }
    public class GoPortLinkEnumerator : IEnumerator<IGoLink>, IEnumerable<IGoLink>
    {
        public IGoLink Current => null; object IEnumerator.Current => null;
        public bool MoveNext() => false; public void Reset() { } public void Dispose() { }
        public IEnumerator<IGoLink> GetEnumerator() => this; IEnumerator IEnumerable.GetEnumerator() => this;
    }
    public class GoBoxPort : GoPort { }
    public class GoControl : GoObject { public virtual Control GetControl(GoView view) => null; }
    public class GoDocument : IGoCollection
    {
        public virtual string Name { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual bool IsModified { get; set; }
        public virtual void Add(GoObject obj) { }
        public virtual void Remove(GoObject obj) { }
        public virtual void Clear() { }
        public virtual void UpdateDocumentBounds(GoObject obj) { }
        public IEnumerator<GoObject> GetEnumerator() => null;
        IEnumerator IEnumerable.GetEnumerator() => null;
    }
    public class GoCollection : IGoCollection
    {
        public virtual int Count => 0;
        public virtual bool IsEmpty => true;
        public virtual GoObject Add(GoObject obj) => obj;
        public virtual void Clear() { }
        public GoCollectionEnumerator GetEnumerator() => default;
        IEnumerator<GoObject> IEnumerable<GoObject>.GetEnumerator() => null;
        IEnumerator IEnumerable.GetEnumerator() => null;
    }
    public class GoSelection : GoCollection
    {
        public virtual GoObject Primary => null;
        public virtual IGoHandle CreateResizeHandle(GoObject actual, GoObject selectedObj, PointF loc, int handleid, bool filled) => null;
        public virtual IGoHandle CreateBoundingHandle(GoObject actual, GoObject selectedObj) => null;
    }
    public struct GoCollectionEnumerator : IEnumerator<GoObject>
    {
        public GoObject Current => null; object IEnumerator.Current => null;
        public bool MoveNext() => false; public void Reset() { } public void Dispose() { }
    }
    public class GoView : Control
    {
        public virtual GoDocument CreateDocument() => null;
        public GoDocument Document { get; set; }
        public GoSelection Selection => null;
        public virtual float DocScale { get; set; }
        public virtual PointF DocPosition { get; set; }
        public virtual SizeF GridCellSize { get; set; }
        public virtual GoViewSnapStyle GridSnapDrag { get; set; }
        public virtual GoViewSnapStyle GridSnapResize { get; set; }
        public virtual GoViewGridStyle GridStyle { get; set; }
        public virtual ImageList ImageList { get; set; }
        public virtual Color NoFocusSelectionColor { get; set; }
        public virtual Color PrimarySelectionColor { get; set; }
        public virtual GoControl EditControl => null;
        public virtual IGoTool Tool { get; set; }
        public virtual IGoLink CreateLink(IGoPort from, IGoPort to) => null;
        public virtual void EditCopy() { }
        public virtual void RescaleToFit() { }
        public virtual void ScrollRectangleToVisible(RectangleF r) { }
        public virtual PointF ConvertViewToDoc(Point p) => default;
        public virtual PointF LimitDocPosition(PointF p) => p;
        public virtual void Print() { }
        public virtual void PrintPreview() { }
        protected virtual DialogResult PrintShowDialog(PrintDocument pd) => DialogResult.OK;
        protected virtual void PrintPreviewShowDialog(PrintDocument pd) { }
        public virtual Bitmap GetBitmapFromCollection(IGoCollection coll) => null;
        protected virtual void PaintBackgroundDecoration(Graphics g, RectangleF clipRect) { }
        protected virtual void OnDocumentChanged(object sender, GoChangedEventArgs e) { }
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) { }
        protected virtual void OnObjectGotSelection(GoSelectionEventArgs evt) { }
        protected virtual void OnObjectLostSelection(GoSelectionEventArgs evt) { }
        protected virtual void OnBackgroundHover(GoInputEventArgs evt) { }
        protected virtual void OnBackgroundContextClicked(GoInputEventArgs evt) { }
        public event GoInputEventHandler BackgroundSingleClicked;
        public event GoInputEventHandler BackgroundDoubleClicked;
        public event GoObjectEventHandler ObjectDoubleClicked;
        public event GoObjectEventHandler ObjectContextClicked;
        public event GoSelectionEventHandler ObjectResized;
        public event GoSelectionEventHandler ObjectGotSelection;
        public event GoSelectionEventHandler ObjectLostSelection;
        public event EventHandler SelectionMoved;
        public event EventHandler SelectionCopied;
    }
    public class GoOverview : GoView { public GoView Observed { get; set; } }
    public class GoInputEventArgs : EventArgs { public PointF DocPoint { get; set; } }
    public class GoObjectEventArgs : GoInputEventArgs { public GoObject GoObject { get; } }
    public class GoSelectionEventArgs : EventArgs { public GoObject GoObject { get; } }
    public class GoChangedEventArgs : EventArgs { }
    public delegate void GoInputEventHandler(object sender, GoInputEventArgs e);
    public delegate void GoObjectEventHandler(object sender, GoObjectEventArgs e);
    public delegate void GoSelectionEventHandler(object sender, GoSelectionEventArgs e);
    public enum GoPortStyle { None, Object, Ellipse, Rectangle }
    public enum GoStrokeStyle { Line, Bezier, RoundedLine }
    public enum GoLinkAdjustingStyle { Calculate, Scale, Stretch, End }
    public enum GoViewSnapStyle { None, Jump, After }
    public enum GoViewGridStyle { None, Dot, Cross, Line }
    public enum GoInputState { Cancel, Start, Continue, Finish }
}
