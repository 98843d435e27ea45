// Stand-in for the Android platform: Android.Views (View, ViewGroup, layout and menu inflation from the app's embedded XML
// resources, Window, menus) and the resolver of the app's resource names and ids (the app's generated Resource class).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace Android
{
    /// <summary>Names and ids of the app's resources, read from its Resource class; texts and XML from its embedded resources.</summary>
    static class ResourceTable
    {
        internal static Type ResourceType;
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal static void Load(Assembly app)
        {
            ids.Clear(); names.Clear(); values.Clear();
            foreach (var (n, id) in new[] { ("tabcontent", Resource.Id.Tabcontent), ("tabhost", Resource.Id.Tabhost), ("tabs", Resource.Id.Tabs) })
            { ids["android:id/" + n] = id; names[id] = n; }
            ResourceType = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            foreach (var kind in ResourceType?.GetNestedTypes() ?? Type.EmptyTypes)
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)f.GetValue(null);
                    ids[kind.Name.ToLowerInvariant() + "/" + f.Name] = id;
                    if (kind.Name != "Attribute" && kind.Name != "Styleable") names.TryAdd(id, f.Name);
                }
            foreach (var r in app.GetManifestResourceNames().Where(r => r.StartsWith("Resources/values/")))
                foreach (var e in Xml(app, r).Root.Elements())
                    values[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e.Value.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }

        internal static string Name(int id) => names.TryGetValue(id, out var n) ? n : id == 0 ? null : id.ToString();

        /// <summary>"@+id/x", "@id/x", "@layout/x", "@android:id/tabhost" ... to the id; 0 when unknown.</summary>
        internal static int Ref(string r)
        {
            if (r == null || !r.StartsWith("@")) return 0;
            var key = r.Substring(1).Replace("+", "");
            return ids.TryGetValue(key, out var id) ? id : 0;
        }

        internal static string Value(string kind, int id) => values.TryGetValue(kind + "/" + Name(id), out var v) ? v : null;
        internal static string Text(string s) => s != null && s.StartsWith("@string/") && values.TryGetValue(s.Substring(1), out var v) ? v : s;

        internal static int ParseColor(string s)
        {
            if (s != null && s.StartsWith("@color/")) values.TryGetValue(s.Substring(1), out s);
            if (string.IsNullOrEmpty(s)) return 0;
            var hex = s.TrimStart('#');
            // Shorter hex is left-padded with zeros, so "#FFF" gives FF000FFF; Android resources
            // read #RGB as #RRGGBB, giving FFFFFFFF.
            return (int)uint.Parse(hex.Length <= 6 ? "FF" + hex.PadLeft(6, '0') : hex, NumberStyles.HexNumber);
        }

        static XDocument Xml(Assembly app, string name)
        {
            using var s = app.GetManifestResourceStream(name) ?? throw new InflateException("no resource " + name);
            return XDocument.Load(s);
        }

        internal static XElement Xml(string kind, int id) => Xml(Device.App, "Resources/" + kind + "/" + Name(id) + ".xml").Root;
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public float Alpha { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Fixed at 1080 here; on Android this is the measured width, which is 0 until the view has
        /// been laid out.
        /// </summary>
        public int Width => 1080;
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new RelativeLayout.LayoutParams(-1, -2);
        public event EventHandler Click;
        public void SetBackgroundColor(Color color) => Background = color;

        public View FindViewById(int id) => id == 0 ? null : All().FirstOrDefault(v => v.Id == id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        /// <summary>Raised when the person using the device changes the view (typing, ticking, picking).</summary>
        internal event Action UserChanged;
        internal void RaiseUserChanged() => UserChanged?.Invoke();
        internal readonly Dictionary<string, string> Attrs = new Dictionary<string, string>();
        internal Color? Background;
        internal virtual IEnumerable<View> Kids => Enumerable.Empty<View>();
        internal IEnumerable<View> All() => new[] { this }.Concat(Kids.SelectMany(k => k.All()));
        internal bool Shown => Visibility == ViewStates.Visible && !(LayoutParameters.Width == 0 && LayoutParameters.Height == 0);
        internal bool IsShown => Shown && (Parent == null || Parent.IsShown);
        internal string IdName => ResourceTable.Name(Id);

        internal virtual void PerformClick()
        {
            if (!Enabled) throw new InvalidOperationException("view " + IdName + " is disabled");
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>What the text screen shows after the id and kind.</summary>
        internal virtual string Describe() => Background is Color c ? "bg=" + c : "";

        internal virtual void ApplyXml()
        {
            if (Attrs.TryGetValue("android:id", out var id)) Id = ResourceTable.Ref(id);
            if (Attrs.TryGetValue("android:visibility", out var v))
                Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (Attrs.TryGetValue("android:enabled", out var e)) Enabled = e != "false";
            if (Attrs.TryGetValue("android:background", out var b) && (b.StartsWith("#") || b.StartsWith("@color/"))) Background = Color.ParseColor(b);
        }

        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public int ChildCount => children.Count;
        /// <summary>
        /// An out-of-range index throws ArgumentOutOfRangeException here; Android's getChildAt
        /// returns null.
        /// </summary>
        public View GetChildAt(int index) => children[index];
        /// <summary>
        /// There is no check for an existing parent; Android throws IllegalStateException when the
        /// child already has one.
        /// </summary>
        public void AddView(View child) { child.Parent = this; children.Add(child); }
        /// <summary>
        /// The removed children keep their Parent here; Android detaches them.
        /// </summary>
        public void RemoveAllViews() => children.Clear();
        internal override IEnumerable<View> Kids => children;

        public class LayoutParams
        {
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int BottomMargin { get; set; }
        }
    }

    public class LayoutInflater
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(ResourceTable.Xml("layout", resource));
            // The root is ignored when attachToRoot is false; Android uses it to build the
            // returned view's layout params.
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement e)
        {
            // Attributes set on the include tag itself are dropped, though Android applies them to
            // the included root; a merge tag is unknown here and ends in InflateException.
            if (e.Name.LocalName == "include") return Build(ResourceTable.Xml("layout", ResourceTable.Ref((string)e.Attribute("layout"))));
            var view = (View)Activator.CreateInstance(ViewType(e.Name.LocalName), context);
            foreach (var a in e.Attributes().Where(a => !a.IsNamespaceDeclaration))
                view.Attrs[(a.Name.NamespaceName == AndroidNs ? "android:" : a.Name.NamespaceName == "" ? "" : "local:") + a.Name.LocalName] = a.Value;
            view.ApplyXml();
            foreach (var c in e.Elements()) (view as ViewGroup)?.AddView(Build(c));
            view.FinishInflate();
            return view;
        }

        static Type ViewType(string tag)
        {
            var asm = typeof(View).Assembly;
            var t = tag switch
            {
                "View" => typeof(View),
                "android.support.v4.view.ViewPager" => typeof(Support.V4.View.ViewPager),
                "com.google.android.gms.ads.AdView" => typeof(Gms.Ads.AdView),
                _ when !tag.Contains('.') => asm.GetType("Android.Widget." + tag) ?? asm.GetType("Android.Views." + tag),
                _ => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(tag.StartsWith("Mvx.") ? "MvvmCross.Binding.Droid.Views." + tag.Substring(4) : tag)).FirstOrDefault(x => x != null)
            };
            return t ?? throw new InflateException("unknown view tag " + tag);
        }
    }

    public class Window
    {
        readonly Activity activity;
        internal Window(Activity activity) { this.activity = activity; }
        public T FindViewById<T>(int id) where T : View => activity?.FindViewById<T>(id);
        /// <summary>
        /// These three do nothing here; on Android they change the window's animations, background
        /// and title colour.
        /// </summary>
        public void SetWindowAnimations(int resId) { }
        public void SetBackgroundDrawableResource(int resId) { }
        public void SetTitleColor(Color color) { }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
    }

    class Menu : IMenu, IMenuItem
    {
        internal readonly List<Menu> Items = new List<Menu>();
        internal string Title;
        public int ItemId { get; internal set; }
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
    }

    public class MenuInflater
    {
        /// <summary>Adds the items of Resources/menu/NAME.xml: android:id and android:title.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            XNamespace a = "http://schemas.android.com/apk/res/android";
            // Items of nested submenus are flattened into this one list, and only id and title are
            // read; Android builds the submenus.
            foreach (var e in ResourceTable.Xml("menu", menuRes).Descendants("item"))
                ((Menu)menu).Items.Add(new Menu { ItemId = ResourceTable.Ref((string)e.Attribute(a + "id")), Title = ResourceTable.Text((string)e.Attribute(a + "title")) });
        }
    }
}
