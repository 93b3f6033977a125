/*
 * Shows an ETL flow document (a CxEtlDoc) in a Northwoods GoView and, in Gantt-chart paint mode,
 * draws a time scale on a separate panel over a line grid whose cell width follows the chosen time
 * unit. The paint-mode, time-unit and time-step setters and the panel's Paint event all end in
 * PaintScale, which first sets the grid cell size and then redraws the panel. Zoom methods change
 * DocScale, whose setter raises DocScaleChanged. Other members build status text for the
 * selection, scroll to a chosen node, create orthogonal Bezier links with arrows, and copy page
 * and printer settings from EtlPrintDocument into the print dialogs.
 */
namespace DalvoTra.EtlFlowDesigner
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using Northwoods.Go;

	/// <summary>
	/// A one-way visualization of an ETL process.
	/// </summary>
	public class CxEtlView : GoView
	{
		#region Events and delegates
		public delegate void OnDocScaleChanged();
		/// <summary>
		/// Raised by the DocScale setter after the base scale is set; with no subscribers nothing
		/// is raised.
		/// </summary>
		public event OnDocScaleChanged DocScaleChanged;
		#endregion
		public override GoDocument CreateDocument() 
		{
			// GoView calls this to build its document, so Doc yields a CxEtlDoc; if Document is
			// replaced by another type, the "as" cast in Doc gives null.
			GoDocument newDoc = new CxEtlDoc();
			return newDoc;
		}
		public CxEtlDoc Doc
		{
			get { return Document as CxEtlDoc; }
		}
		#region Fields
		/// <summary>
		/// Grid cell sizes in document units for Gantt mode, one width per time unit; WIDTH_HOURS
		/// (100) is also the factor that turns DocScale into a percentage for zooming and
		/// CurrentScale.
		/// </summary>
		protected const float HEIGHT_DEFAULT = 10f;
		protected const float WIDTH_SECONDS = 20f;
		protected const float WIDTH_MINUTES = 60f;
		protected const float WIDTH_HOURS = 100f;
		protected const float WIDTH_DAYS = 150f;
		protected const float WIDTH_MONTH = 200f;
		protected const float WIDTH_YEARS = 250f;
		private PointF m_ClickPosition = new PointF();
		#region The start view position
		// the following is relevant to preserving the original scale of the view document
		private GoObject m_MyPrimarySelection;
		/// <summary>
		/// Set to true by ZoomIn, ZoomOut, ZoomNormal, ZoomToScale and SetCurrentScale.
		/// </summary>
		protected bool m_MyOriginalScale = false;
		protected PointF m_MyOriginalDocPosition;
		protected float m_MyOriginalDocScale;
		protected PrintDocument m_EtlPrintDocument;
		protected Title m_TitleRight;
		protected Title m_TitleLeft;
		/// <summary>
		/// While false, LimitDocPosition returns positions unclamped, so ScrollRectToVisible can
		/// place DocPosition outside the usual limits.
		/// </summary>
		protected bool m_NormalMode = false;
		protected NxPaintMode m_PaintMode;
		#endregion //The start view position
		#region Scale Panel Fields
		protected Panel m_ScalePanel;
		/// <summary>
		/// Tick i on the scale stands for the value TimeScaleStep * i in this unit.
		/// </summary>
		protected NxTimeUnit m_TimeScaleUnit = NxTimeUnit.Seconds;
		protected int m_TimeScaleStep = 1;
		#endregion //Scale Panel Fields
		#endregion //Fields
		#region Properties
		// the click position of the current element
		public PointF CurrectClickPosition
		{
			get {return m_ClickPosition;}
		}
		public NxPaintMode PaintMode
		{
			get {return m_PaintMode;}
			set {SetPaintMode(value);} 
		}
		public Panel ScalePanel
		{
			get {return m_ScalePanel;}
			set {SetScalePanel(value);}
		}
		public NxTimeUnit TimeScaleUnit
		{
			get {return m_TimeScaleUnit;}
			// Repaints the scale at once, even when the value is unchanged.
			set
			{
				this.m_TimeScaleUnit = value;
				PaintScale();
			}
		}
		public int TimeScaleStep
		{
			get {return m_TimeScaleStep;}
			set
			{
				this.m_TimeScaleStep = value;
				PaintScale();
			}
		}
		#endregion // Properties
		#region Methods
		/// <summary>
		/// With a null panel only the field is stored. Otherwise the panel is shown only in Gantt
		/// mode, grid lines appear only then, and snapping is off either way; Parent must be
		/// non-null, since layout is suspended on it.
		/// </summary>
		protected void SetScalePanel(Panel panel)
		{
			m_ScalePanel = panel;
			if (m_ScalePanel != null)
			{
				// The paint handler is detached before it is attached, so setting the same
				// panel again keeps a single handler.
				m_ScalePanel.Paint -= new PaintEventHandler(PanelOnPaint);
				m_ScalePanel.Paint += new PaintEventHandler(PanelOnPaint);
				m_ScalePanel.Visible = m_PaintMode == NxPaintMode.GanttChart ? true : false;
				Parent.SuspendLayout();
				if (m_ScalePanel.Visible)
				{
					this.GridSnapDrag = GoViewSnapStyle.None;
					this.GridSnapResize = GoViewSnapStyle.None;
					this.GridStyle = GoViewGridStyle.Line;
				}
				else
				{
					this.GridSnapDrag = GoViewSnapStyle.None;
					this.GridSnapResize = GoViewSnapStyle.None;
					this.GridStyle = GoViewGridStyle.None;
				}
				Parent.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Acts only on a real change: it reapplies panel visibility and grid style, redraws the
		/// scale and refreshes the view.
		/// </summary>
		protected void SetPaintMode(NxPaintMode mode)
		{
			if (mode != m_PaintMode)
			{
				m_PaintMode = mode;
				SetScalePanel(m_ScalePanel);
				PaintScale();
				Refresh();
			}
		}

		/// <summary>
		/// Draws straight onto the panel through CreateGraphics, so it also works when called from
		/// setters outside a Paint event; outside Gantt mode it only clears the panel to silver.
		/// </summary>
		protected void PaintScale()
		{
			SetGridCellSize();
			if (this.ScalePanel != null)
			{
				Graphics g = ScalePanel.CreateGraphics();
				g.Clear(Color.Silver);
				Pen pen = new Pen(Color.DarkGray, 1);
				if (m_PaintMode == NxPaintMode.GanttChart)
				{
					float docPosition = DocPosition.X;
					int scalePanelWidth = ScalePanel.ClientSize.Width;
					int scalePanelHeight = ScalePanel.ClientSize.Height;
					int center = scalePanelHeight / 2;
					g.DrawLine(pen, 0, center, scalePanelWidth, center);
					// Screen pixels per grid cell; for hours (cell width 100) at DocScale 0.5 this
					// is 50.
					float drawShift = GridCellSize.Width * DocScale;
					// Index of the grid cell holding the left edge of the view; DocPosition.X 250
					// with cell width 100 gives 2.
					float start = (float) Math.Ceiling( (double) (int) (docPosition / GridCellSize.Width) );
					// One tick per cell across the panel; a 400-pixel panel at 50 pixels per cell
					// gets 8 ticks.
					for (float i = start; i < start + scalePanelWidth / drawShift; i = i + 1f)
					{
						// Shifts ticks left by the part of the first cell scrolled past: for start
						// 2, DocPosition.X 250, cell 100 and scale 0.5, the first tick lands at 2
						// - 50*0.5 = -23 and the next at 27.
						float xPos = 2 + (i-start) * drawShift - (float) (docPosition - (start * GridCellSize.Width)) * DocScale;
						Font font = new Font(ScalePanel.Font.FontFamily, 7);
						float y = center;
						float lineLength = center * 2;
						// When the tick value starts a new cycle of the unit, the tick runs from
						// the top and gets an extra label in the coarser unit above it.
						if (CxOptionsTimingDefinition.StartNewUnitCycle(TimeScaleStep * i, this.TimeScaleUnit))
						{
							y = 0;
							lineLength = center * 4;
							NxTimeUnit previousScaleUnit = CxTimeConverter.GetPreviouseTimeScaleUnit(this.TimeScaleUnit);
							string timeScaleLabel = 
								CxTimeConverter.GetTimeScaleLabel(
								TimeScaleStep * i, 
								this.TimeScaleUnit, 
								previousScaleUnit,
								true);
							g.DrawString(
								timeScaleLabel,
								font, 
								Brushes.Black, 
								xPos + 2, 
								y);
						}
						// lineLength is the panel height for plain ticks and twice that for cycle
						// ticks, so both reach the bottom edge.
						g.DrawLine(pen, xPos, y, xPos, lineLength);
						// Every tick also gets its own label in the current unit at mid-height.
						string s = CxTimeConverter.GetTimeScaleLabel(
							TimeScaleStep * i, 
							this.TimeScaleUnit, 
							this.TimeScaleUnit,
							false);
						g.DrawString(
							s, 
							font, 
							Brushes.Black, 
							xPos + 2, 
							center);
						font.Dispose();
					}
				}
				pen.Dispose();
				g.Dispose();
			}
		}

		/// <summary>
		/// Only Gantt mode sets the cell size; other modes keep whatever GridCellSize already
		/// holds, and unknown units fall back to the seconds width.
		/// </summary>
		protected void SetGridCellSize()
		{
			if (m_PaintMode == NxPaintMode.GanttChart)
			{
				switch(m_TimeScaleUnit)
				{
					case NxTimeUnit.Seconds:
						this.GridCellSize = new SizeF(WIDTH_SECONDS, HEIGHT_DEFAULT);
						break;
					case NxTimeUnit.Minutes:
						this.GridCellSize = new SizeF(WIDTH_MINUTES, HEIGHT_DEFAULT);
						break;
					case NxTimeUnit.Hours:
						this.GridCellSize = new SizeF(WIDTH_HOURS, HEIGHT_DEFAULT);
						break;
					case NxTimeUnit.Days:
						this.GridCellSize = new SizeF(WIDTH_DAYS, HEIGHT_DEFAULT);
						break;
					case NxTimeUnit.Months:
						this.GridCellSize = new SizeF(WIDTH_MONTH, HEIGHT_DEFAULT);
						break;
					case NxTimeUnit.Years:
						this.GridCellSize = new SizeF(WIDTH_YEARS, HEIGHT_DEFAULT);
						break;
					default:
						this.GridCellSize = new SizeF(WIDTH_SECONDS, HEIGHT_DEFAULT);
						break;
				}
			}
		}

		/// <summary>
		/// Like CreateLink, but the link also takes the given brush, a one-pixel pen of that brush,
		/// and cannot be relinked; styling is applied only when the created link is a
		/// GoLabeledLink.
		/// </summary>
		protected IGoLink CreateConnector(IGoPort from, IGoPort to, Brush connBrush)
		{
			IGoLink newLink = base.CreateLink(from, to);	// add to Document
			if (newLink.GoObject is GoLabeledLink glink)
			{
				CxEtlNode etlNode = from.Node.GoObject as CxEtlNode;
				glink.Orthogonal = true;
				glink.Style = GoStrokeStyle.Bezier;
				glink.ToArrow = true;
				glink.Brush = connBrush;
				glink.Pen = new Pen(glink.Brush, 1);
				glink.Relinkable = false;
			}
			return newLink;
		}

		public override IGoLink CreateLink(IGoPort from, IGoPort to) 
		{
			IGoLink newLink = base.CreateLink(from, to);	// add to Document
			if (newLink.GoObject is GoLabeledLink glink)
			{
				CxEtlNode etlNode = from.Node.GoObject as CxEtlNode;
				glink.Orthogonal = true;
				glink.Style = GoStrokeStyle.Bezier;
				glink.ToArrow = true;
			}
			return newLink;
		}

		/// <summary>
		/// Only acts when the view sits directly on a Form; a modified read-only document named
		/// Flow1 gives the caption "Flow1 [Read Only]*".
		/// </summary>
		public virtual void UpdateTitle() 
		{
			Form form = Parent as Form;
			if (form != null) 
			{
				String t = Document.Name;
				if (Doc.IsReadOnly)
					t += " [Read Only]";
				if (Doc.IsModified)
					t += "*";
				form.Text = t;
			}
		}

		protected override void OnDocumentChanged(Object sender, GoChangedEventArgs evt) 
		{
			base.OnDocumentChanged (sender, evt);
		}

		protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs evt) 
		{
			base.OnPropertyChanged (evt);
		}

		/// <summary>
		/// Keeps m_MyPrimarySelection in step with the selection's primary object after both
		/// gaining and losing selection.
		/// </summary>
		protected override void OnObjectGotSelection(GoSelectionEventArgs evt)
		{
			base.OnObjectGotSelection(evt);
			if (m_MyPrimarySelection != Selection.Primary)
				m_MyPrimarySelection = Selection.Primary;
		}

		protected override void OnObjectLostSelection(GoSelectionEventArgs evt)
		{
			base.OnObjectLostSelection(evt);
			if (m_MyPrimarySelection != Selection.Primary)
				m_MyPrimarySelection = Selection.Primary;
		}

		/// <summary>
		/// Hides every node port on background hover; SkipsUndoManager is turned on around each
		/// style change so these visual resets stay out of the undo history.
		/// </summary>
		protected override void OnBackgroundHover(GoInputEventArgs evt)
		{
			foreach (GoObject o in this.Document)
			{
				IGoNode node = o as IGoNode;
				if (node != null)
				{
					foreach (GoPort port in node.Ports)
					{
						port.SkipsUndoManager = true;
						port.Style = GoPortStyle.None;
						port.SkipsUndoManager = false;
					}
				}
			}
			base.OnBackgroundHover (evt);
		}

		public override void EditCopy() 
		{
			base.EditCopy ();
		}

		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			// if focus is in the Control.TextBox, let it handle all Key events
			GoControl ctrl = this.EditControl;
			if (ctrl != null)
			{
				Control c = ctrl.GetControl(this);
				if (c != null)
				{
					// Returning false leaves command keys to the focused in-place edit control
					// instead of the view's shortcuts.
					if (c.Focused) return false;
				}
			}
			return base.ProcessCmdKey(ref m, keyData);
		}

		protected override void OnBackgroundContextClicked(GoInputEventArgs evt)
		{
			base.OnBackgroundContextClicked(evt);
		}

		/// <summary>
		/// Above 4% the scale grows by a factor of 1/0.9 rounded to two decimals (1.0 becomes
		/// 1.11); at or below it grows by 0.01 (0.03 becomes 0.04).
		/// </summary>
		public virtual void ZoomIn() 
		{
			m_MyOriginalScale = true;
			float scale = DocScale * WIDTH_HOURS > 4f ? 
				(float) (Math.Round(DocScale / 0.9 * 100) / 100) :
				(float) (DocScale + 0.01);
			DocScale = scale;
		}

		/// <summary>
		/// Above 6% the scale shrinks by 0.9 rounded to two decimals (1.0 becomes 0.9); at or below
		/// it, a step of 0.01 (0.06 becomes 0.05).
		/// </summary>
		public virtual void ZoomOut() 
		{
			m_MyOriginalScale = true;
			float scale = DocScale * WIDTH_HOURS > 6f ? 
				(float) (Math.Round(DocScale * 0.9 * 100) / 100) :
				(float) (DocScale - 0.01);
			DocScale = scale;
		}

		public virtual void ZoomNormal() 
		{
			m_MyOriginalScale = true;
			DocScale = 1;
		}

		public virtual void ZoomToFit() 
		{
			RescaleToFit();
		}

		/// <summary>
		/// 150 gives DocScale 1.5; unlike SetCurrentScale this does not call
		/// CxEtl.Etl.OnEtlViewScaleChanged.
		/// </summary>
		public virtual void ZoomToScale(int scaleInPercents)
		{
			m_MyOriginalScale = true;
			float scale = (float) (scaleInPercents / 100.00);
			DocScale = scale;
		}
		public int CurrentScale
		{
			get {return GetCurrentScale();}
			set {SetCurrentScale(value);}
		}

		protected virtual void SetCurrentScale(int scaleInPercents)
		{
			m_MyOriginalScale = true;
			float scale = (float) (scaleInPercents / 100.00);
			// Only a changed scale is applied and reported, so setting the current percentage
			// again does nothing.
			if (DocScale != scale)
			{
				DocScale = scale;
				CxEtl.Etl.OnEtlViewScaleChanged(this);
			}
		}

		protected virtual int GetCurrentScale()
		{
			// DocScale 1.25 reads as 125.
			return (int) Math.Round(DocScale * WIDTH_HOURS);
		}

		public virtual void ResetView() 
		{
			Doc.Clear();
			Selection.Clear();
			// LeftTopCorner returns the view's current DocPosition.
			DocPosition = LeftTopCorner;
		}

		protected void EtlViewBackgroundSingleClicked(object sender, GoInputEventArgs e)
		{
			m_ClickPosition = e.DocPoint;
		}

		/// <summary>
		/// Replaces the selection with the node, builds a rectangle around the node's center scaled
		/// by DocScale, scrolls it into view and gives the view focus.
		/// </summary>
		public void SelectNode(CxEtlNode node, Rectangle rect)
		{
			Selection.Clear();
			Selection.Add(node);
			RectangleF r = new RectangleF(node.Center.X - (node.Width * DocScale) / 2, node.Center.Y - (node.Height * DocScale) / 2,
				node.Height * 2 * DocScale, node.Width * 2 * DocScale);
			ScrollRectToVisible(r, rect);
			Refresh();
			Select();
		}


		protected void ScrollRectToVisible(RectangleF contentRect, RectangleF restrictionRect)
		{
			// Clamping is switched off for the whole scroll and switched back on at the end, so
			// any exception in between leaves it off.
			m_NormalMode = false;
			for (int i = 1; i < 1000; i++)
				ScrollRectangleToVisible(contentRect);
			// Below scale 3 the node is checked against the restriction rectangle, given in screen
			// coordinates; if they overlap, the view is recentred on the node, and if they still
			// overlap it is shifted further by the rectangle's size.
			if (DocScale < 3)
			{
				PointF p = TranslateScreenPos(new Point( (int) restrictionRect.X, (int) restrictionRect.Y));
				RectangleF vr = new RectangleF(p.X, p.Y, restrictionRect.Width, restrictionRect.Height);
				RectangleF nr = new RectangleF(contentRect.X, contentRect.Y, contentRect.Width / DocScale, contentRect.Height / DocScale);
				bool flag = vr.IntersectsWith(nr);
				if (flag) DocPosition = new PointF( (float) contentRect.X - nr.Width / 2, (float) contentRect.Y - nr.Height /2);
				p = TranslateScreenPos(new Point( (int) restrictionRect.X, (int) restrictionRect.Y));
				vr = new RectangleF(p.X, p.Y, restrictionRect.Width, restrictionRect.Height);
				flag = vr.IntersectsWith(nr);
				if (flag) DocPosition = new PointF(DocPosition.X - restrictionRect.Width, DocPosition.Y - restrictionRect.Height);
			}
			m_NormalMode = true;
		}

		public override PointF LimitDocPosition(PointF p)
		{
			if (m_NormalMode)
				return base.LimitDocPosition(p);
			else
				return p;
		}
		public PointF SelectionCurrentPos
		{
			get {return GetSelectionCurrentPos();}
		}
		/// <summary>
		/// Returns the smallest Left and Top over the selection; an empty selection gives
		/// (float.MaxValue, float.MaxValue).
		/// </summary>
		protected PointF GetSelectionCurrentPos()
		{
			float left = float.MaxValue;
			float top = float.MaxValue;
			foreach (GoObject o in Selection)
			{
				left = Math.Min(o.Left, left);
				top = Math.Min(o.Top, top);
			}
			return new PointF(left, top);
		}
		public PrintDocument EtlPrintDocument
		{
			get {return m_EtlPrintDocument;}
			set {m_EtlPrintDocument = value;}
		}

		protected override DialogResult PrintShowDialog(PrintDocument pd)
		{
			AddTitleToDocument();
			// EtlPrintDocument must be set first; its page and printer settings are copied into
			// the document GoView prints.
			pd.DefaultPageSettings = m_EtlPrintDocument.DefaultPageSettings;
			pd.PrinterSettings = m_EtlPrintDocument.PrinterSettings;
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = pd;
			return printDialog.ShowDialog();
		}

		protected override void PrintPreviewShowDialog(PrintDocument pd)
		{
			pd.DefaultPageSettings = m_EtlPrintDocument.DefaultPageSettings;
			pd.PrinterSettings = m_EtlPrintDocument.PrinterSettings;
			PrintPreviewDialog printPreviewDlg = new PrintPreviewDialog();
			printPreviewDlg.Icon = CxUtils.MainForm.Icon;
			printPreviewDlg.WindowState = FormWindowState.Maximized;
			printPreviewDlg.Document = pd;
			printPreviewDlg.ShowDialog();
		}

		/// Removes all selected objects from the document
		public void DeleteSelectionFromDocument()
		{
			// A later removal in the loop may find an object already taken out along with an
			// earlier one.
			GoObject[] items = Selection.CopyArray();
			// Objects are removed from a copy of the selection, since removing them can also change
			// the selection.
			foreach (GoObject node in items)
			{
				Document.Remove(node);
			}
		}

		/// <summary>
		/// Adds the figures of the definition's actions and conditions to the current selection
		/// without clearing it.
		/// </summary>
		public void AddFromSelection(CxSelectionDefinition selection)
		{
			foreach (CxAction action in selection.ActionList)
			{
				Selection.Add(action.ActionWidget.EtlNode);
			}
			foreach(CxCondition condition in selection.ConditionList)
			{
				Selection.Add(condition.ConditionWidget.EtlCondition);
			}
		}

		public PointF TranslateScreenPos(Point pos)
		{
			PointF p = ConvertViewToDoc(pos);
			return p;
		}

		public void AddTitleToDocument()
		{
		}

		public void RemoveTitleFromDocument()
		{
		}

		public string SelectionInfo
		{
			get {return GetSelectionInfo();}
		}
		/// <summary>
		/// One element gives a message by its type, read from Selection.Primary; several give
		/// counts, e.g. 2 actions and 1 comment give "2 actions and 1 comment are selected", and
		/// adding 1 condition gives "2 actions, 1 comment and 1 condition are selected".
		/// </summary>
		protected string GetSelectionInfo()
		{
			string message = "";
			CxSelectionDefinition selected = new CxSelectionDefinition(this);
			if (selected.ElementList.Count == 1)
			{
				GoObject o = Selection.Primary;
				if (o is CxEtlNode)
					message = ((CxEtlNode) o).Widget.Action.ActionDefinition.Name + " " +
						((CxEtlNode) o).Widget.Action.ActionType.Descr + 
						string.Format(" is selected. Position (X={0}; Y={1})", (int) ((CxEtlNode) o).Widget.Center.X, (int) ((CxEtlNode) o).Widget.Center.Y);
				else if (o is CxEtlComment)
					if (((CxEtlComment) o).Widget.Comment.CommentDefinition.OwnerName != "")
						message = "Comment on " + ((CxEtlComment) o).Widget.Comment.CommentDefinition.OwnerName + 
							" " + ((CxEtlComment) o).Widget.Comment.CommentDefinition.Owner.ActionType.Descr + 
							string.Format(" is selected. Position (X={0}; Y={1})", (int) ((CxEtlComment) o).Widget.Center.X, (int) ((CxEtlComment) o).Widget.Center.Y);
					else
						message = string.Format("Comment is selected. Position (X={0}; Y={1})", (int) ((CxEtlComment) o).Widget.Center.X, (int) ((CxEtlComment) o).Widget.Center.Y);
				else if (o is CxEtlCondition)
					message = "Condition between " + 
						((CxEtlCondition) o).Widget.Condition.ConditionDefinition.OwnerName +
						" and " + ((CxEtlCondition) o).Widget.Condition.ConditionDefinition.PredecessorName 
						+ " actions is selected";
			}
			else if (selected.ElementList.Count > 0)
			{
				message = "";
				string separator = "";
				if (selected.ActionList.Count > 0)
					message += selected.ActionList.Count + " action" +
						( selected.ActionList.Count > 1 ? "s" : "" ); 
				if (selected.CommentList.Count > 0)
				{
					// The comment part uses " and " only when no condition part will follow;
					// otherwise a comma, since the condition part brings its own " and ".
					separator = (message == "") ? "" :
						(selected.ConditionList.Count == 0 ? " and " : ", ");
					message += separator + selected.CommentList.Count + " comment" +
						( selected.CommentList.Count > 1 ? "s" : "" );
				}
				if (selected.ConditionList.Count > 0)
				{
					separator = (message != "") ? " and " : "";
					message += separator + selected.ConditionList.Count + " condition" +
						( selected.ConditionList.Count > 1 ? "s" : "" );
				}
				message += " are selected";
			}
			return message;
		}
		public override float DocScale
		{
			get {return base.DocScale;}
			set
			{
				// Base is set before the event, so handlers read the new scale.
				base.DocScale = value;
				if (DocScaleChanged != null) DocScaleChanged();
			}
		}

		public virtual PointF LeftTopCorner
		{
			get
			{
				bool first = true;
				float x = 0;
				float y = 0;
				float dx = 0;
				float dy = 0;
				foreach (GoObject go in Document)
				{
					if (first)
					{
						x = go.Center.X;
						y = go.Center.Y;
						first = false;
					}
					if (x > go.Center.X)
					{
						x = go.Center.X;
						dx = go.Height;
					}
					if (y > go.Center.Y)
					{
						y = go.Center.Y;
						dy = go.Width;
					}
				}
				return this.DocPosition;
			}
		}

		/// <summary>
		/// retObject is set only on the first pass, so this returns the first object enumerated in
		/// Document, or null for an empty document.
		/// </summary>
		public virtual GoObject LeftTopObject
		{
			get
			{
				bool first = true;
				float x = 0;
				float y = 0;
				float dx = 0;
				float dy = 0;
				GoObject retObject = null;
				foreach (GoObject go in Document)
				{
					if (first)
					{
						x = go.Center.X;
						y = go.Center.Y;
						retObject = go;
						first = false;
					}
					if (x > go.Center.X)
					{
						x = go.Center.X;
						dx = go.Height;
					}
					if (y > go.Center.Y)
					{
						y = go.Center.Y;
						dy = go.Width;
					}
				}
				return retObject;		
			}
		}

		/// <summary>
		/// Document bounds are updated only when the document holds at least one object.
		/// </summary>
		public void SetStartViewPosition()
		{
			this.DocPosition = LeftTopCorner;
			if (LeftTopObject != null)
				Document.UpdateDocumentBounds(LeftTopObject);
		}

		protected void PanelOnPaint(Object sender, PaintEventArgs e) 
		{
			PaintScale();
		}
		protected void ViewOnPaint(object sender, PaintEventArgs e)
		{
			PaintScale();
		}
		#endregion
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion
		#region Overrides
		/// <summary>
		/// Grid lines and other background decoration are painted only in Gantt mode.
		/// </summary>
		protected override void PaintBackgroundDecoration(Graphics g, RectangleF clipRect) 
		{
			if (m_PaintMode == NxPaintMode.GanttChart)
				base.PaintBackgroundDecoration(g, clipRect);
		}
		#endregion
	}
}
