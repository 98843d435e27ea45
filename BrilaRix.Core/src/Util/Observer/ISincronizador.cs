#region Namespaces


#endregion

namespace BrilaRix.Core.Util.Observer
{
    /// <summary>
    /// Subject side of the sync observer pattern. Subscribers are notified at start and at finish
    /// or cancel.
    /// </summary>
    public interface ISincronizador
    {
        /// <summary>
        /// Inscreve um observador este será notificado pelo sincronizador
        /// de quando este iniciar e finalizar a sincronização
        /// </summary>
        /// <param name="observador"></param>
        void InscreveObservador(IObservadorSincronizador observador);

        /// <summary>
        /// Remove um observador
        /// </summary>
        /// <param name="observador"></param>
        void RemoveObservador(IObservadorSincronizador observador);

        /// <summary>
        /// Notifica o observador de fim de sincronizacao
        /// </summary>
        void NotificaFimSincronizacao();

        /// <summary>
        /// Notifica o observador de inicio de sincronizacao
        /// </summary>
        void NotificaInicioSincronizacao();

        /// <summary>
        /// Notifica que a sincronizacao foi cancelada
        /// </summary>
        void NotificaCancelamentoSincronizacao();
    }
}
