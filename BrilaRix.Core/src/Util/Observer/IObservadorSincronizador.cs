#region Namespaces


#endregion

namespace BrilaRix.Core.Util.Observer
{
    /// <summary>
    /// Receives sync lifecycle events from an ISincronizador. For each run, start comes first, then
    /// either the finish or the cancel notice.
    /// </summary>
    public interface IObservadorSincronizador
    {
        /// <summary>
        /// Método chamado ao iniciar a sincronização
        /// </summary>
        void AtualizaInicioSincronizacao();

        /// <summary>
        /// Método chamado após finalizar a sincronização
        /// </summary>
        void AtualizaPosSincronizacao();

        /// <summary>
        /// Método chamado após o cancelamento da sincronização
        /// </summary>
        void AtualizaPosCancelamentoSincronizacao();
    }
}
