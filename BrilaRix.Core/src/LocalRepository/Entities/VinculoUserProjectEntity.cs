/*
 * Link row joining one project to one team member, with one row per membership.
 */
#region Namespaces

using SQLite.Net.Attributes;
using System;

#endregion

namespace BrilaRix.Core.LocalRepository.Entities
{
    public class VinculoUserProjectEntity
    {
        /// <summary>
        /// Unlike the other rows, this one has an int key assigned by SQLite rather than a Guid
        /// from BaseEntity.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get;
            set;
        }

        public Guid IdProject
        {
            get;
            set;
        }

        public Guid IdUser
        {
            get;
            set;
        }
    }
}
