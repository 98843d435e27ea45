// Stand-in for the app's web service: the data file's content and the rules of the three routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Modelo.ValueObjects;
using Newtonsoft.Json;
using ModelTask = BrilaRix.Core.Modelo.POCO.Task;

namespace ProjectWebService
{
    public class Person
    {
        public Guid Guid;
        public string Name, Email, Phone;
    }

    public class Login
    {
        public string User, Password;
        public Guid Person;
    }

    public class ProjectData
    {
        public Guid Guid;
        public string Name;
        public int PercentCompleted;
        public Guid Owner;
        public List<Guid> Team = new List<Guid>();
        public List<string> Access = new List<string>();   // logins that see the project without being owner or team
        public Cost Cost;
        public Schedule Schedule;
        public List<ModelTask> Tasks = new List<ModelTask>();
    }

    public class Site
    {
        public string ServerURL;
        public List<Login> Users = new List<Login>();
        public List<ProjectData> Projects = new List<ProjectData>();
    }

    public class Data
    {
        public List<Person> People = new List<Person>();
        public List<Site> Sites = new List<Site>();
    }

    /// <summary>Each route takes the request body and gives an HTTP status and, on success, the JSON answer.</summary>
    public class ProjectStore
    {
        public static readonly JsonSerializerSettings Json = new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat };

        readonly Data _data;
        readonly object _lock = new object();

        public ProjectStore(Data data)
        {
            _data = data;
            foreach (var project in data.Sites.SelectMany(s => s.Projects))
                foreach (var task in project.Tasks)
                {
                    task.GuidProject = project.Guid;
                    task.Settings = new Settings();
                }
        }

        public static ProjectStore Load(string path) => new ProjectStore(JsonConvert.DeserializeObject<Data>(File.ReadAllText(path), Json));

        public (int, string) GetAllProjects(string body)
        {
            var settings = Parse<Settings>(body);
            lock (_lock)
            {
                var (site, login) = SignIn(settings);
                if (login == null) return (401, null);
                var list = site.Projects.Where(p => MaySee(p, login)).Select(p => new Project
                {
                    Guid = p.Guid, Name = p.Name, PercentCompleted = p.PercentCompleted,
                    Owner = UserOf(p.Owner), Cost = null, Schedule = null
                }).ToList();
                return (200, JsonConvert.SerializeObject(list, Json));
            }
        }

        public (int, string) GetUserFavoriteProjects(string body)
        {
            var asked = Parse<List<Project>>(body);
            lock (_lock)
            {
                var (site, login) = SignIn(asked?.FirstOrDefault()?.Settings);
                if (login == null) return (401, null);
                var list = asked.Select(a => site.Projects.FirstOrDefault(p => p.Guid == a.Guid))
                                .Where(p => p != null && MaySee(p, login)).Distinct().Select(p => new Project
                {
                    Guid = p.Guid, Name = p.Name, PercentCompleted = p.PercentCompleted, Owner = UserOf(p.Owner),
                    Team = p.Team.Select(UserOf).ToList(), Cost = p.Cost, Schedule = p.Schedule, Tasks = p.Tasks
                }).ToList();
                return (200, JsonConvert.SerializeObject(list, Json));
            }
        }

        public (int, string) PostTaskImageComplete(string body)
        {
            var sent = Parse<ModelTask>(body);
            lock (_lock)
            {
                var (site, login) = SignIn(sent?.Settings);
                if (login == null) return (401, null);
                var task = site.Projects.Where(p => MaySee(p, login)).SelectMany(p => p.Tasks).FirstOrDefault(t => t.Guid == sent.Guid);
                if (task == null) return (404, null);
                if (!task.IsCompleted)
                {
                    task.IsCompleted = true;
                    task.ActualFinishDate = DateTime.UtcNow;
                }
                if (sent.Image != null) task.Image = sent.Image;
                return (200, JsonConvert.SerializeObject(task, Json));
            }
        }

        static T Parse<T>(string body) => JsonConvert.DeserializeObject<T>(body, Json);   // malformed JSON throws JsonException

        // The site whose URL matches and the login whose user and password match; (null, null) otherwise.
        (Site, Login) SignIn(Settings settings)
        {
            if (settings?.ServerURL == null) return (null, null);
            var site = _data.Sites.FirstOrDefault(s => SameUrl(s.ServerURL, settings.ServerURL));
            var login = site?.Users.FirstOrDefault(u => string.Equals(u.User, settings.User, StringComparison.OrdinalIgnoreCase)
                                                        && u.Password == settings.Password);
            return login == null ? (null, null) : (site, login);
        }

        static bool SameUrl(string a, string b) =>
            string.Equals(a.Trim().TrimEnd('/'), b.Trim().TrimEnd('/'), StringComparison.OrdinalIgnoreCase);

        static bool MaySee(ProjectData p, Login login) =>
            p.Owner == login.Person || p.Team.Contains(login.Person) || p.Access.Contains(login.User, StringComparer.OrdinalIgnoreCase);

        // A person as the model's User; its Settings stay the empty object the constructor makes.
        User UserOf(Guid guid)
        {
            var person = _data.People.FirstOrDefault(x => x.Guid == guid);
            return person == null ? new User { Guid = guid } : new User { Guid = person.Guid, Name = person.Name, Email = person.Email, Phone = person.Phone };
        }
    }
}
