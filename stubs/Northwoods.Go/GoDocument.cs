// STAND-IN for the Northwoods.Go (GoDiagram) library, not the real library: written from the suite's callers
// (shared/gaps/northwoods.md). This file: GoDocument, GoCollection, GoSelection, GoCollectionEnumerator.
namespace Northwoods.Go
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>
	/// The top-level objects in z-order. Adding an object already present and removing an absent one do
	/// nothing; enumeration works on a snapshot.
	/// </summary>
	public class GoDocument : IGoCollection
	{
		private readonly List<GoObject> m_Objects = new List<GoObject>();

		internal event EventHandler<GoChangedEventArgs> Changed;

		public virtual string Name { get; set; } = "";
		public virtual bool IsReadOnly { get; set; }
		public virtual bool IsModified { get; set; }

		public virtual void Add(GoObject obj)
		{
			if (obj == null || obj.m_Document == this) return;
			if (obj.m_Document != null) obj.m_Document.Remove(obj);
			m_Objects.Add(obj);
			obj.m_Document = this;
			RaiseChanged(GoChangedEventArgs.HintInserted, obj);
		}
		/// <summary>Removes the object only (links keep their ports); views drop it from their selection.</summary>
		public virtual void Remove(GoObject obj)
		{
			if (obj == null || obj.m_Document != this) return;
			m_Objects.Remove(obj);
			obj.m_Document = null;
			RaiseChanged(GoChangedEventArgs.HintRemoved, obj);
		}
		public virtual void Clear()
		{
			foreach (GoObject obj in m_Objects.ToArray()) Remove(obj);
		}
		/// <summary>The extent is computed from the objects whenever it is needed, so this only repaints.</summary>
		public virtual void UpdateDocumentBounds(GoObject obj)
		{
			RaiseChanged(GoChangedEventArgs.HintChanged, obj);
		}
		internal void RaiseChanged(int hint, GoObject obj)
		{
			if (Changed != null) Changed(this, new GoChangedEventArgs(hint, obj));
		}
		public IEnumerator<GoObject> GetEnumerator() { return ((IEnumerable<GoObject>)m_Objects.ToArray()).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GoCollection : IGoCollection
	{
		internal readonly List<GoObject> m_Items = new List<GoObject>();

		public virtual int Count { get { return m_Items.Count; } }
		public virtual bool IsEmpty { get { return m_Items.Count == 0; } }
		public virtual GoObject Add(GoObject obj)
		{
			if (obj != null && !m_Items.Contains(obj)) m_Items.Add(obj);
			return obj;
		}
		internal virtual void Remove(GoObject obj) { m_Items.Remove(obj); }
		internal bool Contains(GoObject obj) { return m_Items.Contains(obj); }
		public virtual void Clear() { m_Items.Clear(); }
		public virtual GoObject[] CopyArray() { return m_Items.ToArray(); }
		/// <summary>Enumerates a snapshot, so the collection may change meanwhile.</summary>
		public GoCollectionEnumerator GetEnumerator() { return new GoCollectionEnumerator(m_Items.ToArray()); }
		IEnumerator<GoObject> IEnumerable<GoObject>.GetEnumerator() { return GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// The view's selection, in the order objects were added; Primary is the first. Add and Remove tell
	/// the object (handles) and then the view (ObjectGotSelection / ObjectLostSelection).
	/// </summary>
	public class GoSelection : GoCollection
	{
		private readonly GoView m_View;
		internal readonly List<GoHandle> m_Handles = new List<GoHandle>();

		public GoSelection(GoView view)
		{
			m_View = view;
		}
		public virtual GoObject Primary { get { return m_Items.Count > 0 ? m_Items[0] : null; } }
		public override GoObject Add(GoObject obj)
		{
			if (obj == null || Contains(obj)) return obj;
			base.Add(obj);
			obj.OnGotSelection(this);
			if (m_View != null) m_View.RaiseSelectionChanged(obj, true);
			return obj;
		}
		internal override void Remove(GoObject obj)
		{
			if (!Contains(obj)) return;
			base.Remove(obj);
			obj.OnLostSelection(this);
			if (m_View != null) m_View.RaiseSelectionChanged(obj, false);
		}
		public override void Clear()
		{
			foreach (GoObject obj in m_Items.ToArray()) Remove(obj);
		}
		public virtual IGoHandle CreateResizeHandle(GoObject actual, GoObject selectedObj, PointF loc, int handleid, bool filled)
		{
			GoHandle h = new GoHandle(actual, loc, handleid, filled, false);
			m_Handles.Add(h);
			return h;
		}
		public virtual IGoHandle CreateBoundingHandle(GoObject actual, GoObject selectedObj)
		{
			GoHandle h = new GoHandle(actual, PointF.Empty, 0, false, true);
			m_Handles.Add(h);
			return h;
		}
		internal void RemoveHandles(GoObject obj)
		{
			m_Handles.RemoveAll(delegate(GoHandle h) { return h.Owner == obj; });
		}
	}

	/// <summary>A selection handle: a box around the object, or a small square at a point (Id 0 cannot be dragged).</summary>
	internal class GoHandle : IGoHandle
	{
		internal GoHandle(GoObject owner, PointF loc, int id, bool filled, bool bounding)
		{
			Owner = owner; Location = loc; Id = id; Filled = filled; Bounding = bounding;
		}
		internal GoObject Owner { get; }
		internal PointF Location { get; }
		internal int Id { get; }
		internal bool Filled { get; }
		internal bool Bounding { get; }
	}

	public struct GoCollectionEnumerator : IEnumerator<GoObject>
	{
		private readonly GoObject[] m_Array;
		private int m_Index;

		internal GoCollectionEnumerator(GoObject[] array)
		{
			m_Array = array;
			m_Index = -1;
		}
		public GoObject Current { get { return m_Array[m_Index]; } }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() { return ++m_Index < m_Array.Length; }
		public void Reset() { m_Index = -1; }
		public void Dispose() { }
	}
}
