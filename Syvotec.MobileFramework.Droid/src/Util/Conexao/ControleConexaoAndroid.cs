/*
 * Reports whether the device has a connected active network by looking up the ConnectivityManager
 * under the service name given to the constructor.
 */
using System;
using Android.Content;
using Android.Net;

namespace Syvotec.MobileFramework.Droid.Util.Conexao
{
    public class ControleConexaoAndroid
    {
        private Context _context;
        private String _servicoConexao;

        public ControleConexaoAndroid(Context context, String connectivityService)
        {
            this._context = context;
            this._servicoConexao = connectivityService;
        }

        public bool InternetEstaDisponivel()
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)this._context.GetSystemService(_servicoConexao);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
            // When there is no active network the NetworkInfo is null, which counts as offline;
            // otherwise its IsConnected value decides.
            return activeNetworkInfo != null && activeNetworkInfo.IsConnected;
        }
    }
}
