/*
 * Database row for a task, linked to its project through the IdProject column.
 */
#region Namespaces

using SQLite.Net.Attributes;
using System;

#endregion

namespace BrilaRix.Core.LocalRepository.Entities
{
    public class TaskEntity:BaseEntity
    {
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Raw image bytes. The domain object holds them as ints, and TaskConverter converts
        /// between the two.
        /// </summary>
        public byte[] Image
        {
            get;
            set;
        }

        public bool IsCompleted
        {
            get;
            set;
        }

        public DateTime StartDate
        {
            get;
            set;
        }

        public DateTime FinishDate
        {
            get;
            set;
        }

        public DateTime ActualFinishDate
        {
            get;
            set;
        }

        /// <summary>
        /// Marked NotNull for SQLite. TaskLocalRepository.BuscaPorIdProjeto filters on this column
        /// to collect a project's tasks.
        /// </summary>
        [NotNull]
        public Guid IdProject
        {
            get;
            set;
        }

        #region Schedule

        public int Variation
        {
            get;
            set;
        }

        public DateTime Baseline
        {
            get;
            set;
        }

        #endregion

        public bool IsMilestone
        {
            get;
            set;
        }

        public DateTime Forecast
        {
            get;
            set;
        }
    }
}
