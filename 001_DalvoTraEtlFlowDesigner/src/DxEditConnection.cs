namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Delegado utilizado para invocar os diálogos de edição de parâmetros de ligação.
    /// </summary>
    /// <returns>Indicação sobre se os valores dos parâmetros foram confirmados (true) ou não (false)</returns>
    public delegate bool DxEditConnection();
}
