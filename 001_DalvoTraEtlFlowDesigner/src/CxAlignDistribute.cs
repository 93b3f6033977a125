/*
 * Moves a set of diagram elements so they line up or are spaced evenly, working only through
 * IxAlignable's CenterObj, Size and MoveBy. The static Align and Distribute entry points wrap the
 * caller's list in a short-lived instance and dispatch on the requested type to one protected
 * method. They return true only when at least one element actually moved. Alignment takes the
 * first list element as the reference that every other element is moved to match. Distribution
 * keeps the outermost centres on the chosen axis and spaces the rest evenly between them in
 * positional order. Horizontal alignments move elements along Y and vertical ones along X.
 */
using System;
using System.Drawing;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxAlignDistribute
	{
		/// <summary>
		/// Chooses which coordinate GetMinMax reports its range for.
		/// </summary>
		protected enum NxAxis {AxisX, AxisY};

		/// <summary>
		/// The caller's list is held, not copied, and its elements are moved in place through
		/// MoveBy.
		/// </summary>
		protected IList m_Objects;

		protected CxAlignDistribute(IList objects) {m_Objects = objects;}

		/// <summary>
		/// Unknown alignment types return false without touching the elements, and lists of fewer
		/// than two elements also yield false.
		/// </summary>
		public static bool Align(NxAlignType align, IList objects)
		{
			CxAlignDistribute cAd = new CxAlignDistribute(objects);
			bool bAlign;

			switch (align)
			{
				case NxAlignType.VerticalRight:
					bAlign = cAd.AlignVerticalRight();
					break;
				case NxAlignType.VerticalLeft:
					bAlign =  cAd.AlignVerticalLeft();
					break;
				case NxAlignType.VerticalCenter:
					bAlign =  cAd.AlignVerticalCentres();
					break;
				case NxAlignType.HorizontalTop:
					bAlign =  cAd.AlignHorizontalTop();
					break;
				case NxAlignType.HorizontalCenter:
					bAlign =  cAd.AlignHorizontalCentres();
					break;
				case NxAlignType.HorizontalBottom:
					bAlign =  cAd.AlignHorizontalBottom();
					break;
				default:
					bAlign = false;
					break;
			}

			return bAlign;
		}

		/// <summary>
		/// Only centre distribution is handled; other types return false, as do lists of fewer than
		/// three elements.
		/// </summary>
		public static bool Distribute(NxDistributeType distribute, IList objects)
        {
			CxAlignDistribute cAd = new CxAlignDistribute(objects);
			bool bAlign;

			switch (distribute)
			{
				case NxDistributeType.VerticalCenter:
					bAlign =  cAd.DistributeVerticalCentres();
					break;
				case NxDistributeType.HorizontalCenter:
					bAlign =  cAd.DistributeHorizontalCentres();
					break;
				default:
					bAlign = false;
					break;
			}

			return bAlign;
		}

		/// <summary>
		/// The first list element is the reference for every alignment, and an empty list gives
		/// null. Every element must be an IxAlignable, or the cast throws.
		/// </summary>
		protected IxAlignable GetMasterElement() {return	(m_Objects.Count > 0) ? (IxAlignable)m_Objects[0] : null;}

		protected bool AlignHorizontalCentres()
		{
			bool bMoved = false;
			IxAlignable cElement = GetMasterElement();

			if (m_Objects.Count > 1 && cElement != null)
			{
				PointF cCenter = cElement.CenterObj;
				
				foreach (IxAlignable cI in m_Objects)
				{
					float fDelta = cCenter.Y - cI.CenterObj.Y;

					if (fDelta != 0)
					{
						cI.MoveBy(0, fDelta);
						bMoved = true;
					}
				}
			}

			return bMoved;
		}

		/// <summary>
		/// The reference line is the master's top edge, its centre Y minus half its height. Each
		/// element moves by the gap to its own top edge, so the master gets a delta of 0 and stays
		/// put.
		/// </summary>
		protected bool AlignHorizontalTop()
		{
			bool bMoved = false;
			IxAlignable cElement = GetMasterElement();

			if (m_Objects.Count > 1 && cElement != null)
			{
				PointF cCenter = new PointF(cElement.CenterObj.X, cElement.CenterObj.Y - cElement.Size.Height/2);

				foreach (IxAlignable cI in m_Objects)
				{
					float fDelta = cCenter.Y - (cI.CenterObj.Y - cI.Size.Height/2);

					if (fDelta != 0)
					{
						cI.MoveBy(0, fDelta);
						bMoved = true;
					}
				}
			}

			return bMoved;
		}

		protected bool AlignHorizontalBottom()
		{
			bool bMoved = false;
			IxAlignable cElement = GetMasterElement();

			if (m_Objects.Count > 1 && cElement != null)
			{
				PointF cCenter= new PointF(cElement.CenterObj.X, cElement.CenterObj.Y + cElement.Size.Height/2);

				foreach (IxAlignable cI in m_Objects)
				{
					float fDelta = cCenter.Y - (cI.CenterObj.Y + cI.Size.Height/2);

					if (fDelta != 0)
					{
						cI.MoveBy(0, fDelta);
						bMoved = true;
					}
				}
			}

			return bMoved;
		}

		protected bool AlignVerticalCentres()
		{
			bool bMoved = false;
			IxAlignable cElement = GetMasterElement();

			if (m_Objects.Count > 1 && cElement != null)
			{
				PointF cCenter = cElement.CenterObj;
				
				foreach (IxAlignable cI in m_Objects)
				{
					float fDelta = cCenter.X - cI.CenterObj.X;

					if (fDelta != 0)
					{
						cI.MoveBy(fDelta, 0);
						bMoved = true;
					}
				}
			}

			return bMoved;
		}

		protected bool AlignVerticalLeft()
		{
			bool bMoved = false;
			IxAlignable cElement = GetMasterElement();

			if (m_Objects.Count > 1 && cElement != null)
			{
				PointF cCenter = new PointF(cElement.CenterObj.X - cElement.Size.Width/2,cElement.CenterObj.Y);

				foreach (IxAlignable cI in m_Objects)
				{
					float fDelta = cCenter.X - (cI.CenterObj.X - cI.Size.Width/2);

					if (fDelta != 0)
					{
						cI.MoveBy(fDelta, 0);
						bMoved = true;
					}
				}
			}

			return bMoved;
		}

		protected bool AlignVerticalRight()
		{
			bool bMoved = false;
			IxAlignable cElement = GetMasterElement();

			if (m_Objects.Count > 1 && cElement != null)
			{
				PointF cCenter = new PointF(cElement.CenterObj.X + cElement.Size.Width/2, cElement.CenterObj.Y);

				foreach (IxAlignable cI in m_Objects)
				{
					float fDelta = cCenter.X - (cI.CenterObj.X + cI.Size.Width/2);

					if (fDelta != 0)
					{
						cI.MoveBy(fDelta, 0);
						bMoved = true;
					}
				}
			}

			return bMoved;
		}

		/// <summary>
		/// Packs the range into a PointF, with the minimum in X and the maximum in Y for the
		/// requested axis. It needs a non-empty list because it starts from the master's centre;
		/// the distribute methods call it only with three or more objects.
		/// </summary>
		protected PointF GetMinMax(NxAxis axis)
		{
			IxAlignable cMaster = GetMasterElement();

			float fMinX = cMaster.CenterObj.X;
			float fMaxX = cMaster.CenterObj.X;
			float fMinY = cMaster.CenterObj.Y;
			float fMaxY = cMaster.CenterObj.Y;

			foreach (IxAlignable cI in m_Objects)
			{
				PointF cCenter = cI.CenterObj;
				fMinX = (fMinX > cCenter.X) ? cCenter.X : fMinX;
				fMaxX = (fMaxX < cCenter.X) ? cCenter.X : fMaxX;
				fMinY = (fMinY > cCenter.Y) ? cCenter.Y : fMinY;
				fMaxY = (fMaxY < cCenter.Y) ? cCenter.Y : fMaxY;
			}

			return (axis == NxAxis.AxisX) ? new PointF(fMinX, fMaxX) : new PointF(fMinY, fMaxY);
		}

		/// <summary>
		/// Gives the step between consecutive centres. Callers reach it only with more than two
		/// objects, so the divisor is at least 2.
		/// </summary>
		protected float GetDelta(float min, float max) {return (max - min)/(m_Objects.Count - 1);}

		/// <summary>
		/// Builds a new list by insertion sort on centre X. An element goes after every already
		/// placed one with an equal X, so ties keep their original list order.
		/// </summary>
		protected IList elementsSortedByX
		{
			get
			{
				ArrayList cList = new ArrayList(m_Objects.Count);

				foreach (IxAlignable cObj in m_Objects)
				{
					int pos = 0;

					for (int i = 0; i < cList.Count; i++)  
					{
						if (cObj.CenterObj.X < ((IxAlignable)cList[i]).CenterObj.X)
							break;
						else 
							pos++;
					}

					cList.Insert(pos,cObj);
				}

				return cList;
			}
		}

		/// <summary>
		/// Same as elementsSortedByX, keyed on centre Y.
		/// </summary>
		protected IList elementsSortedByY
		{
			get
			{
				ArrayList cList = new ArrayList(m_Objects.Count);

				foreach (IxAlignable cObj in m_Objects)
				{
					int pos = 0;

					for (int i = 0; i < cList.Count; i++)  
					{
						if (cObj.CenterObj.Y < ((IxAlignable)cList[i]).CenterObj.Y)
							break;
						else 
							pos++;
					}

					cList.Insert(pos,cObj);
				}

				return cList;
			}
		}

		/// <summary>
		/// Example: centres at X 0, 10 and 40 give a step of (40-0)/2 = 20, so the sorted targets
		/// are 0, 20 and 40, and only the middle element moves, by +10.
		/// </summary>
		protected bool DistributeHorizontalCentres()
		{
			bool bDist = false;
			
			if (m_Objects.Count > 2)
			{
				PointF cMinMax = GetMinMax(NxAxis.AxisX);
				float fDelta = GetDelta(cMinMax.X, cMinMax.Y);

				IList cSorted = elementsSortedByX;

				for (int i = 0; i < cSorted.Count; i++)
				{
					// The first sorted element's target equals the minimum, so it never moves, and
					// the others are placed one step apart.
					float fCenterX = cMinMax.X + fDelta * i;
					float fCenterY = ((IxAlignable)cSorted[i]).CenterObj.Y;
					float fMovX = fCenterX - ((IxAlignable)cSorted[i]).CenterObj.X;

					if (fMovX != 0)
					{
						((IxAlignable)cSorted[i]).MoveBy(fMovX,0);
						bDist = true;
					}

				}
			}

			return bDist;
		}

		/// <summary>
		/// Mirrors DistributeHorizontalCentres on the Y axis, leaving each X unchanged.
		/// </summary>
		protected bool DistributeVerticalCentres()
		{
			bool bDist = false;

			if (m_Objects.Count > 2)
			{
				PointF cMinMax = GetMinMax(NxAxis.AxisY);
				float fDelta = GetDelta(cMinMax.X, cMinMax.Y);

				IList cSorted = elementsSortedByY;

				for (int i = 0; i < cSorted.Count; i++)
				{
					float fCenterX = ((IxAlignable)cSorted[i]).CenterObj.X;
					float fCenterY = cMinMax.X + fDelta * i;
					float fMovY = fCenterY - ((IxAlignable)cSorted[i]).CenterObj.Y;

					if (fMovY != 0)
					{
						((IxAlignable)cSorted[i]).MoveBy(0, fMovY);
						bDist = true;
					}

				}
			}

			return bDist;
		}
	}

}
