// Stand-in for the Android platform: the device itself. One UI thread with a message queue and a SynchronizationContext,
// the activity stack, and the text screen with the commands typed at it (one a line).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using Android.Content;
using Android.Views;
using Android.Widget;

[assembly: InternalsVisibleTo("MvvmCross.Droid")]
[assembly: InternalsVisibleTo("Plugin.Connectivity")]

namespace Android.App
{
    /// <summary>
    /// Runs an app: DEVICE_DATA is the data folder (default ./device-data; HOME is set to it, so SpecialFolder.Personal is
    /// DATA/Documents), DEVICE_CONTACTS a JSON file
    /// [{"Name":..,"Phone":..,"Email":..}], DEVICE_PICTURE the picture that the camera and the gallery hand back.
    /// Commands: screen, tap ID | tap LIST INDEX [ID], type ID TEXT, pick ID NUMBER, menu ID, tab INDEX,
    /// dialog positive|negative, back, network on|off, wait MS, quit.
    /// </summary>
    public static class Device
    {
        internal class KilledException : Exception { }
        internal class CommandException : Exception { public CommandException(string m) : base(m) { } }
        internal class Contact { public string Name { get; set; } public string Phone { get; set; } public string Email { get; set; } }

        internal static Assembly App;
        internal static Application Application;
        internal static string DataDir, PicturePath;
        internal static volatile bool NetworkOn = true;
        internal static event Action<bool> NetworkChanged;
        internal static HashSet<string> Granted = new HashSet<string>();
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        static TextWriter output;
        static Loop ui;
        static volatile bool ended, stopped;
        static int httpPending, watching;

        internal static Activity Top => Stack.LastOrDefault();
        internal static bool IsUiThread => ui != null && Thread.CurrentThread == ui.Thread;
        internal static bool Running => ui != null;

