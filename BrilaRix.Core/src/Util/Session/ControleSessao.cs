/*
 * A process-wide singleton that forwards every session operation (current user, login state,
 * login, logout, settings) to a platform-specific IControleSessao. That implementation is supplied
 * through the write-only ControleSessaoNativo property and must be assigned before any other
 * member is called, because each method reads the field directly.
 */
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Service;
using BrilaRix.Core.Modelo.ValueObjects;

namespace BrilaRix.Core.Util.Session
{
    public class ControleSessao : IControleSessao
    {
        /// <summary>
        /// Platform implementation that receives every call; it stays null until
        /// ControleSessaoNativo is set.
        /// </summary>
        private IControleSessao _controleSessaoNativo;
        public IControleSessao ControleSessaoNativo{
            set{ _controleSessaoNativo = value; }
        }

        private static ControleSessao instance;
        /// <summary>
        /// Retorna a instancia única desta classe
        /// </summary>
        /// <value>The instance.</value>
        public static ControleSessao Instance
        {
            get
            {
                // Created lazily on first access, and the same object is returned from then on.
                if (instance == null)
                {
                    instance = new ControleSessao();
                }

                return instance;
            }
        }

        private ControleSessao() {
        }

        public User GetUsuario()
        {
            return _controleSessaoNativo.GetUsuario();
        }
        public bool IsUsuarioLogado(){
            return _controleSessaoNativo.IsUsuarioLogado();
        }
        public void Logar(User user){
            _controleSessaoNativo.Logar(user);
        }
        public void Logout(){
            _controleSessaoNativo.Logout();
        }
        public Settings GetSettings(){
            return _controleSessaoNativo.GetSettings();
        }
    }
}
