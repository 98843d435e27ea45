/*
 * Base for every stored row type, giving each a Guid primary key in SQLite.
 */
using System;
using SQLite.Net.Attributes;

namespace BrilaRix.Core.LocalRepository.Entities
{
    public abstract class BaseEntity
    {
        [PrimaryKey]
        public virtual Guid Id 
        { 
            get; 
            set; 
        }
    }
}
