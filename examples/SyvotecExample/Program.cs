// Example of the Syvotec framework (its Modelo, Core, Droid and Utilitarios assemblies) on the device: one activity logs a user in and out,
// shows and closes the loading indicator, checks the network, shows the error dialogs and encrypts a text.
// Type `screen` to see the dialogs, `dialog positive` to retry (the activity starts again), `network off|on`.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Syvotec.MobileFramework.Core.Security.Session;
using Syvotec.MobileFramework.Core.Util.Carrega;
using Syvotec.MobileFramework.Droid.Security.Session;
using Syvotec.MobileFramework.Droid.Util;
using Syvotec.MobileFramework.Droid.Util.Carrega;
using Syvotec.MobileFramework.Droid.Util.Conexao;
using Syvotec.MobileFramework.Utilitarios.Seguranca;

namespace SyvotecExample
{
    [Activity(Label = "Syvotec example", MainLauncher = true)]
    public class ExampleActivity : Activity
    {
        public static int Main(string[] args) => Device.Run(typeof(ExampleActivity).Assembly, args, Console.In, Console.Out);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var sessao = ControleSessao.Instance;
            sessao.ControleSessaoNativo = new ControleSessaoAndroid(this, "SyvotecExample");
            Console.WriteLine($"session before login: logged in {sessao.IsUsuarioLogado()}, id {sessao.GetIdUsuario()}");
            sessao.Logar(42, "ana", "segredo");
            Console.WriteLine($"session after login: logged in {sessao.IsUsuarioLogado()}, id {sessao.GetIdUsuario()}");
            sessao.Logout();
            Console.WriteLine($"session after logout: logged in {sessao.IsUsuarioLogado()}, id {sessao.GetIdUsuario()}");

            var carregamento = new Carregamento(new CarregamentoAndroid(this));
            carregamento.Inicia("Wait", "Loading data...");
            Console.WriteLine("loading indicator shown");
            carregamento.Finaliza();
            Console.WriteLine("loading indicator closed");

            bool conectado = new ControleConexaoAndroid(this, Context.ConnectivityService).InternetEstaDisponivel();
            Console.WriteLine($"network available: {conectado}");
            // Error dialogs may be requested from a background thread, as a failed load often is.
            System.Threading.Tasks.Task.Run(() => AppDroidUtil.ExibeDialogErro(this, "Error", "Something failed. Try again?")).Wait();
            AppDroidUtil.ExibeDialogErroConexao(this);

            string cifrado = Criptografia.Criptografa("segredo");
            Console.WriteLine($"encrypted 'segredo': {cifrado}; decrypted: {Criptografia.Descriptografa(cifrado)}");
        }
    }
}
