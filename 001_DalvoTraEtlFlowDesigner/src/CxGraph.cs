/*
 * Lays out the nodes of a flow graph in which each connection runs from its Predecessor to its
 * Owner. Layout first calls CheckCyclesInGraph, which throws ExCycleInGraphException on a cycle.
 * It then gives each wrapped node an integer column (XLevel) and row (YLevel) through FlowLayout
 * or GanttChartLayout, turns those into centre points and moves the nodes with MoveBy. FlowArrange
 * and GanttChartArrange each build their own CxGraphNodeEx list and find source nodes with
 * GetStartNodes before the level pass. NetArrange is a separate force-directed pass over the
 * nodes' current positions. The depth-first members read the matrix, so FillAdjacencyMatrix must
 * run before them.
 */
namespace DalvoTra.EtlFlowDesigner {
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

	public class CxGraph
	{
		protected IList m_NodeList;
		protected IList m_ConnectionList;
		/// <summary>
		/// Cell [i, j] is 1 when some connection has nodeList[i] as Owner and nodeList[j] as
		/// Predecessor; it stays null until FillAdjacencyMatrix runs.
		/// </summary>
		protected int[,] m_AdjacencyMatrix;
		/// <summary>
		/// Wrappers kept in the same order as the constructor's node list, so index i here matches
		/// row and column i of the matrix.
		/// </summary>
		protected IList m_GraphNodeList;
		/// <summary>
		/// Filled front-first by DepthFirstSearchVisit as each node finishes.
		/// </summary>
		protected IList m_SortedNodeList;
		/// <summary>
		/// Running counter that supplies the discovery and finish stamps during a depth-first
		/// search.
		/// </summary>
		protected int m_Sequence;

		/// <summary>
		/// Keeps both lists by reference and wraps each node in order; an item that is not an
		/// IxGraphNode fails the cast.
		/// </summary>
		public CxGraph( IList nodeList, IList connectionList )
		{
			m_NodeList = nodeList;
			m_ConnectionList = connectionList;
			m_GraphNodeList = new System.Collections.ArrayList( nodeList.Count );
			m_SortedNodeList = new System.Collections.ArrayList( nodeList.Count );

			for ( int i = 0; i < nodeList.Count; i++ )
			{
				IxGraphNode node = (IxGraphNode)nodeList[i];
				m_GraphNodeList.Add( new CxGraphNodeEx( node ) );
			}
		}//CxGraph::CxGraph()

		/// <summary>
		/// Returns the first connection whose Owner and Predecessor match by reference, or null
		/// when there is none.
		/// </summary>
		protected virtual IxGraphConnection FindConnection( IxGraphNode owner, IxGraphNode predecessor )
		{
			foreach ( IxGraphConnection connect in m_ConnectionList )
				if ( ( connect.Owner == owner ) && ( connect.Predecessor == predecessor) )
					return connect;
			return null;
		}//CxGraph::FindConnection()

		/// <summary>
		/// Starts a backward walk from every node and throws ExCycleInGraphException on the first
		/// cycle it finds; otherwise it returns normally.
		/// </summary>
		public static void CheckCyclesInGraph( IList nodeList, IList connectionList )
		{
			foreach ( IxGraphNode node in nodeList )
			{
				System.Collections.ArrayList nodeChain = new System.Collections.ArrayList();
				nodeChain.Add( node );
				ExploreNodeChain( node, connectionList, nodeChain );
			}
		}//CxGraph::CheckCyclesInGraph()

