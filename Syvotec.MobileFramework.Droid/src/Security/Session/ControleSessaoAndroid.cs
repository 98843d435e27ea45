/*
 * Keeps a login session in a private Android shared-preferences file whose name is the application
 * name plus "SessionPreferences". The file holds a logged-in flag, the user id and the login.
 * Logar writes and commits these values. IsUsuarioLogado and GetIdUsuario read them back,
 * returning false and 0 when nothing is stored. Logout clears the whole file.
 */
using System;
using Android.Content;
using Syvotec.MobileFramework.Core.Security.Session;

namespace Syvotec.MobileFramework.Droid.Security.Session
{
	public class ControleSessaoAndroid : IControleSessao
	{
        private static readonly String IsLogado = "UsuarioLogado";
        private static readonly String ChaveUsuario = "Login";
        private static readonly String ChaveSenha = "Senha";
        private static readonly String ChaveIdUsuario = "Usuario_ID";

        private ISharedPreferences _sharedPreferences;
        /// <summary>
        /// One editor is created in the constructor and reused by every write, and each write
        /// method ends with Commit.
        /// </summary>
        private ISharedPreferencesEditor _editor;
        private Context _context;

        public ControleSessaoAndroid(Context context, String nomeAplicacao)
        {
            this._context = context;
            _sharedPreferences = _context.GetSharedPreferences(nomeAplicacao + "SessionPreferences", FileCreationMode.Private);
            _editor = _sharedPreferences.Edit();
        }

        public void Logar(int usuarioId, string login, string senha)
        {
            _editor.PutBoolean(IsLogado, true); //flag true usuario logado
            _editor.PutInt(ChaveIdUsuario, usuarioId);
            _editor.PutString(ChaveUsuario, login);
            // The password key is removed instead of written, so the senha argument is never
            // stored and any earlier stored value is deleted.
            _editor.Remove(ChaveSenha);
            _editor.Commit();
        }

        public Boolean IsUsuarioLogado()
        {
            return _sharedPreferences.GetBoolean(IsLogado, false);
        }

        public void Logout()
        {
            _editor.Clear();
            _editor.Commit();
        }

        public int GetIdUsuario()
        {
            // Returns 0 when no id is stored, which is also the case after Logout.
            return _sharedPreferences.GetInt(ChaveIdUsuario, 0);
        }
    }
}
