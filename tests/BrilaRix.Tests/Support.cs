using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using BrilaRix.Core.LocalRepository;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Util;
using BrilaRix.Core.Util.Session;
using BrilaRix.Droid.LocalRepository;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Plugins.Json;
using SQLite.Net.Platform.XamarinAndroid;
using Syvotec.MobileFramework.Core.Configuracoes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrilaRix.Tests
{
    /// <summary>The replacement web service, started once on a free port of 127.0.0.1.</summary>
    public sealed class WebService : IDisposable
    {
        /// <summary>
        /// Server URL given to test users by Core.Ana, not the address the process listens on.
        /// </summary>
        public const string Site = "https://projects.example/pwa";
        private readonly Process _process;
        public string Url { get; }

        public WebService()
        {
            // Port 0 lets the service pick a free port, which it must report as its first line of
            // standard output.
            _process = Process.Start(new ProcessStartInfo("dotnet", "ProjectWebService.dll --port 0")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            string line = _process.StandardOutput.ReadLine() ?? throw new Exception("the web service did not start");
            // Keeps the line from the first "http" on, so any prefix is dropped; a line without
            // "http" makes IndexOf return -1 and Substring throw.
            Url = line.Substring(line.IndexOf("http", StringComparison.Ordinal));
        }

        public void Dispose()
        {
            // The service is stopped by killing it, since it is never asked to exit.
            _process.Kill();
            _process.Dispose();
        }
    }

    /// <summary>
    /// Tests marked with this collection share one WebService, created before the first of them and
    /// disposed after the last.
    /// </summary>
    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebService> { }

    /// <summary>One launch of the app on the device: the commands go in, the device's whole output comes back.</summary>
    public static class Device
    {
        public static string Run(string data, string webServiceUrl, params string[] commands) =>
            RunProgram("BrilaRixDevice.dll", data, webServiceUrl, commands);

        /// <summary>The screens printed by `screen`, in order, each from its "== Activity" line to the next command.</summary>
        public static List<string> Screens(string output)
        {
            var screens = new List<string>();
            // Splitting on "\n== " drops that marker, and the part before the first screen is
            // skipped. For "> screen\n== Main\nrows\n> quit" the one screen is "Main\nrows".
            foreach (var part in output.Split("\n== ").Skip(1))
                screens.Add(part.Split("\n> ")[0]);
            return screens;
        }

        public static string RunProgram(string program, string data, string webServiceUrl, params string[] commands)
        {
            var start = new ProcessStartInfo("dotnet", program)
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // The device program reads its data folder, contacts file, picture file and web
            // service URL from these variables.
            start.Environment["DEVICE_DATA"] = data;
            start.Environment["DEVICE_CONTACTS"] = Path.Combine(AppContext.BaseDirectory, "contacts.json");
            start.Environment["DEVICE_PICTURE"] = Path.Combine(AppContext.BaseDirectory, "picture.jpg");
            start.Environment["BRILARIX_WEBSERVICE_URL"] = webServiceUrl;
            using var process = Process.Start(start);
            var output = new StringBuilder();
            // Both streams feed one buffer from separate threads, hence the lock; lines from the
            // two streams may interleave. At end of stream Data is null and an empty line is
            // added.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            foreach (var command in commands)
                process.StandardInput.WriteLine(command);
            // "quit" and closing input let the program end even when the commands don't.
            process.StandardInput.WriteLine("quit");
            process.StandardInput.Close();
            // After 120000 ms (two minutes) the program is killed; the plain WaitForExit then
            // waits for the exit and the last output events.
            if (!process.WaitForExit(120000))
                process.Kill();
            process.WaitForExit();
            lock (output) return output.ToString();
        }

        public static string NewDataFolder()
        {
            // A new GUID per call gives each run its own folder; nothing here deletes it.
            string path = Path.Combine(Path.GetTempPath(), "brilarix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>An in-memory session, standing where the Android preferences stand in the app.</summary>
    public class MemorySession : IControleSessao
    {
        public User Usuario;
        public bool IsUsuarioLogado() => Usuario != null;
        public void Logar(User user) => Usuario = user;
        public void Logout() => Usuario = null;
        public User GetUsuario() => Usuario;

        /// <summary>A new object on each call, as the preferences give.</summary>
        public Settings GetSettings() => Usuario == null ? null : new Settings
        {
            ServerURL = Usuario.Settings.ServerURL, User = Usuario.Settings.User, Password = Usuario.Settings.Password, TimeToUpdate = Usuario.Settings.TimeToUpdate
        };
    }

    /// <summary>Records navigation instead of starting screens.</summary>
    public class RecordingDispatcher : IMvxViewDispatcher
    {
        public readonly List<MvxViewModelRequest> Shown = new List<MvxViewModelRequest>();
        public readonly List<IMvxViewModel> Closed = new List<IMvxViewModel>();
        /// <summary>
        /// Runs the action at once on the calling thread, so work the core posts to the UI happens
        /// before the call returns.
        /// </summary>
        public bool RequestMainThreadAction(Action action) { action(); return true; }
        public bool ShowViewModel(MvxViewModelRequest request) { Shown.Add(request); return true; }
        public bool Close(IMvxViewModel viewModel) { Closed.Add(viewModel); return true; }
    }

    /// <summary>What Setup does for the core, with a fresh local database file and an in-memory session.</summary>
    public static class Core
    {
        /// <summary>
        /// Every value set here is static, so the last Setup wins for all code that runs after it.
        /// </summary>
        public static RecordingDispatcher Setup(string url = "http://127.0.0.1:9", User usuario = null)
        {
            AppConfig.UrlWebService = url;
            Config.CaminhoBancoDadosLocal = Path.Combine(Device.NewDataFolder(), "PPMFast.db");
            Config.SQLitePlatform = new SQLitePlatformAndroid();
            FacadeLocalRepository.RemoveBancoLocal = new RemoveBancoLocalAndroid();
            // Runs after the database path, SQLite platform and remover are set, because it works
            // with that configuration.
            FacadeLocalRepository.RemoveBanco();
            ControleSessao.Instance.ControleSessaoNativo = new MemorySession { Usuario = usuario };
            var dispatcher = new RecordingDispatcher();
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterType<IMvxJsonConverter, MvxJsonConverter>();
            return dispatcher;
        }

        /// <summary>
        /// Default test user, whose settings point at WebService.Site; the password can be
        /// overridden.
        /// </summary>
        public static User Ana(string password = "ana2026") => new User
        {
            Name = "Ana Ribeiro",
            Settings = new Settings { ServerURL = WebService.Site, User = "ana", Password = password, TimeToUpdate = 1 }
        };
    }
}