		/// <summary>
		/// Recursively follows the connections owned by node back to their predecessors. The
		/// current path is kept in nodeChain, with the start node at index 0.
		/// </summary>
		protected static void ExploreNodeChain( IxGraphNode node, IList connectionList, IList nodeChain )
		{
			foreach ( IxGraphConnection connect in connectionList )
				if ( connect.Owner == node )
				{
					IxGraphNode pred = (IxGraphNode)connect.Predecessor;
					// Reaching the start node again closes a cycle. The chain is passed through
					// CxUtils.Revert before the exception carries it.
					if ( pred == (IxGraphNode)nodeChain[0] )
					{
						IList resCycle = CxUtils.Revert( nodeChain );
						throw new ExCycleInGraphException( resCycle );
					}
					// A node already on the path would make the walk loop forever. A cycle that
					// skips the start node is still found when one of its own nodes is the start.
					if ( nodeChain.Contains( pred ) )
						continue;

					int listCount = nodeChain.Count;
					nodeChain.Add( pred );
					ExploreNodeChain( pred, connectionList, nodeChain );

					// Trims the chain back to its length before this predecessor was added, so
					// each sibling branch starts from the same path. E.g. with chain [A,B] and
					// listCount 2, the chain grows to [A,B,C,D], and removing indexes 3 then 2
					// restores [A,B].
					int listCurrCount = nodeChain.Count;
					for ( int k = listCurrCount; k > listCount; k-- )
						nodeChain.RemoveAt( k - 1 );
				}
		}//CxGraph::ExploreNodeChain()

		/// <summary>
		/// Allocates a square nodeCount by nodeCount matrix with every cell set to zero.
		/// </summary>
		protected static void InitializeAdjacencyMatrix( int nodeCount, out int[,] adjMatrix )
		{
			adjMatrix = new int[ nodeCount, nodeCount ];
			for ( int i = 0; i < nodeCount; i++ )
			{
				for ( int j = 0; j < nodeCount; j++ )
					adjMatrix[i, j] = 0;
			}
		}//CxGraph::InitializeAdjacencyMatrix()

		/// <summary>
		/// Reallocates the matrix first, so repeated calls do not add up. Each cell ends at 0 or 1
		/// because FindConnection reports at most one match.
		/// </summary>
		protected virtual void FillAdjacencyMatrix( IList nodeList, IList connectionList )
		{
			InitializeAdjacencyMatrix( nodeList.Count, out m_AdjacencyMatrix );
			int nodeListCount = nodeList.Count;
			for ( int i = 0; i < nodeListCount; i++ )
			{
				for ( int j = 0; j < nodeListCount; j++ )
					m_AdjacencyMatrix[i, j] = ( FindConnection( (IxGraphNode)nodeList[i], (IxGraphNode)nodeList[j] ) != null ) ? m_AdjacencyMatrix[i, j] + 1 : m_AdjacencyMatrix[i, j];
			}
		}//CxGraph::FillAdjacencyMatrix()

		/// <summary>
		/// Resets every wrapper and the counter, then visits each node that is still unvisited, so
		/// parts of the graph with no link between them are all covered.
		/// </summary>
		protected virtual void DepthFirstSearch()
		{
			foreach ( CxGraphNodeEx node in m_GraphNodeList )
				node.NodeState = NxNodeState.NotProcessed;
			m_Sequence = 0;
			foreach ( CxGraphNodeEx node in m_GraphNodeList )
			{
				if ( node.NodeState == NxNodeState.NotProcessed )
					DepthFirstSearchVisit( node );
			}
		}//CxGraph::DepthFirstSearch()

		/// <summary>
		/// Stamps the discovery number, recurses into unvisited predecessors, then stamps the
		/// finish number and inserts the node at the front of m_SortedNodeList. E.g. a node with no
		/// predecessors, visited first, gets DetectSequence 1 and EndProcessSequence 2.
		/// </summary>
		protected virtual void DepthFirstSearchVisit( CxGraphNodeEx visitNode )
		{
			visitNode.NodeState = NxNodeState.InProgress;
			m_Sequence++;
			visitNode.DetectSequence = m_Sequence;

			IList adjacencyNodes = GetAdjacencyNodes( visitNode );
			foreach ( CxGraphNodeEx node in adjacencyNodes )
				if ( node.NodeState == NxNodeState.NotProcessed )
					DepthFirstSearchVisit( node );

			visitNode.NodeState = NxNodeState.Processed;
			m_Sequence++;
			visitNode.EndProcessSequence = m_Sequence;
			m_SortedNodeList.Insert( 0 , visitNode );
		}//CxGraph::DepthFirstSearchVisit()

