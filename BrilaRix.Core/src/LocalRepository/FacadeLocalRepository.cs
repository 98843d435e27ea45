/*
 * Gives static access to one shared, lazily created ProjectLocalRepository for favourite projects.
 * Saving replaces the whole local store: the database is removed, a fresh repository is created
 * and each project is inserted. RemoveBancoLocal is a platform hook that must be assigned before
 * any save or removal.
 */
using System;
using System.Collections.Generic;
using BrilaRix.Core.Modelo.POCO;

namespace BrilaRix.Core.LocalRepository
{
    public class FacadeLocalRepository
    {

        /// <summary>
        /// Null until first use and set back to null by RemoveBanco, so the next read opens a new
        /// repository against the recreated database.
        /// </summary>
        static ProjectLocalRepository _projectLocalRepository;

        public static IRemoveBancoLocal RemoveBancoLocal { get; set; }

        public static IList<Project> ListaProjetosFavoritos()
        {
            if (_projectLocalRepository == null)
            {
                _projectLocalRepository = new ProjectLocalRepository();
            }
            return _projectLocalRepository.Lista();
        }

        public static Project BuscaProjetoPorGuid(Guid guid)
        {
            if (_projectLocalRepository == null)
            {
                _projectLocalRepository = new ProjectLocalRepository();
            }
            return _projectLocalRepository.BuscaPorId(guid);
        }

        public static void SalvaProjetosFavoritos(IList<Project> projetos)
        {
            // The old rows are dropped first, so after a save the store holds exactly the given
            // list.
            RemoveBanco();
            _projectLocalRepository = new ProjectLocalRepository();
            foreach (Project projeto in projetos)
            {
                _projectLocalRepository.Insere(projeto);
            }
        }

        public static void RemoveBanco()
        {
            _projectLocalRepository = null;
            // Throws a NullReferenceException if no IRemoveBancoLocal has been assigned.
            RemoveBancoLocal.Remove();
        }
    }
}
