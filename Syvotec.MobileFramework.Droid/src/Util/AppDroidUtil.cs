/*
 * Shows Android error dialogs that let the user either retry, by restarting the current activity,
 * or close the app, for a Fragment (through its hosting Activity) or for an Activity. The
 * ExibeDialogErro overloads take a message and an optional title. ExibeDialogErroConexao first
 * asks ControleConexaoAndroid whether a network is connected and shows a fixed connection-error
 * dialog only when it is not. Each dialog is configured on the calling thread, then created and
 * shown through RunOnUiThread. The retry button goes through RecarregaPaginaAtual, which finishes
 * the activity and starts it again from its own Intent.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Syvotec.MobileFramework.Droid.Util.Conexao;

namespace Syvotec.MobileFramework.Droid.Util
{
    public class AppDroidUtil
    {

        public static void ExibeDialogErro(Fragment pagina, string mensagem)
        {
            // The builder uses the fragment's hosting Activity as context, so the fragment has to
            // be attached when this is called.
            AlertDialog.Builder tentativa = new AlertDialog.Builder(pagina.Activity);
            tentativa.SetMessage(mensagem);
            tentativa.SetPositiveButton("Tente Novamente", (sendAlert, args) =>
            {
                // This calls the Activity overload directly, which has the same effect as the
                // Fragment overload used by the other fragment dialogs.
                RecarregaPaginaAtual(pagina.Activity);
            });

            tentativa.SetNegativeButton("Fechar App", (sendAlert, args) =>
            {
                // Fechar App kills the current process by its own pid and then calls
                // Environment.Exit with code 0.
                Process.KillProcess(Process.MyPid());
                System.Environment.Exit(0);
            });

            // Dialogs may be requested from background threads, so the dialog is created and shown
            // on the UI thread.
            pagina.Activity.RunOnUiThread(() => tentativa.Create().Show());
        }

        public static void ExibeDialogErro(Fragment pagina, string titulo, string mensagem)
        {
            AlertDialog.Builder tentativa = new AlertDialog.Builder(pagina.Activity);
            tentativa.SetTitle(titulo);
            tentativa.SetMessage(mensagem);
            tentativa.SetPositiveButton("Tente Novamente", (sendAlert, args) => {
                RecarregaPaginaAtual(pagina);
            });

            tentativa.SetNegativeButton("Fechar App", (sendAlert, args) => {
                Process.KillProcess(Process.MyPid());
                System.Environment.Exit(0);
            });

            pagina.Activity.RunOnUiThread(() => tentativa.Create().Show());
        }

        public static void ExibeDialogErro(Activity pagina, string mensagem)
        {
            AlertDialog.Builder tentativa = new AlertDialog.Builder(pagina);
            tentativa.SetMessage(mensagem);
            tentativa.SetPositiveButton("Tente Novamente", (sendAlert, args) => {
                RecarregaPaginaAtual(pagina);
            });

            tentativa.SetNegativeButton("Fechar App", (sendAlert, args) => {
                Process.KillProcess(Process.MyPid());
                System.Environment.Exit(0);
            });

            pagina.RunOnUiThread(() => tentativa.Create().Show());
        }

        public static void ExibeDialogErro(Activity pagina, string titulo, string mensagem)
        {

            AlertDialog.Builder tentativa = new AlertDialog.Builder(pagina);
            tentativa.SetTitle(titulo);
            tentativa.SetMessage(mensagem);

            tentativa.SetPositiveButton("Tente Novamente", (sendAlert, args) =>
            {
                RecarregaPaginaAtual(pagina);
            });

            tentativa.SetNegativeButton("Fechar App", (sendAlert, args) =>
            {
                Process.KillProcess(Process.MyPid());
                System.Environment.Exit(0);
            });

            pagina.RunOnUiThread(() => tentativa.Create().Show());
        }

        public static void ExibeDialogErroConexao(Fragment pagina)
        {
            // Context.ConnectivityService is only the service name, and InternetEstaDisponivel
            // later passes it to GetSystemService.
            ControleConexaoAndroid controle = new ControleConexaoAndroid(pagina.Activity, Context.ConnectivityService);
            // When a connection is reported, the method returns without showing anything, so
            // callers can invoke it after any load failure.
            if (!controle.InternetEstaDisponivel())
            {

                AlertDialog.Builder tentativa = new AlertDialog.Builder(pagina.Activity);
                tentativa.SetTitle("Erro de Conexão");
                tentativa.SetMessage("Não foi possível carregar os dados da tela. Verifique a sua conexão com a internet e tente novamente.");
                tentativa.SetPositiveButton("Tente Novamente", (sendAlert, args) =>
                {
                    RecarregaPaginaAtual(pagina);
                });

                tentativa.SetNegativeButton("Fechar App", (sendAlert, args) =>
                {
                    Process.KillProcess(Process.MyPid());
                    System.Environment.Exit(0);
                });

                // As with the other dialogs, showing is moved to the UI thread, so this method can
                // be called from a background load.
                pagina.Activity.RunOnUiThread(() => tentativa.Create().Show());
            }
        }


        public static void ExibeDialogErroConexao(Activity pagina)
        {
            ControleConexaoAndroid controle = new ControleConexaoAndroid(pagina, Context.ConnectivityService);
            if (!controle.InternetEstaDisponivel())
            {
                AlertDialog.Builder tentativa = new AlertDialog.Builder(pagina);
                tentativa.SetTitle("Erro de Conexão");
                tentativa.SetMessage("Não foi possível carregar os dados da tela. Verifique a sua conexão com a internet e tente novamente.");
                tentativa.SetPositiveButton("Tente Novamente", (sendAlert, args) => { RecarregaPaginaAtual(pagina); });


                tentativa.SetNegativeButton("Fechar App", (sendAlert, args) =>
                {
                    Process.KillProcess(Process.MyPid());
                    System.Environment.Exit(0);
                });

                pagina.RunOnUiThread(() => tentativa.Create().Show());
            }
        }

        /// <summary>
        /// Delegates to the Activity overload with the fragment's hosting Activity, so the whole
        /// activity is restarted, not just the fragment.
        /// </summary>
        public static void RecarregaPaginaAtual(Fragment pagina)
        {
            RecarregaPaginaAtual(pagina.Activity);
        }

        public static void RecarregaPaginaAtual(Activity pagina)
        {
            // Finish runs before StartActivity, and the new instance is launched with the same
            // Intent, so it comes back with the extras the screen was first opened with.
            pagina.Finish();
            pagina.StartActivity(pagina.Intent);
        }
    }
}