		/// <summary>
		/// Returns the wrappers whose column is set in this node's row, which are the node's
		/// predecessors. IndexOf compares wrappers, so the node passed in must come from
		/// m_GraphNodeList.
		/// </summary>
		protected virtual IList GetAdjacencyNodes( CxGraphNodeEx node )
		{
			ArrayList rowList = new ArrayList();
			int rowIndex = m_GraphNodeList.IndexOf( node );
			for ( int i = 0; i < m_GraphNodeList.Count; i++ )
				if ( m_AdjacencyMatrix[rowIndex, i] > 0 )
					rowList.Add( m_GraphNodeList[i] );
			return rowList;
		}//CxGraph::GetAdjacencyNodes()

		/// <summary>
		/// The cycle check runs before any move, so a cyclic graph throws and no node is
		/// repositioned. Any algorithm other than the two handled returns false.
		/// </summary>
		public static bool Layout( IList nodeList, IList connectionList, NxLayoutDirection direction, NxLayoutAlgorithm algorithm )
		{
			CheckCyclesInGraph( nodeList, connectionList );

			switch ( algorithm )
			{
                case NxLayoutAlgorithm.FlowArrange:
                    return FlowArrange( nodeList, connectionList, direction );
				case NxLayoutAlgorithm.GanttChartArrange:
                    return GanttChartArrange( nodeList, connectionList, direction );
			}
			return false;
		}//CxGraph::Layout()

		/// <summary>
		/// Returns the wrappers that are never the Owner of a connection, meaning they have no
		/// predecessor, and sets their XLevel to 0. With one connection from A to B, A is returned
		/// and B is not. With no connections at all, every node is a start node.
		/// </summary>
		protected static IList GetStartNodes(IList nodes, IList connections)
		{
			IList startNodes = new System.Collections.ArrayList();
			for (int i = 0; i < nodes.Count; i++)
			{
				CxGraphNodeEx node = (CxGraphNodeEx)nodes[i];
				if (connections.Count > 0)
				{
					for (int j=0; j<connections.Count; j++)
					{
						if (((IxGraphConnection)connections[j]).Owner == node.Node)
							break;

						// Reaching the last index without the break above means no connection owns
						// this node.
						if (j == connections.Count - 1)
						{
							node.XLevel = 0;
							startNodes.Add( node );
						}
					}
				}
				else
				{
					node.XLevel = 0;
					startNodes.Add( node );
				}
			}
			return startNodes;
		}//CxGraph::GetStartNodes()

        /// <summary>
        /// Lays the nodes out with FlowArrange in the horizontal direction, without the cycle check
        /// that Layout performs, and returns true whatever FlowArrange reports.
        /// </summary>
        public static bool TopologicalSort(IList nodeList, IList connectionList)
        {
			CxGraph graph = new CxGraph( nodeList, connectionList );
            FlowArrange( nodeList, connectionList, NxLayoutDirection.Horizontal );
            return true;
        }//CxGraph::TopologicalSort()

		/// <summary>
		/// Gives each successor of rootNode a column one past the largest column seen for its
		/// predecessors so far, then recurses from it. E.g. with connections A to B, B to C and A
		/// to C, starting at A gives B column 1 and C column 1, and C is then raised to 2 through
		/// B. maxLevel carries the largest column and halts recursion once it exceeds the node
		/// count.
		/// </summary>
		protected virtual void ArrangeX( IList nodeList, IList connectionList, IList nodeExList, CxGraphNodeEx rootNode, ref float maxLevel)
		{
			if (maxLevel <= nodeExList.Count )
			{
				for (int j = 0; j < connectionList.Count; j++ )
					if ( ((IxGraphConnection)connectionList[j]).Predecessor == rootNode.Node )
					{
						CxGraphNodeEx nextNode = CxGraphNodeEx.FindFlowNodeByNode( nodeExList, (IxGraphNode)((IxGraphConnection)connectionList[j]).Owner );
						nextNode.XLevel = System.Math.Max( nextNode.XLevel, rootNode.XLevel + 1 );
						maxLevel = System.Math.Max( maxLevel, nextNode.XLevel );
						ArrangeX( nodeList, connectionList, nodeExList, nextNode, ref maxLevel );
					}
			}
		}//CxGraph::ArrangeX()

