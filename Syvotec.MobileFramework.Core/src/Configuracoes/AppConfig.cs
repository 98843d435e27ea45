namespace Syvotec.MobileFramework.Core.Configuracoes
{
    /// <summary>
    /// Classe responsável por conter os parametros de configuração do APP
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// It must be set before any repository is created, because the BaseRepository constructor
        /// reads it once and throws when it is empty or blank.
        /// </summary>
        public static string UrlWebService;
    }
}
