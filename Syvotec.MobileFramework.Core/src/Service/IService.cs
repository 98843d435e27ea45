using Syvotec.MobileFramework.Core.Modelo.POCO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvotec.MobileFramework.Core.Service
{
    /// <summary>
    /// Contrato para o service generico
    /// </summary>
    /// <typeparam name="POCO">Tipo da entidade que implementa a POCO 
    /// (Pocos, Classes que representam o Modelo de dados do Sistema)</typeparam>
    public interface IService<POCO> where POCO : BasePOCO
    {
        /// <summary>
        /// Método responsavel por salvar a entidade, a classe implementadora desta interface que ira controlar 
        /// como ela ficará presistida
        /// </summary>
        /// <param name="objeto">Objeto POCO que sera salvo</param>
        Task<POCO> Salva(POCO objeto);

        /// <summary>
        /// Método responsavel por Buscar da entidade POCO por Id
        /// </summary>
        /// <param name="objeto">Objeto POCO que sera pesquisado</param>
        Task<POCO> BuscaPorId(POCO objeto);

        /// <summary>
        /// Método responsavel por remove a entidade do repositório
        /// </summary>
        /// <param name="objeto">Objeto POCO que sera removido</param>
        Task<bool?> Remove(POCO objeto);

        /// <summary>
        /// Método responsavel por retornar todos os valores no repositorio
        /// </summary>
        Task<IList<POCO>> Lista();
    }
}
