/*
 * Combines server calls for projects with the local favourites store behind FacadeLocalRepository.
 * Server calls get the session settings with the password decrypted, because the session keeps it
 * encrypted. Syncing sends the local favourites, and when the server answers with projects, they
 * replace the local store.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BrilaRix.Core.Service;
using BrilaRix.Core.Repository;
using Syvotec.MobileFramework.Core.Repository;
using BrilaRix.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Exceptions;
using BrilaRix.Core.LocalRepository;
using Syvotec.MobileFramework.Utilitarios.Seguranca;
using BrilaRix.Core.Util.Session;
using BrilaRix.Core.Modelo.ValueObjects;

namespace BrilaRix.Core.Service
{
    public class ProjectService : EPMBaseService<Modelo.POCO.Project, Repository.ProjectRepository>
    {
        public void SalvaProjetosFavoritos(IList<Project> projetos)
        {
            //Salva projetos favoritos no banco local.
            FacadeLocalRepository.SalvaProjetosFavoritos(projetos);
        }

        /// <summary>
        /// Listar projects
        /// </summary>
        /// <returns>Retorna lista de projeto.</returns>
        public override async Task<IList<Project>> Lista()
        {
            Settings settings = ControleSessao.Instance.GetSettings();
            // Decrypts the password on the settings object returned by the session before it is
            // serialized into the request body.
            settings.Password = Criptografia.Descriptografa(settings.Password);
            return await _repository.Lista(settings);
        }

        /// <summary>
        /// Listar projetos favoritos
        /// </summary>
        /// <returns>Retorna lista de projetos local.</returns>
        public IList<Project> ListaProjetosFavoritosLocais()
        {
            return FacadeLocalRepository.ListaProjetosFavoritos();
        }

        /// <summary>
        /// Sincronizar projetos favoritos
        /// </summary>
        /// <returns>Retorna lista de projetos local.</returns>
        public async Task<IList<Project>> SincronizaProjetosFavoritos()
        {
            // Needs at least one stored favourite: an empty list makes the [0] access throw.
            var projetosFavoritos = ListaProjetosFavoritosLocais();
            // Only the first project carries the credentials, so the server gets them once for the
            // whole list.
            projetosFavoritos[0].Settings = ControleSessao.Instance.GetSettings();
            projetosFavoritos[0].Settings.Password = Criptografia.Descriptografa(projetosFavoritos[0].Settings.Password);

            // The repository clears Tasks, Team, Cost and Schedule on each project before posting,
            // so only identifiers and settings are sent.
            var projetos = await _repository.ListaProjetosFavoritos(projetosFavoritos);
            
            if (projetos != null && projetos.Count > 0)
            {
                // The server's list replaces all local favourites, including the details the
                // request left out.
                FacadeLocalRepository.SalvaProjetosFavoritos(projetos);
            }
            else
            {
                // A null or empty answer leaves the local store unchanged and surfaces as a plain
                // Exception for the caller to handle.
                throw new Exception();
            }
            
            return projetos;
        }

        public Project BuscaProjetoLocalPorGuid(Guid guidProject)
        {
            return FacadeLocalRepository.BuscaProjetoPorGuid(guidProject);
        }

        /// <summary>
        /// Verfica se o projetos favoritos locais se as propriedades estão preenchidas. Cost
        /// </summary>
        /// <returns></returns>
        public bool IsFavoritosLocaisPreenchidos()
        {
            IList<Project> projetoFavoritos = ListaProjetosFavoritosLocais();
            // A Cost on the first favourite is taken as the sign that a sync has filled in the
            // project details.
            if (projetoFavoritos != null && projetoFavoritos.Count > 0 && projetoFavoritos[0].Cost != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verifica se os projetos favoritos foram selecionados
        /// </summary>
        /// <returns></returns>
        public bool IsFavoritosSelecionados()
        {
            // Checks only for null, so an empty list still counts as selected.
            if (ListaProjetosFavoritosLocais() == null)
            {
                return false;
            }
            return true;
        }

        public void RemoveBancoLocal()
        {
            FacadeLocalRepository.RemoveBanco();
        }
    }
}
