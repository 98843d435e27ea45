/*
 * Groups the app's user-facing text into static read-only strings, one class per screen or
 * purpose, so that view models such as the settings and task screens read them by name instead of
 * repeating literals.
 */
namespace BrilaRix.Core.Util.Messages
{
    /// <summary>
    /// Strings for the settings screen, where the user enters the server address and credentials.
    /// </summary>
    public class SettingsMessages
    {
        // Titulos
        public static readonly string TITULO = "Settings";
        // Erros
        public static readonly string ERRO_InvalidLogin = "We couldn't connect to the enviroment with the provided data.";
        public static readonly string ERRO_ServiceDenied = "Service Denied.";

    }

    /// <summary>
    /// Strings shared across screens: button captions, progress alerts and generic errors. The
    /// settings and task view models take their error and loading text from here.
    /// </summary>
    public class GeneralMessages
    {
        // Botoes
        public static readonly string BOTAO_CloseApp = "Change login information";
        public static readonly string BOTAO_TryAgain = "Try again";
        public static readonly string BOTAO_No = "No";
        public static readonly string BOTAO_Yes = "Yes";
        public static readonly string BOTAO_Ok = "Ok";

        // Mensagens
        public static readonly string ALERTA_Loading = "Loading...";
        public static readonly string ALERTA_LoadingData = "Loading data...";
        public static readonly string ALERTA_LoadingDataMinutes = "Loading data. This may take a few minutes.";
        public static readonly string ALERTA_Wait = "Wait";
        public static readonly string ALERTA_SavingChanges = "Saving changes...";
        public static readonly string ALERTA_SynchronizingData = "Synchronizing data...";

        // Erros
        public static readonly string ERRO_FillRequiredFields = "Fill the Required Fields.";
        public static readonly string ERRO_NetworkNotAvaiable = "The network is not avaiable. Please, check your internet connection and try again";
        public static readonly string ERRO_NotConnectServer = "Could not connect to the Project. Please try again.";
    }
}
