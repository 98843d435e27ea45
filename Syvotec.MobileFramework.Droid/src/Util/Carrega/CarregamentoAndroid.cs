/*
 * Shows a blocking, indeterminate progress dialog behind ICarregamento. One ProgressDialog is
 * built per instance. Inicia sets its text and shows it, and Finaliza dismisses it.
 */
using Android.App;
using Android.Content;
using Syvotec.MobileFramework.Core.Util.Carrega;

namespace Syvotec.MobileFramework.Droid.Util.Carrega
{
    public class CarregamentoAndroid : ICarregamento
    {
        private ProgressDialog _progressDialog;

        public CarregamentoAndroid(Context context)
        {
            this._progressDialog = new ProgressDialog(context);
            this._progressDialog.Indeterminate = true;
        }

        public void Finaliza()
        {
            _progressDialog.Dismiss();
        }

        public void Inicia(string mensagem)
        {
            // The title is reset because the same dialog is reused, and a title from an earlier
            // two-argument call would otherwise remain.
            _progressDialog.SetTitle(string.Empty);
            _progressDialog.SetMessage(mensagem);
            // Not cancelable, so the dialog stays until Finaliza is called.
            _progressDialog.SetCancelable(false);
            _progressDialog.Show();
        }

        public void Inicia(string titulo, string mensagem)
        {
            _progressDialog.SetTitle(titulo);
            _progressDialog.SetMessage(mensagem);
            _progressDialog.SetCancelable(false);
            _progressDialog.Show();
        }
    }
}
