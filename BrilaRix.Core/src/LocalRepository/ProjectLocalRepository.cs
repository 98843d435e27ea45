/*
 * Stores projects in the local SQLite database together with their tasks, owner and team. It uses
 * a task repository, a user repository and a link table. Reads fill in the team from the link rows
 * and attach the tasks by project id. Inserts first write the tasks and owner, then the project
 * row, then one user row and one link row for each team member.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Converter;
using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace BrilaRix.Core.LocalRepository
{
    public class ProjectLocalRepository : BaseLocalRepository<Project, ProjectEntity, ProjectConverter>
    {
        #region Construtor

        public ProjectLocalRepository()
        {
            // Cria a tabela para guardar os projetos
            _banco.CreateTable<ProjectEntity>();
            // The link table is created here because only this repository reads and writes project
            // memberships.
            _banco.CreateTable<VinculoUserProjectEntity>();

            _taskRepository = new TaskLocalRepository();
            _userRepository = new UserLocalRepository();
        }

        #endregion

        #region Variaveis
        /// <summary>
        /// Created once in the constructor and reused by every lookup and insert. PreencheEquipe
        /// still opens its own user repository on each call.
        /// </summary>
        TaskLocalRepository _taskRepository;
        UserLocalRepository _userRepository;
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Busca os integrantes do projeto e preenche a propriedade Team
        /// </summary>
        /// <param name="project"></param>
        void PreencheEquipe(Project project)
        {
            var query = _banco.Table<VinculoUserProjectEntity>()
                              .Where(vinculo => vinculo.IdProject.Equals(project.Guid));

            // Team is replaced with a new list even when there are no link rows, so a project with
            // no members gets an empty list rather than null.
            if (query != null)
            {
                var lista = query.ToList();
                UserLocalRepository repository = new UserLocalRepository();
                project.Team = new List<User>();

                foreach (var item in lista)
                {
                    User user = new User();
                    user.Guid = item.IdUser;
                    // Each member is loaded by a separate user lookup, so a team of n members
                    // costs n extra queries.
                    user = repository.BuscaPorId(user);
                    project.Team.Add(user);
                }
            }
        }

        #endregion

        #region Metodos Publicos

        

        /// <summary>
        /// Both overloads add the team and tasks after the base lookup. Tasks comes back null when
        /// the project has none, because that is what BuscaPorIdProjeto returns for no rows.
        /// </summary>
        public override Project BuscaPorId(Guid Id)
        {
            Project project = base.BuscaPorId(Id);

            if (project != null)
            {
                PreencheEquipe(project);
                project.Tasks = _taskRepository.BuscaPorIdProjeto(project.Guid);
            }

            return project;
        }

        public override Project BuscaPorId(Project objeto)
        {
            Project project = base.BuscaPorId(objeto);

            if (project != null)
            {
                PreencheEquipe(project);
                project.Tasks = _taskRepository.BuscaPorIdProjeto(project.Guid);
            }

            return project;
        }

        /// <summary>
        /// Sets the task's project Guid before inserting, so the stored row always points at the
        /// project being saved.
        /// </summary>
        void InsereTask(Guid guidProject, Task task)
        {
            task.GuidProject = guidProject;
            _taskRepository.Insere(task);
        }

        /// <summary>
        /// Insere um usuario a um projeto
        /// </summary>
        /// <param name="IdProject"></param>
        /// <param name="user"></param>
        void SalvaUsuario(Guid IdProject, User user)
        {
            VinculoUserProjectEntity vinculo = new VinculoUserProjectEntity();
            // The user is always given a new Guid and inserted as a new row, so adding the same
            // person to two projects stores two separate user rows.
            user.Guid = Guid.NewGuid();
            vinculo.IdProject = IdProject;
            vinculo.IdUser = user.Guid;

            _userRepository.Insere(user);
            _banco.Insert(vinculo);
        }

        /// <summary>
        /// Tasks and Team must not be null, since both are iterated without a check.
        /// </summary>
        public override void Insere(Project project)
        {
            // Insere a lista de tasks do projeto e o responsavel
            foreach (var item in project.Tasks)
            {
                InsereTask(project.Guid, item);
            }

            if (project.Owner != null)
            {
                // The owner must get its Guid before base.Insere, because ProjectConverter writes
                // IdOwner from it. An empty Guid would be saved as no owner.
                project.Owner.Guid = Guid.NewGuid();
                _userRepository.Insere(project.Owner);
            }

            // The project row is written after the tasks and owner, but before the links, which
            // take project.Guid.
            base.Insere(project);

            // Insere o vinculo entre usuarios do projeto
            foreach (User user in project.Team)
            {
                SalvaUsuario(project.Guid, user);
            }
        }

        /// <summary>
        /// Returns every stored project, each with its team and tasks filled in the same way as
        /// BuscaPorId.
        /// </summary>
        public IList<Project> Lista()
        {
            var query = _banco.Table<ProjectEntity>();

            if (query != null && query.Count() > 0)
            {
                var lista = query.ToList();
                var ret = new List<Project>();

                foreach (var item in lista)
                {
                    var project = _converter.EntityToPOCO(item);
                    PreencheEquipe(project);
                    project.Tasks = _taskRepository.BuscaPorIdProjeto(project.Guid);
                    ret.Add(project);
                }

                return ret;
            }

            // An empty table yields null rather than an empty list, so callers must check for
            // null.
            return null;
        }

        #endregion

    }
}
