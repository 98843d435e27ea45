/*
 * Session contract: log a user in or out, check whether someone is logged in, and read the current
 * user and their settings.
 */
#region Namespaces

using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;

#endregion

namespace BrilaRix.Core.Util.Session
{
    public interface IControleSessao
    {
        bool IsUsuarioLogado();

        void Logar(User user);

        void Logout();

        User GetUsuario();

        Settings GetSettings();
    }
}
