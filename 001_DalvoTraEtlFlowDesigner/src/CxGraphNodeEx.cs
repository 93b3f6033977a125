/*
 * Wraps a graph node with the per-layout state that CxGraph needs: a search state with its two
 * stamps, and column and row levels held as floats. Both levels start at EMPTY_LEVEL until a
 * layout pass assigns them.
 */
namespace DalvoTra.EtlFlowDesigner {
using System;
using System.Collections;

	public class CxGraphNodeEx
	{
		/// <summary>
		/// Marks a level that is not yet assigned. Levels are floats, so XLevelEmpty and
		/// YLevelEmpty test for it within 1e-5 rather than exactly.
		/// </summary>
		public const int EMPTY_LEVEL = -1;

		protected IxGraphNode m_Node;
		protected NxNodeState m_NodeState;
		protected int m_DetectSequence;
		protected int m_EndProcessSequence;
		protected float m_XLevel;
		protected float m_YLevel;
		protected int m_ChildrenCount;

		public CxGraphNodeEx( IxGraphNode node )
		{
			m_Node			= node;
			m_XLevel		= EMPTY_LEVEL;
			m_YLevel		= EMPTY_LEVEL;
			m_ChildrenCount = 0;
		}//CxGraphNodeEx::CxGraphNodeEx()

		public IxGraphNode Node
		{
			get { return m_Node; }
		}

		public NxNodeState NodeState
		{
			get { return m_NodeState; }
			set { m_NodeState = value; }
		}

		public int DetectSequence
		{
			get { return m_DetectSequence; }
			set { m_DetectSequence = value; }
		}

		public int EndProcessSequence
		{
			get { return m_EndProcessSequence; }
			set { m_EndProcessSequence = value; }
		}

		public float XLevel
		{
			get { return m_XLevel; }
			set { m_XLevel = value; }
		}

		public float YLevel
		{
			get { return m_YLevel; }
			set { m_YLevel = value; }
		}

		public int ChildrenCount
		{
			get { return m_ChildrenCount; }
			set { m_ChildrenCount = value; }
		}

		public bool XLevelEmpty
		{
			get { return Math.Abs( m_XLevel - EMPTY_LEVEL ) < 1e-5; }
		}

		public bool YLevelEmpty
		{
			get { return Math.Abs( m_YLevel - EMPTY_LEVEL ) < 1e-5; }
		}

		/// <summary>
		/// Searches the list linearly, comparing by reference, for the wrapper that holds node, and
		/// returns null when none does.
		/// </summary>
		public static CxGraphNodeEx FindFlowNodeByNode( IList nodesEx, IxGraphNode node )
		{
			for ( int i = 0; i < nodesEx.Count; i++ )
			{
				CxGraphNodeEx nodeEx = (CxGraphNodeEx)nodesEx[i];
				if ( nodeEx.Node == node )
					return nodeEx;
			}
			return null;
		}//CxGraphNodeEx::FindFlowNodeByNode()
	}
}