		/// <summary>
		/// Returns the largest width and the largest height, taken independently, so the two may
		/// come from different nodes. An empty list gives 0 by 0.
		/// </summary>
		public static SizeF GetMaxNodeSize( IList nodeList )
		{
			SizeF size = new SizeF( 0, 0 );
			for ( int i = 0; i < nodeList.Count; i ++ )
			{
				if ( ((IxGraphNode)nodeList[i]).Size.Height > size.Height )
					size.Height = ((IxGraphNode)nodeList[i]).Size.Height;
				if ( ((IxGraphNode)nodeList[i]).Size.Width > size.Width )
					size.Width = ((IxGraphNode)nodeList[i]).Size.Width;
			}
			return size;
		}//CxGraph::GetMaxNodeSize()

		/// <summary>
		/// Columns come from ArrangeX run from every start node with one shared maxLevel. Rows are
		/// then filled in passes until no wrapper lacks one. Start node i gets row i. Any other
		/// node takes the largest row among its already placed predecessors, then moves down while
		/// another node in the same column has that row.
		/// </summary>
		protected virtual void FlowLayout( IList nodeList, IList connectionList, IList nodeExList, IList startNodeList )
		{
			float maxLevel = 0;
			for ( int i = 0; i < startNodeList.Count; i ++ )
				ArrangeX( nodeList, connectionList, nodeExList, (CxGraphNodeEx)startNodeList[i], ref maxLevel );
			bool finished = false;
			do
			{
				finished = true;
				for ( int i = 0; i < startNodeList.Count; i ++ )
				{
					((CxGraphNodeEx)startNodeList[i]).YLevel = i;
					for ( int j = 0; j < nodeExList.Count; j ++ )
					{
						CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[j];
						if (node.YLevelEmpty)
						{
							finished = false;
							float predYLevel = -1;
							for (int k=0; k<connectionList.Count; k++)
							{
								IxGraphConnection connection = (IxGraphConnection)connectionList[k];
								if (connection.Owner == node.Node)
								{
									CxGraphNodeEx predNode = CxGraphNodeEx.FindFlowNodeByNode( nodeExList, (IxGraphNode)connection.Predecessor );

									if ( !predNode.YLevelEmpty )
										predYLevel = System.Math.Max( predYLevel, predNode.YLevel );
								}
							}
							// No predecessor has a row yet, so the node is retried on a later
							// pass; the finished = false set above forces that pass.
							if (predYLevel==-1)
								continue;
							// E.g. start nodes A and B sit in rows 0 and 1. Node C, in column 1
							// and fed by both, gets row 1. A later node D, in column 1 and fed
							// only by A, gets row 0.
							node.YLevel = predYLevel;
							bool finishedY = false;
							do
							{
								finishedY = true;
								for (int k=0; k<nodeExList.Count; k++)
								{
									CxGraphNodeEx tmpNode = (CxGraphNodeEx)nodeExList[k];

									// Every bump is checked against all nodes again, because the
									// new row may collide with another node. Unplaced nodes hold
									// -1 and never match a placed row.
									if ((k != j) && (node.XLevel == tmpNode.XLevel) && (node.YLevel == tmpNode.YLevel))
									{
										node.YLevel++;
										finishedY = false;
									}
								}
							} while (!finishedY);
						}
					}
				}
			} while (!finished);
		}//CxGraph::FlowLayout()

