using Syvotec.MobileFramework.Core.Exceptions;
using Syvotec.MobileFramework.Core.Extensions;
using Syvotec.MobileFramework.Core.Repository;
using Syvotec.MobileFramework.Utilitarios.Seguranca;
using BrilaRix.Core.Modelo.Parametros;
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
        /// The session ends and sync is cancelled before the local database is removed.
        /// </summary>
        public void Logout()
        {
            ProjectService _service = new ProjectService();
            ControleSessao.Instance.Logout();
            SincronizadorDados.Instance.CancelaSincronizacao();
            _service.RemoveBancoLocal();
        }
    }
}
