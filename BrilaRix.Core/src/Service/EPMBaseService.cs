/*
 * Makes the service's write and lookup calls send the current session settings with each entity.
 * Each of the five overrides stamps ControleSessao's settings on the entity, then hands it to the
 * base service. Each POCO used with this class must implement ISettings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Syvotec.MobileFramework.Core.Exceptions;
using Syvotec.MobileFramework.Core.Repository;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Util.Session;
using BrilaRix.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Service;

namespace BrilaRix.Core.Service
{
    public abstract class EPMBaseService<POCO, Repository> : BaseService<POCO, Repository>
        where POCO : BasePOCO, new()
        where Repository : BaseRepository<POCO>, new()
    {
        /// <summary>
        /// Overwrites any settings the object already carries with the current session's settings.
        /// </summary>
        protected void SetDadosAcesso(ISettings objeto)
        {
            objeto.Settings = ControleSessao.Instance.GetSettings();
        }

        protected override Task<POCO> Atualiza(POCO entidade)
        {
            // The cast throws InvalidCastException when POCO does not implement ISettings, before
            // any request is made.
            SetDadosAcesso((ISettings)entidade);
            return base.Atualiza(entidade);
        }

        protected override Task<POCO> Insere(POCO entidade)
        {
            SetDadosAcesso((ISettings)entidade);
            return base.Insere(entidade);
        }

        public override Task<POCO> BuscaPorId(POCO objeto)
        {
            SetDadosAcesso((ISettings)objeto);
            return base.BuscaPorId(objeto);
        }

        public override Task<bool?> Remove(POCO entidade)
        {
            SetDadosAcesso((ISettings)entidade);
            return base.Remove(entidade);
        }

        public override Task<POCO> Salva(POCO entidade)
        {
            SetDadosAcesso((ISettings)entidade);
            return base.Salva(entidade);
        }
    }
}
