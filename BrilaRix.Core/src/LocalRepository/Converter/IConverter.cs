/*
 * Defines the two-way mapping contract between a domain object and the row type stored in the
 * local database.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using System;

#endregion

namespace BrilaRix.Core.LocalRepository.Converter
{
    public interface IConverter<POCO, Entity>
        where POCO: Syvotec.MobileFramework.Core.Modelo.POCO.BasePOCO
        where Entity: BaseEntity
    {
        POCO EntityToPOCO(Entity input);

        Entity POCOToEntity(POCO input);
    }
}
