namespace Syvotec.MobileFramework.Core.Util.Carrega
{
    /// <summary>
    /// Passes each call on unchanged to the platform-specific ICarregamento, so shared code can
    /// show and hide the loading indicator without knowing the operating system.
    /// </summary>
    public class Carregamento : ICarregamento
    {
        /// <summary>
        /// Instancia do objeto ICarregamento que tem a implementação de acordo com o Sistema Operacional
        /// </summary>
        private ICarregamento _carregamentoNativo;
        /// <summary>
        /// The native instance is kept as given; a null is not rejected here and only fails when a
        /// method is called.
        /// </summary>
        public Carregamento(ICarregamento carregamentoNativo)
        {
            _carregamentoNativo = carregamentoNativo;
        }

        #region Métodos
        public void Finaliza()
        {
            _carregamentoNativo.Finaliza();
        }

        public void Inicia(string mensagem)
        {
            _carregamentoNativo.Inicia(mensagem);
        }

        public void Inicia(string titulo, string mensagem)
        {
            _carregamentoNativo.Inicia(titulo, mensagem);
        }

        #endregion
    }
}