		/// <summary>
		/// Returns true when at least one node was moved. With no start nodes, for example an empty
		/// list, it returns false and moves nothing.
		/// </summary>
		public static bool FlowArrange( IList nodeList, IList connectionList, NxLayoutDirection direction )
		{
			CxGraph graph = new CxGraph( nodeList, connectionList );
			bool resChanged = false;
			int topSpace = 18;
			int leftSpace = 36;

			ArrayList nodeExList = new ArrayList();
			for ( int i = 0; i < nodeList.Count; i ++ )
				nodeExList.Add( new CxGraphNodeEx( (IxGraphNode)nodeList[i] ) );

			IList startNodeList = GetStartNodes( nodeExList, connectionList );
			if ( startNodeList.Count == 0 )
				return resChanged;

			graph.FlowLayout( nodeList, connectionList, nodeExList, startNodeList );
			SizeF nodeSize = GetMaxNodeSize( nodeList );

			// Finds the range of columns from the wrappers' XLevels. Levels are whole numbers, so
			// the int casts below keep their values.
			float minXLevel = 1e6f;
			float maxXLevel = -1;

			for (int i=0; i<nodeExList.Count; i++)
			{
				CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[i];
				minXLevel = System.Math.Min(node.XLevel, minXLevel);
				maxXLevel = System.Math.Max(node.XLevel, maxXLevel);
			}

			float xOffset = 0, maxNodeWidth = 0, deltaWidth;

			// Each column is as wide as its widest node plus a gap, and the column's nodes are
			// centred in it.
			for (int j = (int)minXLevel; j <= (int)maxXLevel; j++)
			{
				maxNodeWidth = 0;
				deltaWidth = 0;

				for (int i=0; i<nodeExList.Count; i++)
				{
					CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[i];
					if (node.XLevel == j)
					{
						maxNodeWidth    = System.Math.Max( maxNodeWidth, node.Node.Size.Width );
						deltaWidth        = System.Math.Max( deltaWidth, node.Node.Size.Width );
					}
				}

				int leftOffset		= 50;
				int topOffset		= 50;
				// maxNodeWidth and deltaWidth track the same widest width, so the inner difference
				// is 0 and deltaHeight comes out as leftSpace, which is 36.
				float deltaHeight	= System.Math.Max( leftSpace - System.Math.Max( maxNodeWidth - deltaWidth, 0 ), topSpace );
				PointF point		= new PointF( 0, 0 );

				for (int i=0; i<nodeExList.Count; i++)
				{
					CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[i];
					if (node.XLevel == j)
					{
						// Horizontal lays the columns along X and the rows along Y, at 50 plus
						// twice the tallest node height per row. Vertical swaps the two axes.
						if ( direction == NxLayoutDirection.Vertical )
							point = new PointF(
								(float)(leftOffset + (2 * nodeSize.Width * node.YLevel )),
								(float)(xOffset + ( maxNodeWidth + deltaHeight ) / 2 )
							);
						else
							point = new PointF(
								(float)(xOffset + ( maxNodeWidth + deltaHeight ) / 2 ),
								(float)(topOffset + (2 * nodeSize.Height * node.YLevel ))
							);

						// Only nodes away from their target are moved, by the difference between
						// the target and the current centre.
						if (node.Node.CenterObj != point)
						{
							resChanged = true;
							PointF tmpPoint = new PointF( node.Node.CenterObj.X, node.Node.CenterObj.Y );
							
							float moveByX = point.X - tmpPoint.X;
							float moveByY = point.Y - tmpPoint.Y;
							node.Node.MoveBy( moveByX, moveByY );
						}
					}
				}
				
				// E.g. for column widths 100 then 80, the first column's centre is at 68 and
				// xOffset becomes 136; the second column's centre is at 136 + 58 = 194.
				xOffset += maxNodeWidth + deltaHeight;
			}

			return resChanged;
		}//CxGraph::FlowArrange()

