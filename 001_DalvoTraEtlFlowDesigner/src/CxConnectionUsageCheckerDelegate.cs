namespace DalvoTra.EtlFlowDesigner
{
    /// <param name="connection"> Conexão a ser pesquisada. </param>
    /// <returns> User frendly connection info (connection name, and eventually user frendly collection name). </returns>
    public delegate string CxConnectionUsageCheckerDelegate(CxAbstractConnectionDefinition connection);
}
