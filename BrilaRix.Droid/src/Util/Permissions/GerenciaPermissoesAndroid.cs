/*
 * Asks for runtime permissions on external storage and contacts. The Context passed in must be an
 * Activity, because each request casts it. PedirPermissoesAplicativo checks storage first; if
 * storage is missing, contacts is asked in the same request. If storage is already granted,
 * contacts is asked alone, and only when it is still missing.
 */
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.Content;
using Android.Support.V4.App;

namespace BrilaRix.Droid.Util.Permissions
{
    public class GerenciaPermissoesAndroid
    {
        /// <summary>
        /// The Activity's permission result callback gets these codes back: 1 means a storage
        /// request, which may carry contacts too, and 0 means contacts alone.
        /// </summary>
        private const int RequestStorageId = 0x1;
        private const int RequestContactsId = 0x0;

        private readonly Context _context;
        private readonly string[] PermissionsStorage = {Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage };
        private readonly string[] PermissionsContacts = { Manifest.Permission.ReadContacts };

        public GerenciaPermissoesAndroid (Context context)
        {
            _context = context;
        }

        public void PedirPermissoesAplicativo()
        {
            PedirPermissaoArmazenamento();
            PedirPermissaoContatos();
        }

        /// <summary>
        /// Android takes one request at a time and drops one made while another is pending, so
        /// contacts is asked with storage, and alone only once storage is granted.
        /// </summary>
        private void PedirPermissaoArmazenamento()
        {
            // WriteExternalStorage alone decides whether storage is missing; ReadExternalStorage
            // is only asked along with it.
            if (ContextCompat.CheckSelfPermission(_context, Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                ActivityCompat.RequestPermissions((Activity)_context, PermissionsStorage.Concat(PermissionsContacts).ToArray(), RequestStorageId);
        }

        private void PedirPermissaoContatos()
        {
            // The storage check is repeated here. When storage is not yet granted, the request
            // above already covers contacts, and a second request would be dropped.
            if (ContextCompat.CheckSelfPermission(_context, Manifest.Permission.WriteExternalStorage) == Permission.Granted
                && ContextCompat.CheckSelfPermission(_context, Manifest.Permission.ReadContacts) != Permission.Granted)
                ActivityCompat.RequestPermissions((Activity)_context, PermissionsContacts, RequestContactsId);
        }
    }
}
