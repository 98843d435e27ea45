/*
 * Runs a background loop that regularly fetches the favourite projects from the remote repository,
 * saves them to the local database and reports start, end and cancellation to registered
 * observers. One shared instance is created on first access. IniciaSincronizacaoPorPeriodo starts
 * the loop with a fresh cancellation token, and CancelaSincronizacao cancels it under the same
 * lock the loop holds around its save. IsAtivo gates the start and end notices, while cancel
 * notices are sent whether or not it is set.
 */
#region

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Syvotec.MobileFramework.Utilitarios.Seguranca;
using BrilaRix.Core.LocalRepository;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Repository;
using BrilaRix.Core.Util.Observer;
using BrilaRix.Core.Util.Session;

#endregion

namespace BrilaRix.Core.Service
{
    public class SincronizadorDados : ISincronizador
    {
        private readonly ProjectRepository _projectRepository;
        /// <summary>
        /// Replaced at each start; while looping, its Password holds the decrypted value.
        /// </summary>
        private Settings _settings;

        private CancellationTokenSource _cancellationTokenSource;
        private IList<IObservadorSincronizador> _observadores;
        /// <summary>
        /// Taken only by the save step and by CancelaSincronizacao; the flags and the observer list
        /// are used without it.
        /// </summary>
        private readonly object _trava = new object();

        private static SincronizadorDados _instance;

        private SincronizadorDados()
        {
            _settings = ControleSessao.Instance.GetSettings();
            _projectRepository = new ProjectRepository();
            _cancellationTokenSource = new CancellationTokenSource();
            IsSincronizando = false;
            IsAtivo = false;
            _observadores = new List<IObservadorSincronizador>();
        }

        public bool IsSincronizando { get; set; }
        public bool IsAtivo { get; set; }

        /// <summary>
        /// Built on first access, and the constructor reads settings from the session, so the
        /// session must be ready before this is first read.
        /// </summary>
        public static SincronizadorDados Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SincronizadorDados();
                }

                return _instance;
            }
        }

        public void IniciaSincronizacaoPorPeriodo()
        {
            IsAtivo = true;
            _settings = ControleSessao.Instance.GetSettings();
            // Decrypted once per start; every round of the loop reuses this plain value.
            _settings.Password = Criptografia.Descriptografa(_settings.Password);

            // TimeToUpdate counts minutes: 15 gives a 15-minute wait, while null, 0 or a negative
            // value gives 60 minutes.
            var periodoTempoEspera = _settings.TimeToUpdate.HasValue && _settings.TimeToUpdate > 0
                ? new TimeSpan(0, _settings.TimeToUpdate.Value, 0)
                : new TimeSpan(0, 60, 0);

            // A cancelled source cannot be reset, so each start makes a new one; a loop started
            // earlier keeps the token it captured.
            _cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = _cancellationTokenSource.Token;

            // The returned task is not kept, so callers can neither await nor observe the loop; it
            // runs until its token is cancelled.
            Task.Factory.StartNew(async () =>
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    var projetosFavoritos = FacadeLocalRepository.ListaProjetosFavoritos();
                    // Indexing the first item requires the local favourites list to hold at least
                    // one project.
                    projetosFavoritos[0].Settings = _settings;

                    try
                    {
                        IsSincronizando = true;
                        NotificaInicioSincronizacao();
                        var projetos = await _projectRepository.ListaProjetosFavoritos(projetosFavoritos);
                        // A cancelled loop neither saves nor reports, and a cancel waits for a
                        // save under way, so the local database is not touched once it is removed.
                        lock (_trava)
                        {
                            if (projetos != null && !cancellationToken.IsCancellationRequested)
                            {
                                FacadeLocalRepository.SalvaProjetosFavoritos(projetos);
                                IsSincronizando = false;
                                NotificaFimSincronizacao();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // A failed round (an error or no answer) ends like a cancelled one, so the
                    // observers stop showing progress; a cancelled loop was reported already.
                    if (IsSincronizando && !cancellationToken.IsCancellationRequested)
                    {
                        IsSincronizando = false;
                        NotificaCancelamentoSincronizacao();
                    }

                    // Every round, failed or not, waits one period. Cancelling does not cut the
                    // wait short; the loop ends at the next check.
                    await Task.Delay(periodoTempoEspera);
                }
            });
        }

        /// <summary>
        /// Taking the lock makes the cancel wait for a save under way. The flags are then cleared
        /// and observers notified even if no loop was running.
        /// </summary>
        public void CancelaSincronizacao()
        {
            lock (_trava)
            {
                _cancellationTokenSource.Cancel();
            }
            IsAtivo = false;
            IsSincronizando = false;
            NotificaCancelamentoSincronizacao();
        }

        /// <summary>
        /// An observer already in the list, as judged by Contains, is not added twice.
        /// </summary>
        public void InscreveObservador(IObservadorSincronizador observador)
        {
            if (!_observadores.Contains(observador))
            {
                _observadores.Add(observador);
            }
        }

        public void NotificaCancelamentoSincronizacao()
        {
            foreach (var observadorSincronizador in _observadores)
            {
                observadorSincronizador.AtualizaPosCancelamentoSincronizacao();
            }
        }

        public void NotificaFimSincronizacao()
        {
            // After CancelaSincronizacao clears IsAtivo, a round that finishes late sends no end
            // notice.
            if (IsAtivo)
            {
                for (var i = 0; i < _observadores.Count; i++)
                {
                    _observadores[i].AtualizaPosSincronizacao();
                }
            }
        }

        public void NotificaInicioSincronizacao()
        {
            if (IsAtivo)
            {
                foreach (var observadorSincronizador in _observadores)
                {
                    observadorSincronizador.AtualizaInicioSincronizacao();
                }
            }
        }

        public void RemoveObservador(IObservadorSincronizador observador)
        {
            // Removing an observer that is not in the list does nothing.
            _observadores.Remove(observador);
        }

        public void RemoveTodosObservadores()
        {
            // The list is swapped for a new one instead of cleared, so a notice already iterating
            // the old list finishes unaffected.
            _observadores = new List<IObservadorSincronizador>();
        }
    }
}