		/// <summary>
		/// Places nodes the same way as FlowArrange, but the levels come from GanttChartLayout,
		/// whose rows follow a running counter.
		/// </summary>
		public static bool GanttChartArrange( IList nodeList, IList connectionList, NxLayoutDirection direction )
		{
			CxGraph graph = new CxGraph( nodeList, connectionList );
			bool resChanged = false;
			int topSpace = 18;
			int leftSpace = 36;

			ArrayList nodeExList = new ArrayList();
			for ( int i = 0; i < nodeList.Count; i ++ )
				nodeExList.Add( new CxGraphNodeEx( (IxGraphNode)nodeList[i] ) );

			IList startNodeList = GetStartNodes( nodeExList, connectionList );
			if ( startNodeList.Count == 0 )
				return resChanged;

			graph.GanttChartLayout( nodeList, connectionList, nodeExList, startNodeList );
			SizeF nodeSize = GetMaxNodeSize( nodeList );

			float minXLevel = 1e6f;
			float maxXLevel = -1;

			for (int i=0; i<nodeExList.Count; i++)
			{
				CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[i];
				minXLevel = System.Math.Min(node.XLevel, minXLevel);
				maxXLevel = System.Math.Max(node.XLevel, maxXLevel);
			}
			float xOffset = 0, maxNodeWidth = 0, deltaWidth;
			
			for (int j = (int)minXLevel; j <= (int)maxXLevel; j++)
			{
				maxNodeWidth = 0;
                deltaWidth = 0;

				for (int i=0; i<nodeExList.Count; i++)
				{
					CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[i];
					if (node.XLevel == j)
					{
						maxNodeWidth	= System.Math.Max( maxNodeWidth, node.Node.Size.Width );
						deltaWidth		= System.Math.Max( deltaWidth, node.Node.Size.Width );
					}
				}
	
				int leftOffset		= 50;
				int topOffset		= 50;
				float deltaHeight	= System.Math.Max( leftSpace - System.Math.Max( maxNodeWidth - deltaWidth, 0 ), topSpace );
				PointF point		= new PointF( 0, 0 );

				for (int i=0; i<nodeExList.Count; i++)
				{
					CxGraphNodeEx node = (CxGraphNodeEx)nodeExList[i];
					if (node.XLevel == j)
					{
						// As in FlowArrange, the row spacing for Vertical uses the node width.
						if ( direction == NxLayoutDirection.Vertical )
							point = new PointF(
								(float)(leftOffset + (2 * nodeSize.Width * node.YLevel )),
								(float)(xOffset + ( maxNodeWidth + deltaHeight ) / 2 )
							);
						else
							point = new PointF(
								(float)(xOffset + ( maxNodeWidth + deltaHeight ) / 2 ),
								(float)(topOffset + (2 * nodeSize.Height * node.YLevel ))
							);

						if (node.Node.CenterObj != point)
						{
							resChanged = true;
							PointF tmpPoint = new PointF( node.Node.CenterObj.X, node.Node.CenterObj.Y );
							
							float moveByX = point.X - tmpPoint.X;
							float moveByY = point.Y - tmpPoint.Y;
							node.Node.MoveBy( moveByX, moveByY );
						}
					}
				}
				
				xOffset += maxNodeWidth + deltaHeight;
			}

			return resChanged;
		}//CxGraph::GanttChartArrange()

		/// <summary>
		/// Both counters are shared across the start nodes, so each later start tree continues the
		/// numbering of the earlier ones.
		/// </summary>
		protected virtual void GanttChartLayout( IList nodeList, IList connectionList, IList nodeExList, IList startNodeList )
		{
			float maxLevelX = 0;
			float maxLevelY = 0;
			for ( int i = 0; i < startNodeList.Count; i ++ )
			{
				ArrangeX( nodeList, connectionList, nodeExList, (CxGraphNodeEx)startNodeList[i], ref maxLevelX );
				ArrangeY( nodeList, connectionList, nodeExList, (CxGraphNodeEx)startNodeList[i], ref maxLevelY );
			}
		}//CxGraph::GanttChartLayout()

		/// <summary>
		/// Gives rootNode the next free row if it has none, then gives each successor the next row,
		/// overwriting any earlier one, and recurses. E.g. with connections A to B, B to D and A to
		/// C in that order, the rows are A 0, B 1, D 2 and C 3.
		/// </summary>
		protected virtual void ArrangeY( IList nodeList, IList connectionList, IList nodeExList, CxGraphNodeEx rootNode, ref float maxLevel)
		{
			// Stops once the counter passes the node count.
			if (maxLevel <= nodeExList.Count )
			{
				if (rootNode.YLevelEmpty)
				{
					rootNode.YLevel = maxLevel;
					maxLevel += 1;
				}

				for (int j = 0; j < connectionList.Count; j ++ )
					if ( ((IxGraphConnection)connectionList[j]).Predecessor == rootNode.Node )
					{
						CxGraphNodeEx nextNode = CxGraphNodeEx.FindFlowNodeByNode( nodeExList, (IxGraphNode)((IxGraphConnection)connectionList[j]).Owner );
						nextNode.YLevel = maxLevel;
						maxLevel += 1;
						ArrangeY( nodeList, connectionList, nodeExList, nextNode, ref maxLevel );
					}
			}
		}//CxGraph::ArrangeY()

