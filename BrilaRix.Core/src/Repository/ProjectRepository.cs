using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using System.Net.Http;

namespace BrilaRix.Core.Repository
{
    public class ProjectRepository : EPMBaseRepository<Modelo.POCO.Project>
    {
        public ProjectRepository()
        {
            // Appends the endpoint to REST_URL_LISTA, so the base Lista posts to GetAllProjects.
            REST_URL_LISTA += "/Service.svc/GetAllProjects";
            // Sync can take long, so the client timeout is raised to five minutes; the client takes
            // no property change once it has sent a request, so this is done here, once.
            _client.Timeout = new TimeSpan(0, 5, 0); //Setando 5 minutos de tempo limite para realizar a sincronização dos projetos.
        }

        public virtual async Task<IList<Project>> ListaProjetosFavoritos(IList<Modelo.POCO.Project> projetosFavoritos)
        {
            // Clears the heavy detail fields of the caller's own objects before sending, so the
            // request carries only what identifies each project.
            foreach (var item in projetosFavoritos)
            {
                item.Tasks = null;
                item.Team = null;
                item.Cost = null;
                item.Schedule = null;

                if (item.Settings != null)
                {
                    // A null TimeToUpdate is replaced with 0 before serialisation.
                    if (item.Settings.TimeToUpdate == null)
                        item.Settings.TimeToUpdate = 0;
                }
            }

            //definindo a url que vai ser passado para o give
            var uri = new Uri(string.Format(REST_URL_BASE + "/Service.svc/GetUserFavoriteProjects", string.Empty));
            // criar um stringContent com o objeto acesso e convertendo para a uri.
            var stringContent = new StringContent(JsonConvert.SerializeObject(projetosFavoritos, _microsoftDateFormatSettings), Encoding.UTF8, "application/json");
            //criar uma response com o client posstando na url
            var response = await _client.PostAsync(uri, stringContent);
            if (response.IsSuccessStatusCode)
            {
                //transformando o response em string
                var content = await response.Content.ReadAsStringAsync();
                //retornando a lista em formato list.
                return JsonConvert.DeserializeObject<IList<Project>>(content, _microsoftDateFormatSettings);
            }
            
            // A non-success status returns null; SincronizaProjetosFavoritos then throws.
            return null;
        }
    }
}
