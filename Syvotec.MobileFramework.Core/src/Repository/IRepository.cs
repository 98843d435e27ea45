using Syvotec.MobileFramework.Core.Modelo.POCO;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Syvotec.MobileFramework.Core.Repository
{
    /// <summary>
    /// Contrato para um repositorio generico
    /// </summary>
    /// <typeparam name="POCO">Tipo da Entidade</typeparam>
    public interface IRepository<POCO> where POCO : BasePOCO
    {
        /// <summary>
        /// Busca o objeto por id no Repositorio remoto
        /// </summary>
        /// <param name="poco">Entidade que será pesquisado no repositório</param>
        /// <returns>retorna a entidade encontrada</returns>
        Task<POCO> BuscaPorId(POCO poco);

        /// <summary>
        /// Insere o POCO no Repositorio remoto
        /// </summary>
        /// <param name="objeto">Entidade que será inserida no repositório</param>
        /// <returns>retorna a entidade inserida</returns>
        Task<POCO> Insere(POCO objeto);


        /// <summary>
        /// Atualiza o POCO no Repositorio remoto
        /// </summary>
        /// <param name="objeto">Entidade que será atualizada no repositório</param>
        /// <returns>retorna a entidade atualizada</returns>
        Task<POCO> Atualiza(POCO objeto);

        /// <summary>
        /// Caso a entidade exita dentro do repositorio remoto, irá ser atualizaa a propiedade removido para true
        /// </summary>
        /// <param name="objeto">Entidade que será removido/desativado do repositório</param>
        /// <returns>true caso a entidade foi removido com sucesso, false caso ocorra algum problema com o remoção</returns>
        Task<bool?> Remove(POCO objeto);

        /// <summary>
        /// Método que retorna a lista da entidade no repositório remoto
        /// </summary>
        /// <returns>Colecao da entidade desejada ou null caso algum erro tenha ocorrido</returns>
        Task<IList<POCO>> Lista();
    }
}
