using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using Syvotec.MobileFramework.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Repository;

namespace Syvotec.MobileFramework.Core.Service
{
    /// <summary>
    /// Implementação básica para o Service, aqui temos os métodos que faram as comunicações com os repositórios
    /// </summary>
    /// <typeparam name="POCO">Tipo da entidade que o service fará a comunicação</typeparam>
    /// <typeparam name="Repositorio">Tipo do Repositório que o Service em questão usará para fazer a comunicação com nosso servidor</typeparam>
    public class BaseService<POCO, Repositorio> : IService<POCO>
        where POCO : BasePOCO, new()
        where Repositorio : BaseRepository<POCO>, new()
    {
        /// <summary>
        /// Instancia do repositório generico responsável por fazer as comunicações com o webservice rest JSON
        /// </summary>
        protected Repositorio _repository;

        #region Construtor
        public BaseService()
        {
            _repository = new Repositorio();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Método responsável por persistir os dados do POCO recebido no parametro entidade,
        /// A parição de realizar a inserção ou atualização do POCO fica a cargo do próprio service analisar
        /// Caso seja uma nova entidade, realiza a inserção, caso a POCO seja persistida, realiza uma 
        /// atulização
        /// </summary>
        /// <param name="entidade">POCO que será persistido</param>
        /// <returns>Retorna o POCO persistido com possíveis modificações</returns>
        public virtual async Task<POCO> Salva(POCO entidade)
        {
            try
            {
                // An Id of 0 means the entity has never been persisted. The insert or update result
                // replaces the entity and is null when the server rejects it.
                if (entidade.Id == 0)
                    entidade = await Insere(entidade);
                else
                    entidade = await Atualiza(entidade);

                return entidade;
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the exception's stack trace to this method.
                throw ex;
            }
        }

        /// <summary>
        /// Persiste o  POCO no Servidor, remoto, e retorna o POCO do servidor remoto
        /// </summary>
        /// <param name="entidade">POCO que será persistido</param>
        /// <returns>Retorna o POCO persistido com possíveis modificações</returns>
        protected virtual async Task<POCO> Insere(POCO entidade)
        {
            try
            {
                return await _repository.Insere(entidade);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atuliza os dados do POCO Recebido no parâmetro
        /// </summary>
        /// <param name="entidade">POCO que será persistido</param>
        /// <returns>Retorna o POCO persistido com possíveis modificações</returns>
        protected virtual async Task<POCO> Atualiza(POCO entidade)
        {
            try
            {
                return await _repository.Atualiza(entidade);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Remove a entidade do repositório
        /// </summary>
        /// <param name="entidade">POCO que será removido</param>
        /// <returns>Retorna true caso esteja tenha sido removido do repositório 
        /// ou false caso esteja tenha ocorrido algum erro e não foi possivel remover o POCO</returns>
        public virtual async Task<bool?> Remove(POCO entidade)
        {
            try
            {
                return await _repository.Remove(entidade);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cosulta todos os registros não removidos do repositorio
        /// </summary>
        /// <returns>Retorna uma lista do POCO que o service contro ou null caso não tenha conseguido executar a consulta corretamente</returns>
        public virtual async Task<IList<POCO>> Lista()
        {
            try
            {
                return await _repository.Lista();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public virtual Task<POCO> BuscaPorId(POCO objeto)
        {
            // This call has no try/catch, so its exceptions reach the caller with the stack trace
            // intact.
            return _repository.BuscaPorId(objeto);
        }
    }
}
