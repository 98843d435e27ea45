using Syvotec.MobileFramework.Core.Exceptions;
using Syvotec.MobileFramework.Core.Repository;
using Syvotec.MobileFramework.Utilitarios.Seguranca;
using BrilaRix.Core.Repository;
using BrilaRix.Core.Util.Session;
using BrilaRix.Core.Modelo.POCO;

namespace BrilaRix.Core.Service
{
    public class UserService : EPMBaseService<Modelo.POCO.User, Repository.UserRepository>
    {
        /// <summary>
        /// Encrypts the password before the session keeps it; services decrypt it when they build
        /// requests.
        /// </summary>
        public void Logar(User user)
        {
            user.Settings.Password = Criptografia.Criptografa(user.Settings.Password);
            ControleSessao.Instance.Logar(user);
        }

        /// <summary>
        /// Sync is cancelled while the session still holds the settings that SincronizadorDados
        /// reads when first created; then the session ends and the local database is removed.
        /// </summary>
        public void Logout()
        {
            ProjectService projectService = new ProjectService();
            SincronizadorDados.Instance.CancelaSincronizacao();
            ControleSessao.Instance.Logout();
            projectService.RemoveBancoLocal();
        }
    }
}
