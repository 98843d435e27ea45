using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using BrilaRix.Core.Modelo.POCO;

namespace BrilaRix.Core.Repository
{
    public class TaskRepository : EPMBaseRepository<Modelo.POCO.Task>
    {
        public TaskRepository()
        {
            // Raises the response buffer limit to the largest the client takes, because responses can
            // carry the task image as an int array; set once, before the client's first request.
            _client.MaxResponseContentBufferSize = int.MaxValue;  //set max buffer size to the largest the client takes.
        }

        public async override Task<Modelo.POCO.Task> Atualiza(Modelo.POCO.Task objeto)
        {
            // Replaces the update URL on this instance, so any later Atualiza call through this
            // repository also posts to this endpoint.
            REST_URL_ATUALIZA = REST_URL_BASE + "/Service.svc/PostTaskImageComplete"; //Sobreescrevendo a url do método atualizar.
            
            var content = new StringContent(JsonConvert.SerializeObject(objeto, _microsoftDateFormatSettings), Encoding.UTF8, "application/json");
            var uri = new Uri(string.Format(REST_URL_ATUALIZA, string.Empty));
            var httpResponse = await _client.PostAsync(uri, content);
            if (httpResponse.IsSuccessStatusCode)
            {
                var resultString = await httpResponse.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<Modelo.POCO.Task>(resultString, _microsoftDateFormatSettings);
            }
            return null;
        }
    }
}
