/*
 * Generic local repository contract for finding, inserting, updating and removing a domain object.
 * The converter parameter ties each repository to the mapping it stores through.
 */
#region Namespaces

using BrilaRix.Core.LocalRepository.Converter;
using BrilaRix.Core.LocalRepository.Entities;
using BrilaRix.Core.Modelo.POCO;
using System;

#endregion

namespace BrilaRix.Core.LocalRepository
{
    public interface  ILocalRepository<POCO, Entity, Converter> 
        where POCO: Syvotec.MobileFramework.Core.Modelo.POCO.BasePOCO
        where Entity: BaseEntity
        where Converter: IConverter<POCO, Entity>
    {
        POCO BuscaPorId(POCO objeto);

        void Insere(POCO objeto);

        void Atualiza(POCO objeto);

        void Remove(POCO poco);

    }
}
