/*
 * Backs the settings screen, where the user enters the server URL, user name and password held in
 * Objeto.Settings. Saving first hides the required-field markers and then flags each blank field.
 * Only when no field is blank and the device is online does it log in through the service and move
 * to the favorite projects screen. Init can preset an error message, or settings passed as JSON,
 * when navigating here.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform;
using Plugin.Connectivity;
using Syvotec.MobileFramework.Core.ViewModel;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util.Messages;
using System.Linq.Expressions;

namespace BrilaRix.Core.ViewModel
{
    public class SettingsViewModel : BaseViewModel<UserService, User>
    {
        private bool _isServerURLObrigatorioVisivel;
        /// <summary>
        /// Each of the three Is...ObrigatorioVisivel flags raises a property change on set, so the
        /// view can show or hide the required marker beside its field.
        /// </summary>
        public bool IsServerURLObrigatorioVisivel
        {
            get { return _isServerURLObrigatorioVisivel; }
            set
            {
                _isServerURLObrigatorioVisivel = value;
                RaisePropertyChanged<bool>(() => IsServerURLObrigatorioVisivel);
            }
        }

        private bool _isUserObrigatorioVisivel;
        public bool IsUserObrigatorioVisivel
        {
            get { return _isUserObrigatorioVisivel; }
            set
            {
                _isUserObrigatorioVisivel = value;
                RaisePropertyChanged<bool>(() => IsUserObrigatorioVisivel);
            }
        }

        private bool _isPasswordObrigatorioVisivel;
        public bool IsPasswordObrigatorioVisivel
        {
            get { return _isPasswordObrigatorioVisivel; }
            set
            {
                _isPasswordObrigatorioVisivel = value;
                RaisePropertyChanged<bool>(() => IsPasswordObrigatorioVisivel);
            }
        }


        private MvxCommand _saveCommand;
        public MvxCommand SaveCommand
        {
            get
            {
                _saveCommand = _saveCommand ?? new MvxCommand(ExecuteSaveCommand);
                return _saveCommand;
            }
        } 

        public SettingsViewModel()
        {
            // Starts with all required markers hidden.
            OcultaMensagensCamposObrigatorios();
        }

        /// <summary>
        /// Called with navigation parameters. Blank or missing values leave the current error
        /// message and settings untouched, while SettingsJson replaces Objeto.Settings with the
        /// deserialized copy.
        /// </summary>
        public void Init(Parametros parametro)
        {
            if (parametro != null)
            {
                if (!string.IsNullOrWhiteSpace(parametro.MensagemErro))
                {
                    MensagemErro = parametro.MensagemErro;
                }
                if (!string.IsNullOrWhiteSpace(parametro.SettingsJson))
                {
                    Objeto.Settings = Mvx.Resolve<IMvxJsonConverter>().DeserializeObject<Settings>(parametro.SettingsJson);
                }
            }
        }

        public void ExecuteSaveCommand()
        {
            // Clearing the old error and markers first means only the problems of this attempt
            // stay shown.
            MensagemErro = string.Empty;
            OcultaMensagensCamposObrigatorios();
            if (IsCamposObrigatoriosPreenchidos())
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // The login call comes before closing this screen and showing favorite
                    // projects; if it throws, neither step runs.
                    _service.Logar(Objeto);
                    Close(this);
                    ShowViewModel<FavoriteProjectsViewModel>();
                }
                else
                {
                    MensagemErro = GeneralMessages.ERRO_NetworkNotAvaiable;
                }
            }
            else
            {
                MensagemErro = GeneralMessages.ERRO_FillRequiredFields;
            }
        }

        private void OcultaMensagensCamposObrigatorios()
        {
            IsServerURLObrigatorioVisivel = 
            IsUserObrigatorioVisivel = 
            IsPasswordObrigatorioVisivel = false;
        }

        /// <summary>
        /// All three checks run without short-circuiting, so every blank field gets its marker in
        /// one pass; the result is true only when no marker was set.
        /// </summary>
        private bool IsCamposObrigatoriosPreenchidos()
        {
            if (string.IsNullOrWhiteSpace(Objeto.Settings.User))
            {
                IsUserObrigatorioVisivel = true;
            }

            if (string.IsNullOrWhiteSpace(Objeto.Settings.Password))
            {
                IsPasswordObrigatorioVisivel = true;
            }

            if (string.IsNullOrWhiteSpace(Objeto.Settings.ServerURL))
            {
                IsServerURLObrigatorioVisivel = true;
            }

            return IsPasswordObrigatorioVisivel == false && IsServerURLObrigatorioVisivel == false && IsUserObrigatorioVisivel == false;
        }

        /// <summary>
        /// Navigation parameters for Init; the settings arrive as a JSON string and are
        /// deserialized there.
        /// </summary>
        public class Parametros
        {
            public string MensagemErro { get; set; }
            public string SettingsJson { get; set; }
        }
    }
}
