/*
 * Records undo and redo snapshots of a CxEtl as complete XML documents. CxUndoInfo captures the
 * generated XML, with the current selection written into it, plus the current flow type and view
 * position and scale. Restoring a snapshot reopens that XML while InUndo is set. CxUndoManager
 * keeps the snapshots in a list with a cursor on the present state. SaveState discards entries
 * after the cursor, skips a snapshot identical to the current one and trims the oldest past the
 * configured undo levels. Undo and Redo restore a neighbouring entry and move the cursor.
 */
using System;
using System.Collections;
using System.Xml;
using System.Drawing;
using Northwoods.Go;

namespace DalvoTra.EtlFlowDesigner {
	public class CxUndoInfo {
		protected XmlDocument m_EtlDoc;
		protected NxEtlFlowType m_EtlFlowType;
		protected PointF m_ViewOrigin;
		protected int m_ViewScale;

		public CxUndoInfo (CxEtl etl) {
			m_EtlDoc = etl.GenerateXml ();
			m_EtlFlowType = etl.CurrentEtlFlow.EtlFlowType;
			SetViewProps (etl);
			// The selection goes into the snapshot XML, so it takes part in the ToString
			// comparison that SaveState uses.
			SetSelection (etl);
		}

		public void Undo (CxEtl etl) {
			// InUndo is raised during the restore and reset in finally even if OpenXml throws.
			etl.InUndo = true;
			try {
				etl.OpenXml (m_EtlDoc);
				etl.SetCurrentEtlFlow (EtlFlowType);
				etl.CurrentEtlFlow.EtlView.DocPosition = ViewOrigin;
				etl.CurrentEtlFlow.EtlView.CurrentScale = ViewScale;
			} finally {
				etl.InUndo = false;
			}
		}

		public void SetViewProps (CxEtl etl) {
			// Without a view, the previously stored origin and scale are left as they were.
			if (etl.CurrentEtlFlow.EtlView != null) {
				m_ViewOrigin = etl.CurrentEtlFlow.EtlView.DocPosition;
				m_ViewScale = etl.CurrentEtlFlow.EtlView.CurrentScale;
			}
		}

		public void SetSelection (CxEtl etl) {
			CxSelectionDefinition selection = new CxSelectionDefinition (etl.CurrentEtlFlow.EtlView);
			XmlElement selNode = (XmlElement)m_EtlDoc.SelectSingleNode ("selection");
			if (selNode == null)
				selNode = CxXmlUtils.CreateElement (m_EtlDoc.DocumentElement, "selection");
			else
				selNode.RemoveAll ();
			// Old children are removed first, so repeated calls do not stack selections.
			selection.Write (selNode, true);
		}

		public override string ToString () {
			return CxXmlUtils.DocToString (m_EtlDoc);
		}

		public NxEtlFlowType EtlFlowType {
			get { return m_EtlFlowType; }
			set { m_EtlFlowType = value; }
		}
		public PointF ViewOrigin {
			get { return m_ViewOrigin; }
			set { m_ViewOrigin = value; }
		}
		public int ViewScale {
			get { return m_ViewScale; }
			set { m_ViewScale = value; }
		}
	}

	public class CxUndoManager {
		protected CxEtl m_Etl;
		protected ArrayList m_UndoStack = new ArrayList ();
		/// <summary>
		/// The first save sets the cursor to 0, and undo needs the cursor at 1 or more, so a single
		/// snapshot leaves nothing to undo.
		/// </summary>
		protected int m_CurrentUndoIndex = -1; //. if -1 or 0 the undoStack is empty

		public CxUndoManager (CxEtl etl) {
			m_Etl = etl;
		}

		public void SaveState () {
			CxUndoInfo info = new CxUndoInfo (m_Etl);
			bool doSave = true;
			if (m_UndoStack.Count > 0) {
				// The new state is compared with the serialized entry at the cursor, and an
				// unchanged state adds no entry.
				string oldState = ((CxUndoInfo)m_UndoStack[m_CurrentUndoIndex]).ToString ();
				string newState = info.ToString ();
				doSave = oldState != newState;
			}
			if (doSave) {
				// With UndoLevels = 3, the list is capped at 4 entries: the present state plus 3
				// undo steps. When it is full, the oldest entry is dropped and the cursor shifts
				// back by one.
				if (CxEtl.Etl != null && m_UndoStack.Count == CxGlobalOptionsDefinition.GlobalOptions.UndoLevels + 1) {
					m_UndoStack.RemoveAt (0);
					m_CurrentUndoIndex--;
				}
				// A new change after an undo discards the redo entries beyond the cursor.
				DropRedoInfo ();
				m_UndoStack.Add (info);
				m_CurrentUndoIndex ++;
			}
		}

		public void Undo () {
			if (UndoAvailable) {
				// The entry before the cursor is restored, because the entry at the cursor is the
				// present state.
				CxUndoInfo info = (CxUndoInfo)m_UndoStack[m_CurrentUndoIndex - 1];
				info.Undo (m_Etl);
				m_CurrentUndoIndex --;
			}
		}

		public void Redo () {
			if (RedoAvailable) {
				CxUndoInfo info = (CxUndoInfo)m_UndoStack[m_CurrentUndoIndex + 1];
				info.Undo (m_Etl);
				m_CurrentUndoIndex ++;
		    }
		}

		public bool UndoAvailable { get { return m_CurrentUndoIndex >= 1; } }
		public bool RedoAvailable { get { return m_CurrentUndoIndex + 1 < m_UndoStack.Count; } }

		public void Clear () {
			m_UndoStack.Clear ();
			m_CurrentUndoIndex = -1;
		}

		/// <summary>
		/// These updates patch the current entry in place without taking a new snapshot, so
		/// returning to it restores the latest flow and view.
		/// </summary>
		public void UpdateCurrentEtlFlow (NxEtlFlowType etlFlowType) {
			if (m_UndoStack.Count > 0) {
				CxUndoInfo info = (CxUndoInfo)m_UndoStack[m_CurrentUndoIndex];
				info.EtlFlowType = etlFlowType;
			}
		}

		public void UpdateViewProps () {
			if (m_UndoStack.Count > 0) {
				CxUndoInfo info = (CxUndoInfo)m_UndoStack[m_CurrentUndoIndex];
				info.SetViewProps (m_Etl);
			}
		}

		protected void DropRedoInfo () {
			// On an empty list with the cursor at -1, this becomes RemoveRange(0, 0) and removes
			// nothing.
			if (m_CurrentUndoIndex < m_UndoStack.Count)
				m_UndoStack.RemoveRange(m_CurrentUndoIndex + 1, m_UndoStack.Count - (m_CurrentUndoIndex + 1));
		}
	}
}
