/*
 * Provides one lazily created shared instance that passes each session check, login, logout and
 * user-id request on to a native IControleSessao set through a write-only property. The native
 * implementation must be assigned before any of these methods is called, because each one
 * dereferences it directly.
 */
using Syvotec.MobileFramework.Core.Security.Session;

namespace Syvotec.MobileFramework.Core.Security.Session
{
    public class ControleSessao : IControleSessao
    {
        private IControleSessao _controleSessaoNativo;


        private static ControleSessao instance;

        public IControleSessao ControleSessaoNativo
        {
            // Write-only, so it can't be read back. Assigning it again switches all later calls on
            // the shared instance to the new implementation.
            set { _controleSessaoNativo = value; }
        }

        public static ControleSessao Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ControleSessao();

                }
                return instance;
            }

        }


        private ControleSessao()
        {

        }


        public bool IsUsuarioLogado()
        {
            return _controleSessaoNativo.IsUsuarioLogado();
        }

        public void Logar(int usuarioId, string usuario, string senha)
        {
            _controleSessaoNativo.Logar(usuarioId,usuario,senha);
        }

        public void Logout()
        {
            _controleSessaoNativo.Logout();
        }

        public int GetIdUsuario()
        {
            return _controleSessaoNativo.GetIdUsuario();
        }
    }
}
