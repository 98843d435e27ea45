/*
 * Stores tasks in the local SQLite database and adds a lookup of every task that belongs to one
 * project.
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
    public class TaskLocalRepository : BaseLocalRepository<Task, TaskEntity, TaskConverter>
    {
        #region Construtor

        public TaskLocalRepository()
        {
            _banco.CreateTable<TaskEntity>();
        }

        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Filters on IdProject and converts each row. For example, a project with three stored
        /// tasks returns a list of three.
        /// </summary>
        public virtual IList<Task> BuscaPorIdProjeto(Guid IdProjeto)
        {
            var query = _banco.Table<TaskEntity>()
                              .Where(task => task.IdProject.Equals(IdProjeto));
            if (query != null && query.Count() > 0)
            {
                var lista = query.ToList();
                var ret = new List<Task>();
                foreach (var item in lista)
                {
                    ret.Add(_converter.EntityToPOCO(item));
                }
                return ret;
            }

            // No matching rows gives null, not an empty list. ProjectLocalRepository passes that
            // null straight into project.Tasks.
            return null;

        }

        #endregion
    }
}
