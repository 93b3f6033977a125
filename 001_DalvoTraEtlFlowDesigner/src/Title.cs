namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// The type of the two title fields of CxEtlView.
	/// </summary>
	public class Title
	{
	}
}