        public static int Run(Assembly app, string[] args, TextReader input, TextWriter output)
        {
            Device.output = output;
            App = app;
            ended = stopped = false;
            NetworkOn = true;
            Stack.Clear(); Dialogs.Clear(); SharedPreferences.Open.Clear();
            DataDir = Path.GetFullPath(Environment.GetEnvironmentVariable("DEVICE_DATA") ?? "device-data");
            Directory.CreateDirectory(Path.Combine(DataDir, "Documents"));
            Environment.SetEnvironmentVariable("HOME", DataDir); // SpecialFolder.Personal is then DATA/Documents
            PicturePath = Environment.GetEnvironmentVariable("DEVICE_PICTURE");
            var perms = Path.Combine(DataDir, "permissions.json");
            Granted = File.Exists(perms) ? JsonSerializer.Deserialize<HashSet<string>>(File.ReadAllText(perms)) : new HashSet<string>();
            ResourceTable.Load(app);
            Application = new Application();
            if (Interlocked.Exchange(ref watching, 1) == 0) DiagnosticListener.AllListeners.Subscribe(new HttpWatch());

            var i = Array.IndexOf(args ?? new string[0], "--activity");
            var name = i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
            var start = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract &&
                (name != null ? t.Name == name : t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            if (start == null) { Print("[device] no activity " + (name ?? "with MainLauncher = true")); return 1; }

            ui = new Loop();
            ui.Post(_ =>
            {
                if (ResourceTable.ResourceType != null) RuntimeHelpers.RunClassConstructor(ResourceTable.ResourceType.TypeHandle);
                Runtime.ResourceIdManager.UpdateIdValues();
            }, null);
            StartActivity(new Intent(Application, start));
            Settle();
            while (!ended)
            {
                if (ui.Call(() => Stack.Count) == 0) { Print("[app] no activity left: the app ended"); break; }
                var line = input.ReadLine()?.Trim();
                if (line == null) break;
                if (line == "" || line.StartsWith("#")) continue;
                Print("> " + line);
                var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (parts[0] == "quit") break;
                if (parts[0] == "wait") Thread.Sleep(parts.Length > 1 && int.TryParse(parts[1], out var ms) ? ms : 1000);
                else ui.Call(() => Execute(parts));
                Settle();
            }
            ended = stopped = true;
            ui.Stop();
            return 0;
        }

        internal static void Print(string s)
        {
            if (!stopped) lock (output) { output.WriteLine(s); output.Flush(); }
        }

        internal static void Post(Action a) => ui?.Post(_ => a(), null);
        internal static void RunOnUi(Action a) { if (IsUiThread) a(); else Post(a); }

        internal static List<Contact> Contacts()
        {
            var f = Environment.GetEnvironmentVariable("DEVICE_CONTACTS");
            return f != null && File.Exists(f)
                ? JsonSerializer.Deserialize<List<Contact>>(File.ReadAllText(f), new JsonSerializerOptions { PropertyNameCaseInsensitive = true })
                : new List<Contact>();
        }

        /// <summary>Waits until the UI thread has nothing left to do and no HTTP request is under way.</summary>
        static void Settle()
        {
            var until = DateTime.UtcNow.AddSeconds(30);
            for (int quiet = 0; quiet < 5 && !ended && DateTime.UtcNow < until;)
            {
                Thread.Sleep(10);
                quiet = ui.Idle && Volatile.Read(ref httpPending) <= 0 ? quiet + 1 : 0;
            }
        }

        // ---- the activity stack ----

        internal static void StartActivity(Intent intent)
        {
            // A component-less intent is only printed here as [dial], [send] or its action,
            // followed by its data; Android would hand it to a matching app, or throw
            // ActivityNotFoundException when none matches.
            if (intent.Component == null)
                Print("[" + (intent.Action == Intent.ActionDial ? "dial" : intent.Action == Intent.ActionSend ? "send" : intent.Action) + "] " + intent.Data);
            else Post(() => Launch(intent));
        }

        static void Launch(Intent intent)
        {
            var f = intent.Flags;
            if (f.HasFlag(ActivityFlags.ClearTask | ActivityFlags.NewTask)) Stack.AsEnumerable().Reverse().ToList().ForEach(Destroy);
            else if (f.HasFlag(ActivityFlags.ClearTop))
            {
                var at = Stack.FindIndex(a => a.GetType() == intent.Component);
                if (at >= 0) Stack.Skip(at).Reverse().ToList().ForEach(Destroy);
            }
            var top = Top;
            if (top != null) { Pause(top); if (top.NoHistory) Destroy(top); }
            var act = (Activity)Activator.CreateInstance(intent.Component);
            act.Intent = intent;
            act.NoHistory = f.HasFlag(ActivityFlags.NoHistory) || intent.Component.GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;
            Stack.Add(act);
            Print("[start] " + intent.Component.Name);
            act.CallCreate();
            if (!act.IsFinishing) Resume(act);
        }

        internal static Activity CreateChild(Activity parent, Intent intent)
        {
            var act = (Activity)Activator.CreateInstance(intent.Component);
            act.Intent = intent;
            act.Parent = parent;
            parent.Children.Add(act);
            act.CallCreate();
            return act;
        }

        internal static void Resume(Activity a)
        {
            if (a == null || a.Resumed || a.Destroyed) return;
            a.Resumed = true;
            a.CallResume();
            foreach (var c in a.Children.Where(c => c.Content == null || c.Content.Shown)) Resume(c);
        }

        internal static void Pause(Activity a)
        {
            if (a == null || !a.Resumed) return;
            foreach (var c in a.Children) Pause(c);
            a.Resumed = false;
            a.CallPause();
        }

        static void Destroy(Activity a)
        {
            if (a.Destroyed) return;
            Pause(a);
            a.Destroyed = a.IsFinishing = true;
            foreach (var c in a.Children) { c.Destroyed = true; c.CallDestroy(); }
            a.CallDestroy();
            Stack.Remove(a);
            Dialogs.RemoveAll(d => Root(d.Owner) == a);
            Print("[finish] " + a.GetType().Name);
        }

        internal static void Finished(Activity a)
        {
            var wasTop = a == Top;
            Destroy(a);
            if (wasTop) Resume(Top);
        }

        static Activity Root(Activity a) => a?.Parent ?? a;
        static List<Dialog> Visible() => Dialogs.Where(d => d.Owner == null || Root(d.Owner) == Top).ToList();

        // ---- commands ----

        static void Execute(string[] p)
        {
            try
            {
                string arg = p.Length > 1 ? p[1] : null, rest = p.Length > 2 ? p[2] : null;
                var top = Top ?? throw new CommandException("no activity");
                switch (p[0])
                {
                    case "screen": Screen(top); break;
                    case "tap":
                        var tapped = Find(Scope(), arg);
                        if (rest != null)
                        {
                            var r = rest.Split(' ');
                            var list = tapped as ListView ?? throw new CommandException(arg + " is not a list");
                            var index = Number(r[0]);
                            if (index < 0 || index >= list.ChildCount) throw new CommandException("no item " + index + " in " + arg);
                            if (r.Length == 1) { list.PerformItemClick(index); break; }
                            tapped = Find(list.GetChildAt(index), r[1]);
                        }
                        // Android silently ignores taps on a disabled view; here the command ends
                        // with an error line instead.
                        if (!tapped.Enabled) throw new CommandException("view " + tapped.IdName + " is disabled");
                        tapped.PerformClick();
                        break;
                    case "type":
                        (Find(Scope(), arg) as EditText ?? throw new CommandException(arg + " is not a text field")).Type(rest ?? "");
                        break;
                    case "pick":
                        (Find(Scope(), arg) as NumberPicker ?? throw new CommandException(arg + " is not a number picker")).Pick(Number(rest));
                        break;
                    case "menu":
                        var item = Menu(top).Items.FirstOrDefault(m => ResourceTable.Name(m.ItemId) == arg) ?? throw new CommandException("no menu item " + arg);
                        top.OnOptionsItemSelected(item);
                        break;
                    case "tab":
                        var host = (top as TabActivity)?.TabHost ?? throw new CommandException("no tabs on " + top.GetType().Name);
                        var tab = Number(arg);
                        if (tab < 0 || tab >= host.Specs.Count) throw new CommandException("no tab " + tab);
                        host.CurrentTab = tab;
                        break;
                    case "dialog":
                        var alert = Visible().LastOrDefault() as AlertDialog ?? throw new CommandException("no dialog with buttons");
                        alert.Press(arg == "positive" ? 0 : arg == "negative" ? 1 : throw new CommandException("dialog positive|negative"));
                        break;
                    case "back":
                        var open = Visible().LastOrDefault();
                        if (open == null) top.OnBackPressed();
                        else if (open.Cancelable) open.Dismiss();
                        else throw new CommandException("the dialog cannot be cancelled");
                        break;
                    case "network":
                        if (arg != "on" && arg != "off") throw new CommandException("network on|off");
                        NetworkOn = arg == "on";
                        Print("[network] " + arg);
                        NetworkChanged?.Invoke(NetworkOn);
                        break;
                    default:
                        throw new CommandException("unknown command; commands: screen, tap, type, pick, menu, tab, dialog, back, network, wait, quit");
                }
            }
            catch (CommandException e) { Print("error: " + e.Message); }
        }

        static int Number(string s) => int.TryParse(s, out var n) ? n : throw new CommandException("not a number: " + s);

        static Views.Menu Menu(Activity a)
        {
            if (a.Menu == null) { a.Menu = new Views.Menu(); a.OnCreateOptionsMenu(a.Menu); }
            return a.Menu;
        }

        /// <summary>Where taps and typing land: the dialog on top when one is open, else the activity on top.</summary>
        static View Scope()
        {
            var d = Visible().LastOrDefault();
            if (d != null) return d.Content ?? throw new CommandException("a dialog is open: dialog positive|negative or back");
            return Top.Content ?? throw new CommandException("the screen is empty");
        }

        static View Find(View root, string id)
        {
            var all = root.All().Where(v => v.IdName == id).ToList();
            if (all.Count == 0) throw new CommandException("no view " + id);
            return all.FirstOrDefault(v => v.IsShown) ?? throw new CommandException("view " + id + " is not visible");
        }

        static void Screen(Activity top)
        {
            var label = top.GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
            Print("== " + top.GetType().Name + (label != null ? " \"" + label + "\"" : ""));
            var items = Menu(top).Items;
            if (items.Count > 0) Print("  [menu] " + string.Join(" | ", items.Select(m => ResourceTable.Name(m.ItemId) + " \"" + m.Title + "\"")));
            var child = top.Children.FirstOrDefault(c => c.Content?.Shown == true);
            if (child != null) Print("  [tab] " + child.GetType().Name);
            if (top.Content != null) Dump(top.Content, "  ");
            foreach (var d in Visible())
            {
                Print("  " + d.Describe());
                if (d.Content != null) Dump(d.Content, "  [dialog] ");
            }
        }

        static void Dump(View v, string prefix)
        {
            if (!v.Shown || v is Gms.Ads.AdView) return;
            if (v.Id != 0 || (v is TextView t && t.Text != "") || v.Background != null)
                Print((prefix + (v.IdName ?? "-") + " " + v.GetType().Name + " " + v.Describe()).TrimEnd());
            if (v is ListView list)
                for (int i = 0; i < list.ChildCount; i++) Dump(list.GetChildAt(i), prefix + v.IdName + "[" + i + "] ");
            else if (!(v is TabWidget))
                foreach (var k in v.Kids.ToList()) Dump(k, prefix);
        }

        static void Crash(Exception e)
        {
            while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null) e = e.InnerException;
            if (e is KilledException) { Print("[app] the process was killed"); ended = true; return; }
            var at = new StackTrace(e).GetFrames().Select(f => f.GetMethod()).Where(m => m?.DeclaringType != null)
                .Select(m => m.DeclaringType.FullName + "." + m.Name).ToList();
            Print("[crash] " + e.GetType().FullName + ": " + e.Message + " at " + string.Join(" < ", at.Where(m => !m.StartsWith("System.")).Take(3).DefaultIfEmpty(at.FirstOrDefault())));
        }

