using Syvotec.MobileFramework.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Repository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BrilaRix.Core.Modelo.ValueObjects;
using Syvotec.MobileFramework.Core.Exceptions;

namespace BrilaRix.Core.Repository
{
    public abstract class EPMBaseRepository<POCO> : BaseRepository<POCO>
        where POCO : BasePOCO
    {
        /// <summary>
        /// Posts the access settings as JSON to REST_URL_LISTA; a non-success status returns null
        /// rather than throwing.
        /// </summary>
        public virtual async Task<IList<POCO>> Lista(BrilaRix.Core.Modelo.ValueObjects.Settings acesso)
        {
            // string.Format with an empty argument drops any {0} placeholder in the URL.
            var uri = new Uri(string.Format(REST_URL_LISTA, string.Empty));
            // criar um stringContent com o objeto acesso e convertendo para a uri.
            var stringContent = new StringContent(JsonConvert.SerializeObject(acesso), Encoding.UTF8, "application/json");
            //criar uma response com o client posstando na url
            var response = await _client.PostAsync(uri, stringContent);
            if (response.IsSuccessStatusCode)
            {
                //transformando o response em string
                var content = await response.Content.ReadAsStringAsync();
                //retornando a lista em formato list.
                return JsonConvert.DeserializeObject<IList<POCO>>(content, _microsoftDateFormatSettings);
            }
            return null;
        }
    }
}
