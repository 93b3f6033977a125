namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Evento invocado por <B>CxIModelElement</B>s quando o utilizador decide corrigir um problema existente num modelo de 
    /// comandos.
    /// </summary>
    /// <returns>
    /// Indicação sobre se a ficha de edição deverá ou não ser iniciado no caso de a correcção requerer 
    /// também a edição dos comandos afectados pelo problema. 
    /// <p>
    /// Para permitir combinar acções de correcção é aconselhável, o receptor deste evento, e o 
    /// receptor dos eventos de edição, quando a acção requer tais eventos, ser a mesma classe.
    /// </p>
    /// </returns>
    public delegate bool CxFixingDeedDelegate();
}
