namespace DalvoTra.EtlFlowDesigner
{
	using Northwoods.Go;

	/// <summary>
	/// The document of a CxEtlView. Widgets draw by inserting their objects, also when the object
	/// is already in the document, which Add allows.
	/// </summary>
	public class CxEtlDoc : GoDocument
	{
		public void InsertNode(CxEtlNode node)
		{
			Add(node);
		}

		/// <summary>
		/// The condition's ports are set by its widget before it is inserted.
		/// </summary>
		public void InsertCondition(CxEtlCondition condition)
		{
			Add(condition);
		}
	}
}
