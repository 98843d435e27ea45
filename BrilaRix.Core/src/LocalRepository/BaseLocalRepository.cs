/*
 * Stores POCO objects in a local SQLite database by turning each one into an Entity row through a
 * Converter. Each repository instance opens its own connection at the platform and path given by
 * Config. Inserts and updates convert the POCO first and then write the row. Lookups and deletes
 * go by the POCO's Guid as the primary key.
 */
using System;
using SQLite.Net.Interop;
using BrilaRix.Core.Util;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.LocalRepository.Converter;
using SQLite.Net;

namespace BrilaRix.Core.LocalRepository
{
    public abstract class BaseLocalRepository<POCO, Entity, Converter> : ILocalRepository<POCO, Entity, Converter>
        where POCO : BaseGuidPOCO
        where Entity : Entities.BaseEntity, new()
        where Converter : IConverter<POCO, Entity>, new()
    {
        /// <summary>
        /// One converter per repository, created through the new() constraint, maps in both
        /// directions: POCOToEntity for writes and EntityToPOCO for reads.
        /// </summary>
        protected Converter _converter;
        protected SQLiteConnection _banco;             

        public BaseLocalRepository()
        {
            _converter = new Converter();
            // The connection opens when the repository is constructed, so creating a new instance
            // also opens a new connection to the same database file.
            _banco = new SQLiteConnection(Config.SQLitePlatform, Config.CaminhoBancoDadosLocal);
        }

        public virtual void Insere(POCO objeto)
        {
            Entity entity = _converter.POCOToEntity(objeto);
            _banco.Insert(entity);
        }

        public virtual void Atualiza(POCO objeto)
        {
            Entity entity = _converter.POCOToEntity(objeto);
            _banco.Update(entity);
        }

        public virtual POCO BuscaPorId(Guid Id)
        {
            // Find gives null when no row matches, so a missing row returns the default value.
            Entity entity = _banco.Find<Entity>(Id);
            if (entity == null)
            {
                 return default(POCO);
            }

            return _converter.EntityToPOCO(entity);
        }

        /// <summary>
        /// Same lookup as the Guid overload, with the key taken from objeto.Guid; a null objeto
        /// throws before the query runs.
        /// </summary>
        public virtual POCO BuscaPorId(POCO objeto)
        {
            Entity entity = _banco.Find<Entity>(objeto.Guid);
            if (entity == null)
            {
                return default(POCO);
            }

            return _converter.EntityToPOCO(entity);
        }

        public void Remove(POCO poco)
        {
            // Deletes by primary key without building an entity, so a Guid with no matching row
            // deletes nothing.
            _banco.Delete<Entity>(poco.Guid);
        }
    }
}
