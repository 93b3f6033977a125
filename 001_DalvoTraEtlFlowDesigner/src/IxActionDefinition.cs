using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary> 
    /// Implementa versões de definição de comandos que sabem actualizar os juntores que têm associados, para que estes 
    /// possam manifestar visualmente o lançamento ou não do comando em cada momento da hierarquia de execução em que este 
    /// está incluído.
    /// <p>
    /// Estão nesta situação os comandos sequenciais, e também os paralelos.
    /// </p>
    /// </summary>
    public interface IxActionDefinition : IxRunnableDefinition, IxDefinition
    {
        #region Properties: Action, Icon, ViewIcon, ViewIconIgnore, Etl, EstimatedDuration, ActualDuration, ExecutionDuration, LaunchMoments

        /// <summary>
        /// Comando a que pertence a definição.
        /// <p>
        /// Info: por redundância com xActionDefinition.Action.Definition.
        /// </p>
        /// </summary>
        CxAction Action { get; set; }

        /// <summary>
        /// Imagem que representa o comando.
        /// </summary>
        Image Icon { get; } // 32x32 - as imagens são tratadas de instância em instância, via imageList chave + selecção por imageIndex, sendo que 2 instâncias diferentes do comando podem ter imagens de id diferentes.

        /// <summary>
        /// View-sized counterpart of Icon, which stays at 32x32; keep both sizes as noted when
        /// supplying new images.
        /// </summary>
        Image ViewIcon { get; } // 24x24
        /// <summary>
        /// Variant of ViewIcon at the same size, in line with the images from
        /// GetViewIgnoreImageList.
        /// </summary>
        Image ViewIconIgnore { get; } // 24x24

        /// <summary>
        /// Images here are picked per instance through GetImageIndex, following the list-plus-index
        /// scheme described on Icon.
        /// </summary>
        ImageList GetViewImageList();
        /// <summary>
        /// Ignore-variant counterpart of GetViewImageList, in the same list-plus-index scheme.
        /// </summary>
        ImageList GetViewIgnoreImageList();

        bool IsOrJoiner();

        /// <summary>
        /// Texto a exibir na hint associada ao comando em cada momento.
        /// <p>
        /// Info: A hint do comando visto que contém normalmente mais do que uma linha tem de implementar um 
        /// popup (hint) próprio.
        /// Na realidade os comandos implementam o método <CODE>ToString</CODE>. No entanto a versão viewer (GUI) 
        /// dos mesmos invoca em vez deste o método <B>GetToolTip</B> para construir o texto a exibir na hint. De tal 
        /// método não apenas depende o texto mas também a cor de fundo da hint.
        /// </p>
        /// </summary>
        /// <returns>Texto a exibir na hint associada ao comando em cada momento.</returns>
        string GetToolTip();

        /// <summary>
        /// Etl a que pertence o comando.
        /// <p>
        /// Info: Informação necessária para no caso de comandos que requerem a identificação da posição estranha ao 
        /// modelo lógico em que estão após a sua execução se possa determinar a data da última execução com sucesso.
        /// </p>
        /// </summary>
        CxEtl Etl { get; set; }

        /// <summary>
        /// Função que trata do lançamento do diálogo de edição da ação associada à definição.
        /// </summary>
        /// <returns>Indicação se os valores foram confirmados (true) ou não (false).</returns>
        bool Edit();

        /// <summary>
        /// Object que representa, en formato user friendly, a estimativa de duração do comando ou conjunto de comandos.
        /// </summary>
        string EstimatedDuration { get; set; }

        /// <summary>
        /// Duração efectiva da execução do comando na execução do Etl (via middleware)
        /// </summary>
        string ActualDuration { get; set; }

        /// <summary>
        /// Numeric, read-only counterpart to the string durations above. This contract does not fix
        /// its unit, so check the implementations before comparing it with other values.
        /// </summary>
        int ExecutionDuration { get; }

        /// <summary>
        /// Lista de mometos em que está prevista alguma execução do comando.
        /// </summary>
        CxActionLaunchMomentListDefinition LaunchMoments { get; set; }

        /// <summary>
        /// Limpa a lista com os momentos em que está prevista a execução do comando. 
        /// </summary>
        void ClearLaunchMoments();

        /// <summary>
        /// Enumera todos os ficheiros acedidos pelo comando, emparelhando (childs pairs) fisycalFile e logicalFile
        /// de tal modo que se o primeiro estiver definido, tal significa um ficheiro físico que foi composto (resolução
        /// em runtime) a partir do ficheiro lógico: se pelo contrário o fisycalFile estiver nulo, tal quer dizer
        /// que o que está definido no logicalFile como sendo o nome do ficheiro é de facto o nome real (físico) do mesmo.
        /// </summary>
        /// <returns>Lista de tuplos (fisycalFile, logicalFile) em que fisycalFile pode ser nulo.</returns>
        IList GetFileList();

        /// <summary>
        /// Indica se o comando é passível de ser desactivado para permitir que o fluxo de execução seja 
        /// interrompido num ponto desejado mas “seguro”.
        /// </summary>
        bool IsSafeStopEnable();

        /// <summary>
        /// Indica se durante a execução do comando há obrigatoriedade de liderança do Gestor de Estado
        /// ou se pode ser executado concorrentemente com outros comandos que não acedam aos mesmos recursos. 
        /// </summary>
        bool IsTimeConstrained();

        /// <summary>
        /// Two instances of the same command may return different indices, as the note on Icon
        /// states, so read this per instance and never cache it per command type.
        /// </summary>
        int GetImageIndex();

        #endregion
    }
}