		/// <summary>
		/// Moves nodes through a force-directed simulation of 2000 rounds in which linked nodes
		/// attract and all pairs repel. Nodes with no links are first tied to each other and to one
		/// linked node. Every node must be a CxAbstractActionWidget, since all moves go through
		/// that cast.
		/// </summary>
		public static void NetArrange( IList nodeList, IList connectionList )
		{
			CxGraph graph = new CxGraph( nodeList, connectionList );

			int nodeCount = nodeList.Count;
			if ( nodeCount > 0 )
			{
				for ( int i = 0; i < nodeCount; i++ )
				{
					Random randomX = new Random();
					Random randomY = new Random();
                    PointF rPoint = new PointF( 100 + randomX.Next( 50 ), 100 + randomY.Next( 50 ) );
				}

				// Here [i, j] counts links between i and j in either direction, for i not equal to j.
				int[,] adjacenceyMatrix = new int[nodeCount, nodeCount];
				for ( int i = 0; i < nodeCount; i++ )
				{
					for ( int j = 0; j < nodeCount; j++ )
					{
						if ( i != j )
						{
							adjacenceyMatrix[i, j] = 0;
							for ( int c = 0; c < connectionList.Count; c++ )
								if ( ( ( ((IxGraphConnection)connectionList[c]).Owner == (IxGraphNode)nodeList[i] ) && ( ((IxGraphConnection)connectionList[c]).Predecessor== (IxGraphNode)nodeList[j] ) ) || ( ( ((IxGraphConnection)connectionList[c]).Owner == (IxGraphNode)nodeList[j] ) && ( ((IxGraphConnection)connectionList[c]).Predecessor== (IxGraphNode)nodeList[i] ) ) )
									adjacenceyMatrix[i, j] = adjacenceyMatrix[i, j] + 1;
						}
					}
				}

				//search for end-nodes
				int endIndex = -1;
				System.Collections.ArrayList endNodes = new System.Collections.ArrayList();
				// Rows summing to 1 mark a candidate anchor (first one found); rows summing to 0
				// are nodes with no links.
				for ( int i = 0; i < nodeCount; i++ )
				{
					int indexCount = 0;
					for ( int j = 0; j < nodeCount; j++ )
						indexCount = indexCount + adjacenceyMatrix[i, j];
					if ( ( indexCount == 1 ) && ( endIndex == -1 ) )
						endIndex = i;
					if ( indexCount == 0 )
						endNodes.Add( i );
				}

				// Links each isolated node to the next one and to the one after, in both
				// directions, and ties the first to endIndex, or to node 0 when endIndex is -1 or
				// 0. E.g. isolated nodes 3, 5 and 7 with endIndex 2 give the pairs 3-5, 3-7, 3-2
				// and 5-7.
				for ( int i = 0; i < endNodes.Count - 1; i ++ )
				{
					adjacenceyMatrix[(int)endNodes[i], (int)endNodes[i + 1]] = 1;
					adjacenceyMatrix[(int)endNodes[i + 1], (int)endNodes[i]] = 1;
					
					if ( i + 2 < endNodes.Count )
					{
						adjacenceyMatrix[(int)endNodes[i], (int)endNodes[i + 2]] = 1;
						adjacenceyMatrix[(int)endNodes[i + 2], (int)endNodes[i]] = 1;
					}
					if ( i == 0 )
					{
						adjacenceyMatrix[(int)endNodes[i], ( endIndex > 0 ) ? endIndex : 0] = 1;
						adjacenceyMatrix[( endIndex > 0 ) ? endIndex : 0, (int)endNodes[i]] = 1;
					}
				}

				Random random = new Random();
				// k weights a weak linear pull, lenParam caps each raw step before it is scaled
				// down, and absParam is added into len.
				double k = 2e-5;
				double lenParam = 5;
				double absParam = 20;

				double r, sumX, sumY;
				double dX, dY;
				double len, m, m2, f;

				int adjacencySum;
				float moveX, moveY;

				for ( int l = 0; l < 2000; l++ )
				{
					// random.Next(0, 1) always returns 0. So during the first 100 rounds, when
					// connections exist, one end of a random connection is jolted by between -49
					// and 50 on each axis.
					if ( ( connectionList.Count > 0 ) && ( l < 100 ) && ( random.Next( 0, 1 ) < 0.3 ) )
					{
						IxGraphNode node = null;
						if ( random.Next( 2 ) == 0 )
							node = (IxGraphNode)((IxGraphConnection)connectionList[random.Next( connectionList.Count - 1 )]).Owner;
						else
							node = (IxGraphNode)((IxGraphConnection)connectionList[random.Next( connectionList.Count - 1 )]).Predecessor;
						((CxAbstractActionWidget)node).MoveBy( 50 - random.Next( 100 ), 50 - random.Next( 100 ) );
					}

					for ( int i = 0; i < nodeCount; i++ )
					{
						IxGraphNode node = (IxGraphNode)nodeList[i];

						sumX = 0;
						sumY = 0;
						adjacencySum = 0;

						for ( int j = 0; j < nodeCount; j++ )
						{
							if ( j != i )
							{
								IxGraphNode node2 = (IxGraphNode)nodeList[j];

								dX = node.CenterObj.X - node2.CenterObj.X;
								dY = node.CenterObj.Y - node2.CenterObj.Y;

								r = System.Math.Sqrt( dX * dX + dY * dY );
								adjacencySum = adjacencySum + adjacenceyMatrix[i, j];

								// len depends on both nodes' coordinates plus absParam. m is 0.6
								// times len squared, and m2 works out to 0.6 over len cubed.
								len = System.Math.Sqrt( node.CenterObj.X * node.CenterObj.X + System.Math.Sqrt( node.CenterObj.Y * node.CenterObj.Y ) ) + System.Math.Sqrt( node2.CenterObj.X * node2.CenterObj.X + System.Math.Sqrt( node2.CenterObj.Y * node2.CenterObj.Y ) ) + absParam;
								m = 3d / 5d * len * len;
								m2 = m / ( len * len * len * len * len );
								
								if ( r != 0 )
								{
									// The force along the pair combines a cubic pull scaled by the
									// link count, a small linear pull k times r, and an
									// inverse-square push m over r squared. A positive f draws
									// node i toward node2 and a negative one pushes it away.
									// Coincident nodes, with r equal to 0, contribute nothing.
									f = m2 * r * r * r * adjacenceyMatrix[i, j] + k * r - m / ( r * r );
									sumX = sumX - f * dX / System.Math.Sqrt( dX * dX + dY * dY );
									sumY = sumY - f * dY / System.Math.Sqrt( dX * dX + dY * dY );
								}
							}

							// While no link to node i has been counted yet, the sum is cut to a
							// tenth.
							if ( adjacencySum == 0 )
							{
								sumX = sumX / 10;
								sumY = sumY / 10;
							}

							// Clamps the sum to plus or minus lenParam, rounds it and divides by
							// 100, so a step is a multiple of 0.01 no larger than 0.05. E.g. 12.7
							// becomes 5 and then 0.05, while 0.4 rounds to 0 and gives no move.
							moveX = (float)System.Math.Round( System.Math.Max( System.Math.Min( sumX, lenParam ), -lenParam ) );
							moveY = (float)System.Math.Round( System.Math.Max( System.Math.Min( sumY, lenParam ), -lenParam ) );

							moveX = moveX / 100;
							moveY = moveY / 100;

							((CxAbstractActionWidget)nodeList[i]).MoveBy( moveX, moveY );
						}
					}
				}
			}
		}//CxGraph::NetArange()
	}
}
