/*
 * Shows blocking error dialogs for a Fragment or an Activity, with or without a title. Each dialog
 * offers two choices: "Try Again" reloads the current screen, and "Close App" ends the process.
 * The Fragment overloads go through the host Activity, both to build the dialog and to reload.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace BrilaRix.Droid.Util
{
    public class EPMFastDroidUtil
    {
        public static void ExibeDialogErro(Fragment pagina, string mensagem)
        {
            var builder = new AlertDialog.Builder(pagina.Activity);
            builder.SetMessage(mensagem);

            // The dialog is built from the Activity, so the reload acts on that Activity; the
            // overload below takes the Fragment route to the same place.
            builder.SetPositiveButton("Try Again", (sendAlert, args) => RecarregaPaginaAtual(pagina.Activity));
            // KillProcess targets this app's own pid, and Environment.Exit follows it as a second
            // way to end the runtime.
            builder.SetNegativeButton("Close App", (sendAlert, args) => { Process.KillProcess(Process.MyPid()); System.Environment.Exit(0); });

            // The builder can be set up on any thread, but creating and showing the dialog is
            // posted to the UI thread, so callers on background threads can use these methods.
            pagina.Activity.RunOnUiThread(() =>
            {
                AlertDialog dialog = builder.Create();
                // A touch outside does not dismiss the dialog, so the user has to pick one of the
                // two buttons.
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Show();
            });
        }

        public static void ExibeDialogErro(Fragment pagina, string titulo, string mensagem)
        {
            var builder = new AlertDialog.Builder(pagina.Activity);
            builder.SetTitle(titulo);
            builder.SetMessage(mensagem);

            builder.SetPositiveButton("Try Again", (sendAlert, args) => RecarregaPaginaAtual(pagina));
            builder.SetNegativeButton("Close App", (sendAlert, args) => { Process.KillProcess(Process.MyPid()); System.Environment.Exit(0); });

            pagina.Activity.RunOnUiThread(() =>
            {
                AlertDialog dialog = builder.Create();
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Show();
            });
        }

        public static void ExibeDialogErro(Activity pagina, string mensagem)
        {
            var builder = new AlertDialog.Builder(pagina);
            builder.SetMessage(mensagem);

            builder.SetPositiveButton("Try Again", (sendAlert, args) => RecarregaPaginaAtual(pagina));
            builder.SetNegativeButton("Close App", (sendAlert, args) => { Process.KillProcess(Process.MyPid()); System.Environment.Exit(0); });

            pagina.RunOnUiThread(() =>
            {
                AlertDialog dialog = builder.Create();
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Show();
            });
        }

        public static void ExibeDialogErro(Activity pagina, string titulo, string mensagem)
        {
            var builder = new AlertDialog.Builder(pagina);
            builder.SetTitle(titulo);
            builder.SetMessage(mensagem);

            builder.SetPositiveButton("Try Again", (sendAlert, args) => RecarregaPaginaAtual(pagina));
            builder.SetNegativeButton("Close App", (sendAlert, args) => { Process.KillProcess(Process.MyPid()); System.Environment.Exit(0); });

            pagina.RunOnUiThread(() =>
            {
                AlertDialog dialog = builder.Create();
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Show();
            });
        }

        /// <summary>
        /// Reloads the Fragment's host Activity, not only the Fragment.
        /// </summary>
        public static void RecarregaPaginaAtual(Fragment pagina)
        {
            RecarregaPaginaAtual(pagina.Activity);
        }

        public static void RecarregaPaginaAtual(Activity pagina)
        {
            // Finishes this instance and then starts the same Intent again, so a new instance of
            // the same Activity opens with the same extras. This is how "Try Again" reruns its
            // OnCreate.
            pagina.Finish();
            pagina.StartActivity(pagina.Intent);
        }
    }
}
