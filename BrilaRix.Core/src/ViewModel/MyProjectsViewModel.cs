/*
 * Drives the favourite-projects list screen: on first load it either downloads favourites from the
 * service behind a loading overlay or reads the locally stored ones, then starts the periodic
 * background sync if the device is online and no sync is running. As an observer of the sync
 * singleton, it gets start, finish and cancel callbacks that toggle the progress bar and a synced
 * flag shown for five seconds. The host screen must assign Carregamento and both dialog actions
 * before calling PreenchePagina, which calls them without null checks. Tapping a project hands it
 * to the detail view model through a static property before navigating.
 */
using Syvotec.MobileFramework.Core.Util.Carrega;
using Plugin.Connectivity;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util.Messages;
using BrilaRix.Core.Util.Observer;
using BrilaRix.Core.ViewModel.Facade;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using MvvmCross.Core.ViewModels;
using System.Net.NetworkInformation;
using BrilaRix.Core.Util.Session;

namespace BrilaRix.Core.ViewModel
{
    public class MyProjectsViewModel 
        : MvxViewModel, IObservadorSincronizador
    {
        private ProjectService _service;
        private IList<Project> _projetos;
        private bool _isListaVazia;
        private string _mensagemErro;
        private bool _isProgressBarVisible;
        private bool _isDataSynchronized;

        public ICarregamento Carregamento { get; set; }
        public Action AbreDialogErroConexaoAction { get; set; }
        public Action AbreDialogErroTaskFailedAction { get; set; }

        public IList<Project> Projetos
        {
            get { return _projetos; }
            set
            {
                _projetos = value;
                RaisePropertyChanged(() => Projetos);
            }
        }
        public bool IsListaVazia
        {
            get { return _isListaVazia; }
            set
            {
                _isListaVazia = value;
                RaisePropertyChanged(() => IsListaVazia);
            }
        }
        public string MensagemErro
        {
            get { return _mensagemErro; }
            set
            {
                _mensagemErro = value;
                RaisePropertyChanged(() => MensagemErro);
            }
        }
        public bool IsProgressBarVisible
        {
            get { return _isProgressBarVisible; }
            set
            {
                _isProgressBarVisible = value;
                RaisePropertyChanged(() => IsProgressBarVisible);
                // Also raised here so that bindings depending on both flags re-read the synced
                // state whenever the progress bar toggles, even when IsDataSynchronized itself is
                // not set.
                RaisePropertyChanged(() => IsDataSynchronized);
            }
        }
        public bool IsDataSynchronized
        { 
            get { return _isDataSynchronized; }
            set
            {
                _isDataSynchronized = value;
                RaisePropertyChanged(() => IsDataSynchronized);
            }
        }

        MvxCommand<Project> _itenClickCommand;
        public MvxCommand<Project> ItenClickCommand
        {
            get
            {
                _itenClickCommand = _itenClickCommand ??
                new MvxCommand<Project>(ExecuteItenClickCommand);
                return _itenClickCommand;
            }
        }

        MvxCommand _logoutCommand;
        public MvxCommand LogoutCommand
        {
            get
            {
                if (_logoutCommand == null)
                {
                    // The lambda captures this facade, so one instance serves every logout this
                    // command runs.
                    ViewModelNavigationFacade navigationFacade = new ViewModelNavigationFacade();
                    _logoutCommand = new MvxCommand(() =>
                    {
                        navigationFacade.Logout(this);
                    });
                }
                return _logoutCommand;
            }
        }

        public MyProjectsViewModel()
        {
            _service = new ProjectService();            
            IsProgressBarVisible = false;
            IsDataSynchronized = false;
            // Registers with the singleton, which holds a reference to this view model until its
            // screen takes it off.
            SincronizadorDados.Instance.InscreveObservador(this);
        }

        public void ExecuteItenClickCommand(Project project)
        {
            // The detail view model reads the project from this static property, so it must be set
            // before ShowViewModel creates that screen.
            ProjectDetailsViewModel.Project = project;
            ShowViewModel<ProjectDetailsViewModel>();
        }

        public async Task PreenchePagina()
        {
            MensagemErro = string.Empty;            
            try 
            {
                // With no local favourites, the list is downloaded. Otherwise the stored list is
                // shown without a network call.
                if (!_service.IsFavoritosLocaisPreenchidos())
                {
                    Carregamento.Inicia(GeneralMessages.ALERTA_Wait
                                      , GeneralMessages.ALERTA_LoadingDataMinutes);                    
                    Projetos = await _service.SincronizaProjetosFavoritos();
                    Carregamento.Finaliza();                                    

                    IsDataSynchronized = true;
                    await Task.Delay(5000); IsDataSynchronized = false;

                    BrilaRix.Core.Modelo.ValueObjects.Settings settings = ControleSessao.Instance.GetSettings();
                    // Waits the configured number of minutes before the periodic sync below can
                    // start. For example, TimeToUpdate 15 gives a 15-minute wait, while null or 0
                    // falls back to 60 minutes.
                    if (settings.TimeToUpdate == null || settings.TimeToUpdate == 0)
                        await Task.Delay(new TimeSpan(0, 60, 0));// = 60 min por padrão, caso nulo ou zero
                    else
                        await Task.Delay(new TimeSpan(0, settings.TimeToUpdate.Value, 0));
                }
                else
                {
                    Projetos = _service.ListaProjetosFavoritosLocais();
                }

                // The periodic sync starts only when the device is online and the sync is not
                // already running, so repeated page loads do not start a second cycle.
                if (CrossConnectivity.Current.IsConnected && !SincronizadorDados.Instance.IsAtivo)
                    SincronizadorDados.Instance.IniciaSincronizacaoPorPeriodo();
            }
            catch (System.Net.WebException)
            {
                // A WebException opens the connection-error dialog. Cancellations and any other
                // failure open the task-failed dialog.
                AbreDialogErroConexaoAction();
            }
            catch (TaskCanceledException)
            {
                AbreDialogErroTaskFailedAction();
            }
            catch (Exception)
            {
                AbreDialogErroTaskFailedAction();
            }
            finally 
            {
                // Runs on every path, so the loading overlay is closed even when the download
                // throws.
                Carregamento.Finaliza();
            }
        }

        /// <summary>
        /// Called after a sync finishes: reloads the list from local storage, then shows the synced
        /// state for five seconds. Because it is async void, control goes back to the sync at the
        /// delay.
        /// </summary>
        public async void AtualizaPosSincronizacao()
        {
            Projetos = _service.ListaProjetosFavoritosLocais();
            IsProgressBarVisible = false;
            IsDataSynchronized = true;
            await Task.Delay(5000); IsDataSynchronized = false;
        }

        public void AtualizaInicioSincronizacao()
        {
            // Called when a sync starts: hides the synced state and shows the progress bar.
            IsDataSynchronized = false; IsProgressBarVisible = true;
        }

        public void AtualizaPosCancelamentoSincronizacao()
        {
            // After a cancellation, neither the progress bar nor the synced state is shown.
            IsDataSynchronized = IsProgressBarVisible = false;
        }

    }
}
