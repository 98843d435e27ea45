/*
 * Marks a task complete on the server, optionally with an image. The image bytes are widened to
 * ints, and the session settings are attached with the password decrypted. The repository then
 * posts the task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Syvotec.MobileFramework.Core.Exceptions;
using Syvotec.MobileFramework.Core.Repository;
using Syvotec.MobileFramework.Utilitarios.Seguranca;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using BrilaRix.Core.Util.Session;

namespace BrilaRix.Core.Service
{
    public class TaskService : EPMBaseService<Modelo.POCO.Task, Repository.TaskRepository>
    {
        /// <summary>
        /// Atualizar task para completo
        /// </summary>
        /// <param name="task"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public async Task<Modelo.POCO.Task> CompleteTask(Modelo.POCO.Task task, byte[] image)
        {
            if (image != null)
            {
                // Each byte becomes an int from 0 to 255, e.g. {0x01, 0xFF} gives {1, 255}. A null
                // image leaves task.Image as it was.
                task.Image = image.Select(b => (int)b).ToArray();
            }
            task.Settings = ControleSessao.Instance.GetSettings();
            task.Settings.Password = Criptografia.Descriptografa(task.Settings.Password);
            var atualiza = await _repository.Atualiza(task);
            if (atualiza != null)
            {
                // The caller's task is flagged only when the server answered successfully. The
                // server's copy, or null, is what gets returned.
                task.IsCompleted = true;
            }
            return atualiza;
        }
    }
}
