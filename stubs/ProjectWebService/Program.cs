// Stand-in for the app's web service: the console host (HttpListener on 127.0.0.1) and its command-line settings.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace ProjectWebService
{
    public static class Program
    {
        // Options: --port N (default 5080; 0 picks a free port), --data PATH (default data.json beside the program).
        public static int Main(string[] args)
        {
            int port = 5080;
            string data = Path.Combine(AppContext.BaseDirectory, "data.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else { Console.Error.WriteLine("usage: ProjectWebService [--port N] [--data PATH]"); return 2; }
            }
            var store = ProjectStore.Load(data);

            var listener = new HttpListener();
            int bound = port == 0 ? FreePort() : port;
            listener.Prefixes.Add($"http://127.0.0.1:{bound}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{bound}");

            while (true)
            {
                var context = listener.GetContext();
                try { Answer(context, store); }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static void Answer(HttpListenerContext context, ProjectStore store)
        {
            var response = context.Response;
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = "/" + context.Request.Url.AbsolutePath.TrimStart('/');
            int status;
            string json = null;
            try
            {
                (status, json) = context.Request.HttpMethod != "POST" ? (405, null) : path switch
                {
                    "/Service.svc/GetAllProjects" => store.GetAllProjects(body),
                    "/Service.svc/GetUserFavoriteProjects" => store.GetUserFavoriteProjects(body),
                    "/Service.svc/PostTaskImageComplete" => store.PostTaskImageComplete(body),
                    _ => (404, null)
                };
            }
            catch (JsonException)
            {
                status = 400;
            }
            response.StatusCode = status;
            if (json != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(json);
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }
    }
}
