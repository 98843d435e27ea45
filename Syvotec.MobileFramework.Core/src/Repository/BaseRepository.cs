using Newtonsoft.Json;
using Syvotec.MobileFramework.Core.Configuracoes;
using Syvotec.MobileFramework.Core.Modelo.POCO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;


namespace Syvotec.MobileFramework.Core.Repository
{
    /// <summary>
    /// Classe Resposanvel por conter os métodos de comunicações com o WebService Rest Json
    /// </summary>
    /// <typeparam name="POCO">Tipo da Entidade que nossa classe fará a comunicação</typeparam>
    public abstract class BaseRepository<POCO> : IRepository<POCO>
       where POCO : BasePOCO
    {
        /// <summary>
        /// Instancia de nosso HttpClient, que ficará responsável por fazer as chamadas http no Client
        /// </summary>
        protected HttpClient _client;

        /// <summary>
        /// Variaveis responsáveis por armazenar as rotas de acesso aos métodos de serviço do WebService
        /// </summary>
        protected string REST_URL_INSERE;
        protected string REST_URL_REMOVE;
        protected string REST_URL_ATUALIZA;
        protected string REST_URL_BASE;
        protected string REST_URL_LISTA;
        protected string REST_URL_BUSCAPORID;

        protected JsonSerializerSettings _microsoftDateFormatSettings;

        /// <summary>
        /// Método construtor da classe
        /// </summary>
        public BaseRepository()
        {
            // Each repository instance owns its own HttpClient, and nothing here disposes it.
            _client = new HttpClient();

            // Responses larger than 25,600,000 bytes make the read fail with an exception instead
            // of being buffered.
            _client.MaxResponseContentBufferSize = 25600000; // 25 MB

            //Verificar se esta preenchida as informações de local do service 
            REST_URL_INSERE = REST_URL_REMOVE = REST_URL_ATUALIZA = REST_URL_BASE = REST_URL_LISTA = REST_URL_BUSCAPORID = AppConfig.UrlWebService;

            //Verificar se o valor foi preenchido corretamente
            if (string.IsNullOrEmpty(REST_URL_BASE) || string.IsNullOrWhiteSpace(REST_URL_BASE))
                throw new Exception("URL do WebService inválida");

            // Dates travel as "\/Date(ticks)\/" in both directions, so the service has to use the
            // same Microsoft date format.
            _microsoftDateFormatSettings = new JsonSerializerSettings
            {
                DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
            };
        }


        #region Métodos

        /// <summary>
        /// Atualiza a entidade no servidor remoto
        /// </summary>
        /// <param name="objeto">Entidade que será modificado no repositório</param>
        /// <returns>retorna a entidade atualizada ou null caso a atualização não tenha ocorrido</returns>
        public virtual async Task<POCO> Atualiza(POCO objeto)
        {
            var response = await Serializaobjeto(objeto, REST_URL_ATUALIZA);

            // Any non-success status gives null instead of an exception; network errors and
            // invalid JSON still throw.
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<POCO>(content, _microsoftDateFormatSettings);
            }

            return null;
        }

        /// <summary>
        /// Pesquisa uma entidade por id, no servidor remotoi
        /// </summary>
        /// <param name="objeto">Entidade que será pesquisado no repositório</param>
        /// <returns>retorna a entidade pesquisa ou null caso esteja ok</returns>
        public virtual async Task<POCO> BuscaPorId(POCO objeto)
        {
            var response = await Serializaobjeto(objeto, REST_URL_BUSCAPORID);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<POCO>(content, _microsoftDateFormatSettings);
            }

            return null;
        }

        /// <summary>
        /// Insere uma nova entidade no repositorio
        /// </summary>
        /// <param name="objeto">Entidade que será inserida no repositório</param>
        /// <returns>retorna a entidade inserida ou null caso esteja ok</returns>
        public virtual async Task<POCO> Insere(POCO objeto)
        {
            var response = await Serializaobjeto(objeto, REST_URL_INSERE);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<POCO>(content, _microsoftDateFormatSettings);
            }

            return null;
        }

        /// <summary>
        /// Pesquisa todos os registros de uma entidade no serividor remoto
        /// </summary>
        /// <returns>retorna a lista de entidades</returns>
        public virtual async Task<IList<POCO>> Lista()
        {
            // The route is passed through string.Format with an empty argument, so a "{0}"
            // placeholder in the route is removed; literal braces would make Format throw.
            var uri = new Uri(string.Format(REST_URL_LISTA, string.Empty));

            var response = await _client.GetAsync(uri);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<IList<POCO>>(content, _microsoftDateFormatSettings);
            }

            return null;
        }

        /// <summary>
        /// Remove a entidade no repositorio
        /// </summary>
        /// <param name="objeto">Entidade que será removida no repositório</param>
        /// <returns>retorna true caso a entidade tenha sido removida com sucesso ou false caso não tenha conseguido remover</returns>
        public virtual async Task<bool?> Remove(POCO objeto)
        {
            var response = await Serializaobjeto(objeto, REST_URL_REMOVE);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                // The body has to be a JSON boolean or null; an empty body deserializes to null,
                // the same result as an HTTP failure.
                return JsonConvert.DeserializeObject<bool?>(content, _microsoftDateFormatSettings);
            }

            return null;
        }
        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// Every operation except Lista sends the whole entity as a UTF-8 JSON POST, removal and
        /// search by id included.
        /// </summary>
        protected virtual async Task<HttpResponseMessage> Serializaobjeto(POCO objeto, string URL)
        {
            string json = JsonConvert.SerializeObject(objeto, _microsoftDateFormatSettings);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(URL, string.Empty));

            return await _client.PostAsync(uri, content);
        }
        #endregion
    }
}
