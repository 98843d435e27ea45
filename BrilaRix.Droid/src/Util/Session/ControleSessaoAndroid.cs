/*
 * Keeps the logged-in user in a private preferences file named after the application. Logar writes
 * a logged-in flag plus the user's id, login, password, contact data, server URL and update
 * interval in one commit. IsUsuarioLogado reads the flag, and GetUsuario rebuilds a User from the
 * stored keys. GetSettings is the Settings part of that rebuilt User. Logout wipes the file.
 */
using System;
using Android.Content;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Util.Session;

namespace BrilaRix.Droid.Util.Session
{
    public class ControleSessaoAndroid : IControleSessao
    {
        private static readonly string IsLogado = "UsuarioLogado";
        private static readonly string ChaveUsuario = "User";
        private static readonly string ChavePassword = "Password";
        private static readonly string ChaveIdUsuario = "Usuario_ID";
        private static readonly string ChaveName = "Name";
        private static readonly string ChavePhone = "Phone";
        private static readonly string ChaveEmail = "Email";
        private static readonly string ChaveServerURL = "ServerURL";
        private static readonly string ChaveTimeToUpdate = "TimeToUpdate";

        private ISharedPreferences _sharedPreferences;
        private ISharedPreferencesEditor _editor;
        private Context _context;

        public ControleSessaoAndroid(Context context, string nomeAplicacao)
        {
            _context = context;
            // The file name is the app name plus "SessionPreferences". For example, "BrilaRix"
            // gives "BrilaRixSessionPreferences". Each app name therefore gets its own session
            // store.
            _sharedPreferences = _context.GetSharedPreferences(nomeAplicacao + "SessionPreferences", FileCreationMode.Private);
            // One editor is shared by every write in this class, and each writing method commits
            // before it returns.
            _editor = _sharedPreferences.Edit();
        }

        public void Logar(User usuario)
        {
            _editor.PutBoolean(IsLogado, true);
            _editor.PutString(ChaveIdUsuario, usuario.Guid.ToString());
            // When TimeToUpdate is null, the key is not written. A value from an earlier login
            // survives, unless Logout cleared it first. If no value was ever stored, GetUsuario
            // reads 0.
            if (usuario.Settings.TimeToUpdate != null)
                _editor.PutInt(ChaveTimeToUpdate, (int)usuario.Settings.TimeToUpdate);
            _editor.PutString(ChaveUsuario, usuario.Settings.User);
            _editor.PutString(ChavePassword, usuario.Settings.Password);
            _editor.PutString(ChaveName, usuario.Name);
            _editor.PutString(ChavePhone, usuario.Phone);
            _editor.PutString(ChaveEmail, usuario.Email);
            _editor.PutString(ChaveServerURL, usuario.Settings.ServerURL);
            _editor.Commit();
        }

        public bool IsUsuarioLogado()
        {
            return _sharedPreferences.GetBoolean(IsLogado, false);
        }

        public void Logout()
        {
            // Clear removes every key in this file, including the flag, so IsUsuarioLogado returns
            // false afterwards.
            _editor.Clear();
            _editor.Commit();
        }

        public User GetUsuario()
        {
            var usuario = new User();
            // Call this only while logged in. Without a stored id, GetString returns null and the
            // Guid constructor throws.
            usuario.Guid = new Guid(_sharedPreferences.GetString(ChaveIdUsuario, null));
            // A missing interval reads as 0, not null.
            usuario.Settings.TimeToUpdate = _sharedPreferences.GetInt(ChaveTimeToUpdate, 0);
            usuario.Settings.User = _sharedPreferences.GetString(ChaveUsuario, null);
            usuario.Settings.Password = _sharedPreferences.GetString(ChavePassword, null);
            usuario.Email = _sharedPreferences.GetString(ChaveEmail, null);
            usuario.Name = _sharedPreferences.GetString(ChaveName, null);
            usuario.Phone = _sharedPreferences.GetString(ChavePhone, null);
            usuario.Settings.ServerURL = _sharedPreferences.GetString(ChaveServerURL, null);
            return usuario;
        }

        /// <summary>
        /// Builds a whole User just to return its Settings, so it has the same logged-in
        /// precondition as GetUsuario.
        /// </summary>
        public Settings GetSettings()
        {
            return GetUsuario().Settings;
        }
    }
}
