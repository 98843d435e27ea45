// Stand-in for the Android platform: Java.Lang, Android.OS, Android.Graphics, Android.Content (Context, Intent,
// SharedPreferences kept in JSON files under the device's data folder, the contacts provider), Android.Net, Android.Database,
// Android.Provider, Android.Runtime and the permission helpers of Android.Support.V4.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public virtual void Dispose() { }
    }

    public class RuntimeException : System.Exception
    {
        public RuntimeException(string message) : base(message) { }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadContacts = "android.permission.READ_CONTACTS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public const int Tabcontent = 16908305, Tabhost = 16908306, Tabs = 16908307;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static Assembly done;

        /// <summary>Calls the app's Resource.UpdateIdValues once per app run.</summary>
        public static void UpdateIdValues()
        {
            if (Device.App == null || done == Device.App) return;
            done = Device.App;
            ResourceTable.ResourceType?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void PutInt(string key, int value) => values[key] = value;
        public int GetInt(string key) => values.TryGetValue(key, out var v) ? (int)v : 0;
        public bool ContainsKey(string key) => values.ContainsKey(key);
    }

    /// <summary>
    /// Has no members here; Android's Handler posts messages and runnables to a thread's looper.
    /// </summary>
    public class Handler { }

    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;
        /// <summary>Ends the app on the device; never returns.</summary>
        public static void KillProcess(int pid) => throw new Device.KilledException();
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public static Color ParseColor(string s) => new Color(ResourceTable.ParseColor(s));
        public override string ToString() => "#" + argb.ToString("X8");
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal string Name;
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Portrait = 1 }
    [Flags] public enum ConfigChanges { Orientation = 128 }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Graphics.Color GetColor(int id) => new Graphics.Color(ResourceTable.ParseColor(ResourceTable.Value("color", id)));
        public string GetString(int id) => ResourceTable.Value("string", id);
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    [Flags]
    public enum ActivityFlags
    {
        NoAnimation = 0x10000, ClearTask = 0x8000, ClearTop = 0x4000000, NewTask = 0x10000000, NoHistory = 0x40000000
    }

    /// <summary>Every context of the app: activities, the application; all of them reach the same device.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public Context ApplicationContext => Device.Application;
        public Resources Resources { get; } = new Resources();
        public virtual void StartActivity(Intent intent) => Device.StartActivity(intent);
        public string GetString(int resId) => Resources.GetString(resId);
        public Drawable GetDrawable(int id) => new Drawable { Name = ResourceTable.Name(id) };
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
        /// <summary>
        /// Any name but the connectivity one gives null in this stub, whereas Android returns the
        /// matching system service.
        /// </summary>
        public object GetSystemService(string name) => name == ConnectivityService ? new Net.ConnectivityManager() : null;
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// Returns this object itself in this stub; on Android, BaseContext is the other context
        /// the wrapper delegates to.
        /// </summary>
        public Context BaseContext => this;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionDial = "android.intent.action.DIAL", ActionSend = "android.intent.action.SEND";
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        /// <summary>
        /// The context is ignored and only the activity type is kept, whereas Android uses the
        /// context's package to name the component.
        /// </summary>
        public Intent(Context context, Type type) { Component = type; }
        public Intent(string action, Net.Uri uri = null) { Action = action; Data = uri; }
        public Type Component { get; }
        public string Action { get; }
        public Net.Uri Data { get; }
        public ActivityFlags Flags { get; private set; }
        public Intent AddFlags(ActivityFlags f) { Flags |= f; return this; }
        public Intent SetFlags(ActivityFlags f) { Flags = f; return this; }
        public Intent PutExtra(string key, string value) { extras[key] = value; return this; }
        public string GetStringExtra(string key) => extras.TryGetValue(key, out var v) ? v : null;
    }

    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
    }

    /// <summary>One JSON file per preferences name in DATA/shared_prefs; edits are applied on Commit.</summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        internal static readonly Dictionary<string, SharedPreferences> Open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly List<Action> pending = new List<Action>();

        internal static SharedPreferences Get(string name)
        {
            lock (Open)
            {
                if (!Open.TryGetValue(name, out var p)) Open[name] = p = new SharedPreferences(Path.Combine(Device.DataDir, "shared_prefs", name + ".json"));
                return p;
            }
        }

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var e in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
                values[e.Key] = e.Value.ValueKind switch
                {
                    JsonValueKind.True => true, JsonValueKind.False => false,
                    JsonValueKind.Number => e.Value.GetInt32(), JsonValueKind.String => e.Value.GetString(), _ => null
                };
        }

        T Read<T>(string key, T def) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : def; }
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);
        /// <summary>
        /// Each Edit returns the preferences object itself, so all editors share one list of
        /// pending changes and any Commit applies them all; on Android each Edit gives a new editor
        /// holding only its own changes.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        ISharedPreferencesEditor Put(string key, object value) { lock (pending) pending.Add(() => values[key] = value); return this; }
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
        public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
        public ISharedPreferencesEditor Remove(string key) { lock (pending) pending.Add(() => values.Remove(key)); return this; }
        public ISharedPreferencesEditor Clear() { lock (pending) pending.Insert(0, values.Clear); return this; }

        public bool Commit()
        {
            lock (pending) lock (values)
            {
                pending.ForEach(a => a());
                pending.Clear();
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonSerializer.Serialize(values));
            }
            // Always true here, and a failed write throws from File.WriteAllText instead;
            // Android's Commit returns false when the write fails.
            return true;
        }
    }

    public static class ContentUris
    {
        public static Net.Uri WithAppendedId(Net.Uri uri, long id) => Net.Uri.WithAppendedPath(uri, id.ToString());
    }

    /// <summary>Answers queries "column = ?" on the contacts, phones and e-mails of the DEVICE_CONTACTS file.</summary>
    public class CursorLoader : Java.Lang.Object
    {
        readonly Net.Uri uri; readonly string[] projection; readonly string selection; readonly string[] args;

        /// <summary>
        /// The context and sortOrder are ignored in this stub, so rows keep the order of the
        /// device's contacts, whereas Android sorts them by sortOrder.
        /// </summary>
        public CursorLoader(Context context, Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            this.uri = uri; this.projection = projection; this.selection = selection; args = selectionArgs;
        }

        public bool CancelLoad() => true;

        public Java.Lang.Object LoadInBackground()
        {
            var c = Provider.ContactsContract.Contacts.ContentUri.ToString();
            var rows = Device.Contacts().Select((p, i) => new Dictionary<string, string>
            {
                ["_id"] = (i + 1).ToString(), ["contact_id"] = (i + 1).ToString(), ["display_name"] = p.Name, ["photo_id"] = null,
                ["data1"] = uri.ToString() == c ? null : uri.ToString().EndsWith("phones") ? p.Phone : p.Email
            }).Where(r => uri.ToString() == c || !string.IsNullOrEmpty(r["data1"]));
            if (!string.IsNullOrEmpty(selection))
            {
                var column = selection.Split('=')[0].Trim();
                rows = rows.Where(r => r.TryGetValue(column, out var v) && v == args[0]);
            }
            var columns = projection ?? new[] { "_id", "contact_id", "display_name", "data1" };
            return new Database.Cursor(columns, rows.Select(r => columns.Select(k => r.TryGetValue(k, out var v) ? v : null).ToArray()).ToList());
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string s) => new Uri(s);
        public static Uri WithAppendedPath(Uri baseUri, string segment) => new Uri(baseUri.text.TrimEnd('/') + "/" + segment);
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => Device.NetworkOn;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>Null while the device's network is off.</summary>
        public NetworkInfo ActiveNetworkInfo => Device.NetworkOn ? new NetworkInfo() : null;
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        void Close();
    }

    class Cursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns; readonly List<string[]> rows; int position = -1;
        internal Cursor(string[] columns, List<string[]> rows) { this.columns = columns; this.rows = rows; }
        public bool MoveToFirst() { position = 0; return rows.Count > 0; }
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public string GetString(int columnIndex) => rows[position][columnIndex];
        public void Close() { }
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public static class Contacts
        {
            public static readonly Net.Uri ContentUri = Net.Uri.Parse("content://com.android.contacts/contacts");
            public static class InterfaceConsts { public const string Id = "_id", DisplayName = "display_name", PhotoId = "photo_id"; }
            public static class Photo { public const string ContentDirectory = "photo"; }
        }

        public static class CommonDataKinds
        {
            public static class Phone { public static readonly Net.Uri ContentUri = Net.Uri.Parse("content://com.android.contacts/data/phones"); }
            public static class Email { public static readonly Net.Uri ContentUri = Net.Uri.Parse("content://com.android.contacts/data/emails"); }
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Android.Content.Context context, string permission) =>
            Device.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        static bool pending;

        /// <summary>
        /// The user taps Allow after the current message: every permission asked is granted and remembered in
        /// DATA/permissions.json. As on Android, a request made while another is pending is dropped.
        /// </summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            if (pending) { Device.Print("[permission] dropped: another request is pending"); return; }
            pending = true;
            // The requestCode is ignored and the activity never hears the outcome; on Android the
            // result reaches the activity's OnRequestPermissionsResult.
            Device.Post(() =>
            {
                pending = false;
                foreach (var p in permissions)
                    if (Device.Granted.Add(p)) Device.Print("[permission] granted " + p);
                File.WriteAllText(Path.Combine(Device.DataDir, "permissions.json"), JsonSerializer.Serialize(Device.Granted));
            });
        }
    }
}
