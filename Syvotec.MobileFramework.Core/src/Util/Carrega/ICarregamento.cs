namespace Syvotec.MobileFramework.Core.Util.Carrega
{
    /// <summary>
    /// Interface responsável pelas assinaturas de nosso gerenciador de mensagem para nossa aplicação mobile
    /// </summary>
    public interface ICarregamento
    {
        /// <summary>
        /// Método responsável por iniciar nossa mensagem com somente a mensagem a ser mostrada
        /// </summary>
        /// <param name="mensagem">Mensagem que será transmitada</param>
        void Inicia(string mensagem);

        /// <summary>
        /// Método responsável por Inicar nossa mensagem com titulo e mensagem a ser mostrada
        /// </summary>
        /// <param name="titulo">Titulo que será transmitido</param>
        /// <param name="mensagem">Mensagem que será transmitida</param>
        void Inicia(string titulo, string mensagem);

        /// <summary>
        /// Método responsável por Finalizar nossa mensagem
        /// </summary>
        void Finaliza();
    }
}
