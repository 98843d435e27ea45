/*
 * Lets a logged-in user pick favorite projects from the server list and save them. PreenchePagina
 * loads the list, sorts it by name and pre-marks the stored local favorites by Guid. On no
 * network, a web error, an empty list or any other failure, it clears the password, logs out and
 * opens settings with the serialized settings and an error message. The commands then act on
 * Projetos. Carregamento must be assigned before PreenchePagina runs.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using Newtonsoft.Json;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util.Messages;
using BrilaRix.Core.Util.Session;
using BrilaRix.Core.ViewModel.Facade;
using System;
using System.Collections.Generic;
using System.Linq;
using Syvotec.MobileFramework.Core.Util.Carrega;



using Plugin.Connectivity;

namespace BrilaRix.Core.ViewModel
{
    public class FavoriteProjectsViewModel : MvxViewModel
    {
        private readonly ProjectService _service;

       
        public FavoriteProjectsViewModel()
        {
            _service = new ProjectService();
        }
        private IList<Project> _projetos;
        public IList<Project> Projetos
        {
            get { return _projetos; }
            set
            {
                _projetos = value;
                RaisePropertyChanged(() => Projetos);

            }
        }

        private bool _isListaVazia;
        /// <summary>
        /// True when the server returned null or no projects; the sort and favorite marking run
        /// only when it is false.
        /// </summary>
        public bool IsListaVazia
        {
            get { return _isListaVazia; }
            set
            {
                _isListaVazia = value;
                RaisePropertyChanged(() => IsListaVazia);
            }
        }

        private string _mensagemErro;
        public string MensagemErro
        {
            get { return _mensagemErro; }
            set
            {
                _mensagemErro = value;
                RaisePropertyChanged(() => MensagemErro);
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
        private MvxCommand _logoutCommand;
        public MvxCommand LogoutCommand
        {
            get
            {
                if (_logoutCommand == null)
                {
                    
                    // The facade is created once with the command and kept by the closure, so
                    // every logout uses the same instance.
                    var navigationFacade = new ViewModelNavigationFacade();
                    _logoutCommand = new MvxCommand(() =>
                    {
                        navigationFacade.Logout(this);
                    });
                }

                return _logoutCommand;
            }
        }
        private MvxCommand _selectAllCommand;
        public MvxCommand SelectAllCommand
        {
            get
            {
                if (_selectAllCommand == null)
                {
                    _selectAllCommand = new MvxCommand(ExecuteSelectAllCommand);
                }
                return _selectAllCommand;
            }
        }
        public ICarregamento Carregamento { get; set; }
        /// <summary>
        /// Declared async void, so callers cannot await it or observe its exceptions; failures are
        /// handled inside by the two catch blocks.
        /// </summary>
        public async void PreenchePagina()
        {
    
            Carregamento.Inicia(GeneralMessages.ALERTA_LoadingData);
            try
            {

                if (CrossConnectivity.Current.IsConnected)
                {
                    Projetos = await _service.Lista();

                    Carregamento.Finaliza();

                    // Se não houver projetos para exibir apresenta mensage de erro na tela
                    IsListaVazia = Projetos == null || !Projetos.Any();

                    if (!this.IsListaVazia)
                    {
                        Projetos = Projetos.OrderBy(project => project.Name).ToList();

                        // Local favorites are read only when some are stored. A project is flagged
                        // when any local favorite has the same Guid, e.g. server Guids A, B, C
                        // with local A, C flags A and C.
                        if (_service.IsFavoritosLocaisPreenchidos())
                        {
                            var projetosFavoritosLocais = _service.ListaProjetosFavoritosLocais();

                            foreach (var p in Projetos)
                            {
                                if (projetosFavoritosLocais.Any(f => f.Guid == p.Guid))
                                {
                                    p.IsFavorite = true;
                                }
                            }
                        }


                    }
                    else
                    {
                        // An empty list is handled the same way as a rejected login.
                        TrataLoginInvalido();
                    }

                  
                }
                else
                {
                    // Offline path: the password is nulled before serializing, so the JSON passed
                    // to the settings screen carries no password. Logout comes after the settings
                    // are read.
                    Settings settings = ControleSessao.Instance.GetSettings();
                    settings.Password = null;
                    string settingsJson = Mvx.Resolve<IMvxJsonConverter>().SerializeObject(settings);
                    ControleSessao.Instance.Logout();

                    Carregamento.Finaliza();

                    ShowViewModel<SettingsViewModel>(new SettingsViewModel.Parametros { MensagemErro = GeneralMessages.ERRO_NetworkNotAvaiable, SettingsJson = settingsJson });
                }
            }
            catch (System.Net.WebException)
            {
                Settings settings = ControleSessao.Instance.GetSettings();
                settings.Password = null;
                string settingsJson = Mvx.Resolve<IMvxJsonConverter>().SerializeObject(settings);
                ControleSessao.Instance.Logout();

                Carregamento.Finaliza();

                ShowViewModel<SettingsViewModel>(new SettingsViewModel.Parametros { MensagemErro = GeneralMessages.ERRO_NotConnectServer, SettingsJson = settingsJson});
            }
            catch (Exception)
            {
                //Caso ocorra algum erro então trata como login inválido, para não bloquear o usuário
                TrataLoginInvalido();
            }
        }

        /// <summary>
        /// Shared exit for failed or empty loads. It reads the settings and serializes them without
        /// the password before Logout, ends the indicator, then opens settings with the
        /// invalid-login message and the JSON.
        /// </summary>
        private void TrataLoginInvalido()
        {
            Settings settings = ControleSessao.Instance.GetSettings();
            settings.Password = null;
            string settingsJson = Mvx.Resolve<IMvxJsonConverter>().SerializeObject(settings);

            Carregamento.Finaliza();

            ControleSessao.Instance.Logout();

            ShowViewModel<SettingsViewModel>(new SettingsViewModel.Parametros {  MensagemErro = SettingsMessages.ERRO_InvalidLogin, SettingsJson = settingsJson});
        }

        private void ExecuteSaveCommand()
        {
            try
            {
                MensagemErro = string.Empty;
                // Collects the flagged projects, whether flagged by hand, by select-all or
                // pre-marked from local favorites.
                var selectProjects = Projetos.Where(project => project.IsFavorite).ToList();

                if (selectProjects.Any())
                {
                    // Navigation happens only after saving returns without throwing; an exception
                    // keeps the user here with the failure message.
                    _service.SalvaProjetosFavoritos(selectProjects);

                    ShowViewModel<MyProjectsViewModel>();
                }
                else
                {
                    MensagemErro = ProjectMessages.ERRO_SelectProjects;
                }
            }
            catch (Exception)
            {
                MensagemErro = ProjectMessages.ERRO_FailedSaveFavoritesProject;
            }
        }

        private void ExecuteSelectAllCommand()
        {
            // Toggle rule: if any project is unflagged, all become flagged; otherwise all are
            // unflagged. For example, true, false, true becomes all true, and true, true, true
            // becomes all false.
            bool valor = Projetos.Any(p => !p.IsFavorite);
            foreach (var item in Projetos)
            {
                item.IsFavorite = valor;
            }
            // Items change in place, so Projetos is re-announced for bindings to refresh.
            RaisePropertyChanged(() => Projetos);
        }
    }
}
