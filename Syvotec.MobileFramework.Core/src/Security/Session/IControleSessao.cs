#region Using
#endregion

namespace Syvotec.MobileFramework.Core.Security.Session
{
    /// <summary>
    /// Login session contract; each platform implements it on its own preference storage.
    /// </summary>
    public interface IControleSessao
    {
        /// <summary>
        /// Verifica se um usuário está logado
        /// </summary>
        /// <returns>True/False</returns>
        bool IsUsuarioLogado();

        /// <summary>
        /// Loga o usuário guardando o id do mesmo no preference
        /// </summary>
        /// <param name="usuarioId">ID do usuário Logando</param>
        /// <param name="usuario">Login do usuário que está logando</param>
        /// <param name="senha">Senha do usuário que está logando</param>
        void Logar(int usuarioId, string usuario, string senha);

        /// <summary>
        /// Excluí o alor do preference onde armazenas sessão do usuario logando
        /// </summary>
        void Logout();

        /// <summary>
        /// Obtém o ID do usuário logado
        /// </summary>
        /// <returns></returns>
        int GetIdUsuario();
    }
}