        /// <summary>The UI thread: runs posted messages one at a time; also the SynchronizationContext that await comes back to.</summary>
        class Loop : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            internal readonly Thread Thread;
            int pending;

            internal Loop()
            {
                Thread = new Thread(() =>
                {
                    SetSynchronizationContext(this);
                    foreach (var a in queue.GetConsumingEnumerable())
                    {
                        // An exception escaping a posted message becomes a [crash] line and the
                        // loop goes on with the next message; on Android an uncaught exception on
                        // the main thread ends the app's process.
                        try { a(); }
                        catch (Exception e) { Crash(e); }
                        finally { Interlocked.Decrement(ref pending); }
                    }
                }) { IsBackground = true, Name = "main" };
                Thread.Start();
            }

            internal bool Idle => Volatile.Read(ref pending) == 0;

            public override void Post(SendOrPostCallback d, object state)
            {
                Interlocked.Increment(ref pending);
                try { queue.Add(() => d(state)); }
                catch (InvalidOperationException) { Interlocked.Decrement(ref pending); }
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == Thread) d(state); else Call(() => d(state));
            }

            public override SynchronizationContext CreateCopy() => this;

            internal T Call<T>(Func<T> f)
            {
                T r = default;
                Call(() => { r = f(); });
                return r;
            }

            internal void Call(Action a)
            {
                using var done = new ManualResetEventSlim();
                Post(_ => { try { a(); } finally { done.Set(); } }, null);
                done.Wait();
            }

            internal void Stop() => queue.CompleteAdding();
        }

        /// <summary>Counts the HTTP requests under way, so a command's effects are awaited before the next one.</summary>
        class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener l) { if (l.Name == "HttpHandlerDiagnosticListener") l.Subscribe(this); }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key.EndsWith("HttpRequestOut.Start")) Interlocked.Increment(ref httpPending);
                else if (e.Key.EndsWith("HttpRequestOut.Stop")) Interlocked.Decrement(ref httpPending);
            }

            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }
}
