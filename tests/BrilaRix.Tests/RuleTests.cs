/*
 * Unit tests of the app's rules, below the screens: money, date and number formats, Criptografia,
 * the framework's base service and repository, the services against the shared web fixture, the
 * local SQLite store and its converters, and the view models and data synchronizer. Core.Setup
 * prepares the process-wide state these tests read, and in some tests it returns a dispatcher that
 * records which view models were shown or closed. AppConfig.UrlWebService, ControleSessao.Instance
 * and SincronizadorDados.Instance are shared by every test in the process, so each test sets what
 * it needs before acting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrilaRix.Core.LocalRepository;
using BrilaRix.Core.LocalRepository.Converter;
using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Repository;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util;
using BrilaRix.Core.Util.Messages;
using BrilaRix.Core.Util.Observer;
using BrilaRix.Core.Util.Session;
using BrilaRix.Core.ValueConverters;
using BrilaRix.Core.ViewModel;
using MvvmCross.Platform.Converters;
using Syvotec.MobileFramework.Core.Configuracoes;
using Syvotec.MobileFramework.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Repository;
using Syvotec.MobileFramework.Core.Service;
using Syvotec.MobileFramework.Utilitarios.Seguranca;
using Xunit;
using ModelTask = BrilaRix.Core.Modelo.POCO.Task;

namespace BrilaRix.Tests
{
    public class FormatTests
    {
        /// <summary>
        /// Traced through the cases: 1530 gives "$1.5k" with one decimal, 1234567 gives "$1.2M",
        /// 999 stays unabbreviated, and a negative value keeps its minus sign after the dollar
        /// sign. Cost and the converter must agree on all of these.
        /// </summary>
        [Theory]
        [InlineData(999, "$999")]
        [InlineData(1530, "$1.5k")]
        [InlineData(1234567, "$1.2M")]
        [InlineData(2500000000, "$2.5B")]
        [InlineData(-2500, "$-2.5k")]
        public void CostAndItsConverterAbbreviateByMagnitude(double value, string expected)
        {
            Assert.Equal(expected, new Cost { Value = value }.ValueToString());
            Assert.Equal(expected, ((IMvxValueConverter)new DoubleThousandToStringAbbreviationConverter()).Convert(value, typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ConvertersShowAndReadBackTheirFormats()
        {
            IMvxValueConverter date = new DateTimeToStringConverter();
            // DateTime.MinValue is shown as N/A and reads back as MinValue, so an unset date
            // round-trips.
            Assert.Equal("N/A", date.Convert(DateTime.MinValue, typeof(string), null, null));
            // Dates are written day first, as the expected string shows.
            Assert.Equal("05/03/2027", date.Convert(new DateTime(2027, 3, 5), typeof(string), null, null));
            Assert.Equal(DateTime.MinValue, date.ConvertBack("N/A", typeof(DateTime), null, null));
            var culture = CultureInfo.CurrentCulture;
            // The culture is pinned around ConvertBack so the result does not depend on the
            // machine's culture; finally restores it even if the assertion fails, since other
            // tests share CurrentCulture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try { Assert.Equal(new DateTime(2027, 3, 5), date.ConvertBack("05/03/2027", typeof(DateTime), null, null)); }
            finally { CultureInfo.CurrentCulture = culture; }

            IMvxValueConverter text = new IntToStringConverter();
            // Zero is shown as null, an empty field, and blank text reads back as zero.
            Assert.Null(text.Convert(0, typeof(string), null, null));
            Assert.Equal(0, text.ConvertBack(" ", typeof(int), null, null));

            Assert.Equal("40% completed", ((IMvxValueConverter)new IntToPercentCompletedConverter()).Convert(40, typeof(string), null, null));
            Assert.Equal(25, ((IMvxValueConverter)new IntToPercentageConverter()).ConvertBack("25%", typeof(int), null, null));
            Assert.Equal(5, ((IMvxValueConverter)new IntToDaysConverter()).ConvertBack("5 days", typeof(int), null, null));
            Assert.Equal("-3d", ((IMvxValueConverter)new IntToDaysAbbreviationConverter()).Convert(-3, typeof(string), null, null));
        }

        [Fact]
        public void CriptografiaRoundTripsThroughBase64()
        {
            string cifrado = Criptografia.Criptografa("ana2026");
            Assert.NotEqual("ana2026", cifrado);
            // The 7-character input gives 16 bytes once decoded from Base64.
            Assert.Equal(16, Convert.FromBase64String(cifrado).Length);
            Assert.Equal("ana2026", Criptografia.Descriptografa(cifrado));
        }
    }

    public class FrameworkRuleTests
    {
        public class Item : BasePOCO { }

        /// <summary>
        /// Records which of the two overridden methods Salva reached and returns fixed results, so
        /// no request is sent.
        /// </summary>
        public class RecordingRepository : BaseRepository<Item>
        {
            /// <summary>
            /// Static because the service is given only the repository type, not an instance the
            /// test could inspect.
            /// </summary>
            public static readonly List<string> Calls = new List<string>();
            /// <summary>
            /// The Id of 7 marks the insert path's result, so the test can tell which path ran.
            /// </summary>
            public override Task<Item> Insere(Item objeto) { Calls.Add("Insere"); return System.Threading.Tasks.Task.FromResult(new Item { Id = 7 }); }
            public override Task<Item> Atualiza(Item objeto) { Calls.Add("Atualiza"); return System.Threading.Tasks.Task.FromResult<Item>(null); }
        }

        [Fact]
        public async System.Threading.Tasks.Task SalvaInsertsNewEntitiesAndUpdatesStoredOnes()
        {
            // The repository constructor checks this URL, as the next test shows, so a non-blank
            // one is set before the service creates its repository.
            AppConfig.UrlWebService = "http://127.0.0.1:9";
            var service = new BaseService<Item, RecordingRepository>();
            // Cleared after construction, so that calls left from earlier runs in the same process
            // are not counted.
            RecordingRepository.Calls.Clear();

            // An item without an Id set goes to Insere; an item with Id 3 goes to Atualiza, whose
            // null result Salva passes on.
            Assert.Equal(7, (await service.Salva(new Item())).Id);
            Assert.Null(await service.Salva(new Item { Id = 3 }));
            Assert.Equal(new[] { "Insere", "Atualiza" }, RecordingRepository.Calls);
        }

        [Fact]
        public void RepositoryRefusesABlankServiceUrl()
        {
            AppConfig.UrlWebService = " ";
            // Assert.Throws needs the exact type, so a whitespace-only URL must raise a plain
            // Exception.
            Assert.Throws<Exception>(() => new RecordingRepository());
        }
    }

    [Collection("web")]
    public class WebServiceRuleTests
    {
        private readonly WebService _web;
        public WebServiceRuleTests(WebService web) { _web = web; }

        [Fact]
        public async System.Threading.Tasks.Task ServicesListSyncAndCompleteWithTheSessionAndGetNullOnAFailedStatus()
        {
            var ana = Core.Ana();
            Core.Setup(_web.Url);
            new UserService().Logar(ana);
            // Logar stores the session's password in a form other than the text typed in.
            Assert.NotEqual("ana2026", ControleSessao.Instance.GetSettings().Password);

            var service = new ProjectService();
            // The list route gives the four projects this login may see, without their cost.
            var projetos = await service.Lista();
            Assert.Equal(4, projetos.Count);
            Assert.All(projetos, p => Assert.Null(p.Cost));
            Assert.Null(await new ProjectRepository().BuscaPorId(projetos[0]));

            service.SalvaProjetosFavoritos(projetos.Where(p => p.Name == "Harbour Bridge Retrofit").ToList());
            // Saving the favourites alone does not fill them locally; the sync that follows does.
            Assert.False(service.IsFavoritosLocaisPreenchidos());
            var full = await service.SincronizaProjetosFavoritos();
            Assert.True(service.IsFavoritosLocaisPreenchidos());
            var local = service.BuscaProjetoLocalPorGuid(full[0].Guid);
            Assert.Equal("Carla Mendes", local.Owner.Name);
            // The owner's name and both team members come back from the local copy after the sync.
            Assert.Equal(2, local.Team.Count);

            var open = local.Tasks.First(t => t.Name == "Cable replacement");
            var done = await new TaskService().CompleteTask(open, new byte[] { 10, 255, 0 });
            Assert.True(done.IsCompleted);
            Assert.Equal(new[] { 10, 255, 0 }, done.Image);
            // CompleteTask returns the completed task with its image, and also marks the task
            // object it was given as completed.
            Assert.True(open.IsCompleted);

            new UserService().Logar(Core.Ana("wrong"));
            // After signing in with a wrong password, the refused request makes Lista give null
            // instead of throwing.
            Assert.Null(await new ProjectService().Lista());
        }
    }

    public class LocalStoreRuleTests
    {
        /// <summary>
        /// Builds a project with a cost and a schedule. Each task gets a two-byte image, and only
        /// the first task is a milestone, so a project with three tasks has one milestone.
        /// </summary>
        private static Project Projeto(string name, int tasks, params string[] team) => new Project
        {
            Guid = Guid.NewGuid(),
            Name = name,
            Owner = new User { Name = "Owner of " + name },
            Cost = new Cost { Value = 1500, Variation = -20 },
            Schedule = new Schedule { Variation = 4, Value = new DateTime(2027, 1, 2) },
            Team = team.Select(n => new User { Name = n }).ToList(),
            Tasks = Enumerable.Range(0, tasks).Select(i => new ModelTask { Guid = Guid.NewGuid(), Name = "t" + i, IsMilestone = i == 0, Image = new[] { 1, 200 } }).ToList(),
        };

        [Fact]
        public void ProjectsComeBackWithTheirOwnTeamOwnerAndTasks()
        {
            Core.Setup();
            var repository = new ProjectLocalRepository();
            // An empty store gives null rather than an empty list, both for the list and for a
            // lookup.
            Assert.Null(repository.Lista());
            Assert.Null(repository.BuscaPorId(Guid.NewGuid()));

            var a = Projeto("A", 3, "Ana", "Bruno");
            var b = Projeto("B", 0);
            // B has neither cost nor tasks, which checks how the store handles both being absent.
            b.Cost = null;
            repository.Insere(a);
            repository.Insere(b);

            var lidoA = repository.BuscaPorId(a.Guid);
            Assert.Equal(new[] { "Ana", "Bruno" }, lidoA.Team.Select(u => u.Name).OrderBy(n => n));
            Assert.Equal("Owner of A", lidoA.Owner.Name);
            Assert.Equal(3, lidoA.Tasks.Count);
            Assert.Equal(new[] { 1, 200 }, lidoA.Tasks[0].Image);
            Assert.Single(lidoA.GetMilestones());
            Assert.Equal(-20, lidoA.Cost.Variation);

            // The lookup also accepts the project itself instead of its Guid.
            var lidoB = repository.BuscaPorId(b);
            Assert.Empty(lidoB.Team);
            // An empty team comes back as an empty list, but a project without tasks comes back
            // with Tasks null.
            Assert.Null(lidoB.Tasks);
            Assert.Null(lidoB.Cost);
            Assert.Equal(2, repository.Lista().Count);

            // RemoveBanco deletes the database file; the favourites lookup that follows gives
            // null.
            FacadeLocalRepository.RemoveBanco();
            Assert.False(File.Exists(Config.CaminhoBancoDadosLocal));
            Assert.Null(FacadeLocalRepository.ListaProjetosFavoritos());
        }

        [Fact]
        public void ConvertersKeepSettingsAndMapAMissingScheduleToNull()
        {
            Core.Setup();
            // The round trip through the entity keeps the Settings nested in the user.
            var user = new UserConverter().EntityToPOCO(new UserConverter().POCOToEntity(new User { Name = "Ana", Settings = new Settings { User = "ana", TimeToUpdate = 15 } }));
            Assert.Equal(("Ana", "ana", 15), (user.Name, user.Settings.User, user.Settings.TimeToUpdate));

            var entity = new ProjectConverter().POCOToEntity(new Project { Guid = Guid.NewGuid(), Owner = new User(), Schedule = null });
            // An owner whose Guid is unset is stored as Guid.Empty.
            Assert.Equal(Guid.Empty, entity.IdOwner);
            var project = new ProjectConverter().EntityToPOCO(entity);
            Assert.Null(project.Schedule);
            // A missing schedule comes back as null, while the cost comes back as a Cost object
            // with Value 0.
            Assert.Equal(0, project.Cost.Value);
        }
    }

    public class ViewModelRuleTests
    {
        [Fact]
        public void SettingsMarksEveryEmptyFieldAndLogsInWhenAllAreFilled()
        {
            var dispatcher = Core.Setup();
            var settings = new SettingsViewModel();
            // Only the user field is filled, so saving marks the other two fields and sets the
            // required-fields message.
            settings.Objeto.Settings.User = "ana";
            settings.SaveCommand.Execute();
            Assert.True(settings.IsServerURLObrigatorioVisivel && settings.IsPasswordObrigatorioVisivel);
            Assert.False(settings.IsUserObrigatorioVisivel);
            Assert.Equal(GeneralMessages.ERRO_FillRequiredFields, settings.MensagemErro);

            // Settings passed as JSON through Init fill all three fields, so this save logs in.
            settings.Init(new SettingsViewModel.Parametros { SettingsJson = "{\"ServerURL\":\"https://x\",\"User\":\"ana\",\"Password\":\"p\"}" });
            settings.SaveCommand.Execute();
            Assert.False(settings.IsServerURLObrigatorioVisivel || settings.IsPasswordObrigatorioVisivel);
            Assert.Equal("p", Criptografia.Descriptografa(ControleSessao.Instance.GetSettings().Password));
            // A successful save closes this view model and shows the favourites choice, once each.
            Assert.Same(settings, dispatcher.Closed.Single());
            Assert.Equal(typeof(FavoriteProjectsViewModel), dispatcher.Shown.Single().ViewModelType);
        }

        [Fact]
        public void SelectAllTogglesAndSaveNeedsOneFavourite()
        {
            var dispatcher = Core.Setup();
            var favoritos = new FavoriteProjectsViewModel
            {
                Projetos = Enumerable.Range(0, 3).Select(i => new Project { Guid = Guid.NewGuid(), Name = "P" + i }).ToList()
            };
            // With no project ticked, saving sets the error message and shows nothing.
            favoritos.SaveCommand.Execute();
            Assert.Equal(ProjectMessages.ERRO_SelectProjects, favoritos.MensagemErro);
            Assert.Empty(dispatcher.Shown);

            favoritos.Projetos[0].IsFavorite = true;
            // With only one project ticked, the first call ticks all three; with all of them
            // ticked, the next call clears all.
            favoritos.SelectAllCommand.Execute();
            Assert.All(favoritos.Projetos, p => Assert.True(p.IsFavorite));
            favoritos.SelectAllCommand.Execute();
            Assert.All(favoritos.Projetos, p => Assert.False(p.IsFavorite));

            favoritos.Projetos[2].IsFavorite = true;
            favoritos.SaveCommand.Execute();
            // Only the ticked project is stored locally, and MyProjects is shown next.
            Assert.Equal("P2", new ProjectService().ListaProjetosFavoritosLocais().Single().Name);
            Assert.Equal(typeof(MyProjectsViewModel), dispatcher.Shown.Single().ViewModelType);
        }

        private class Observer : IObservadorSincronizador
        {
            /// <summary>
            /// Records the callbacks in the order they arrive, so the test can compare the whole
            /// sequence.
            /// </summary>
            public readonly List<string> Eventos = new List<string>();
            public void AtualizaInicioSincronizacao() => Eventos.Add("inicio");
            public void AtualizaPosSincronizacao() => Eventos.Add("fim");
            public void AtualizaPosCancelamentoSincronizacao() => Eventos.Add("cancelado");
        }

        [Fact]
        public void SynchronizerNotifiesEachObserverOnceAndOnlyWhileActive()
        {
            Core.Setup(usuario: Core.Ana());
            var sincronizador = SincronizadorDados.Instance;
            // The synchronizer is a singleton, so observers left by other tests are removed first.
            sincronizador.RemoveTodosObservadores();
            var observer = new Observer();
            sincronizador.InscreveObservador(observer);
            // Subscribed twice, but the expected list holds each event only once.
            sincronizador.InscreveObservador(observer);

            sincronizador.IsAtivo = false;
            // While inactive, these notifications reach no observer.
            sincronizador.NotificaInicioSincronizacao();
            sincronizador.NotificaFimSincronizacao();
            sincronizador.IsAtivo = true;
            sincronizador.NotificaInicioSincronizacao();
            sincronizador.NotificaFimSincronizacao();
            // Cancelling notifies the observers and leaves the synchronizer inactive.
            sincronizador.CancelaSincronizacao();
            Assert.Equal(new[] { "inicio", "fim", "cancelado" }, observer.Eventos);
            Assert.False(sincronizador.IsAtivo);

            sincronizador.RemoveObservador(observer);
            // A removed observer receives nothing, so the count stays at three.
            sincronizador.NotificaCancelamentoSincronizacao();
            Assert.Equal(3, observer.Eventos.Count);
        }
    }
}
