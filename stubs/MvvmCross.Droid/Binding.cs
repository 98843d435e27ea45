// Stand-in for MvvmCross.Binding.Droid: binding contexts, local:MvxBind bindings on inflated views, MvxListView and MvxAdapter
// with item templates, and the library Resource classes that the app's generated Resource class assigns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;

namespace MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxBindingContextOwner
    {
        IMvxAndroidBindingContext BindingContext { get; set; }
    }

    public interface IMvxAndroidBindingContext
    {
        object DataContext { get; set; }
        View BindingInflate(int resourceId, ViewGroup viewGroup);
        void ClearAllBindings();
    }

    public class MvxAndroidBindingContext : IMvxAndroidBindingContext
    {
        internal Context Context;
        object dataContext;
        readonly List<MvxViewBinding> bindings = new List<MvxViewBinding>();

        public MvxAndroidBindingContext(Context context, object dataContext) { Context = context; this.dataContext = dataContext; }

        public object DataContext
        {
            get => dataContext;
            set { dataContext = value; foreach (var b in bindings) b.SetSource(value); }
        }

        /// <summary>Inflates the layout and binds each local:MvxBind of it (list items are bound by their adapter) to the data context.</summary>
        public View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            var view = LayoutInflater.From(Context).Inflate(resourceId, viewGroup, false);
            Bind(view);
            return view;
        }

        void Bind(View view)
        {
            if (view.Attrs.TryGetValue("local:MvxBind", out var spec))
                foreach (var clause in spec.Split(';').Where(c => c.Trim() != ""))
                    bindings.Add(new MvxViewBinding(view, clause, dataContext));
            if (!(view is AdapterView))
                foreach (var k in view.Kids.ToList()) Bind(k);
        }

        public void ClearAllBindings()
        {
            bindings.ForEach(b => b.Dispose());
            bindings.Clear();
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            if (owner is Fragment f && owner.BindingContext is MvxAndroidBindingContext c) c.Context = f.Activity;
            return owner.BindingContext.BindingInflate(resourceId, viewGroup);
        }
    }

    /// <summary>
    /// "Target Path[, Converter=Name][, ConverterParameter=Value]": the target follows the source path (dots allowed) whenever a
    /// property on it is raised, on the UI thread; Text, Checked and Value flow back from the view when the user changes them;
    /// Click and ItemClick run commands.
    /// </summary>
    class MvxViewBinding : IDisposable
    {
        readonly View view;
        readonly string target;
        readonly string[] path;
        readonly IMvxValueConverter converter;
        readonly object parameter;
        readonly List<INotifyPropertyChanged> watched = new List<INotifyPropertyChanged>();
        object source;
        bool disposed;

        internal MvxViewBinding(View view, string clause, object source)
        {
            this.view = view;
            var parts = clause.Split(',').Select(p => p.Trim()).ToList();
            var head = parts[0].Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            target = head[0];
            path = head.Length > 1 && head[1].Trim() != "." ? head[1].Trim().Split('.') : new string[0];
            foreach (var option in parts.Skip(1).Select(p => p.Split('=', 2)).Where(o => o.Length == 2))
            {
                if (option[0].Trim() == "Converter")
                    converter = Mvx.Resolve<IMvxValueConverterRegistry>().Find(option[1].Trim()) ?? Warn<IMvxValueConverter>("no converter " + option[1].Trim());
                else if (option[0].Trim() == "ConverterParameter") parameter = option[1].Trim().Trim('\'');
            }
            // A Click binding here only runs the command on a click; MvvmCross's own click binding
            // also follows the command's CanExecuteChanged and sets the view's Enabled state,
            // which this stub never does.
            if (target == "Click") view.Click += (s, e) => Run(Read(false) as ICommand, null);
            else if (view.GetType().GetProperty(target) is var p && p != null && (target == "Text" && view is EditText || target == "Checked" || target == "Value"))
                view.UserChanged += () => Write(p.GetValue(view));
            SetSource(source);
        }

        static T Warn<T>(string message) { Device.Print("[mvx] " + message); return default; }
        static void Run(ICommand c, object p) { if (c != null && c.CanExecute(p)) c.Execute(p); }

        internal void SetSource(object value) { source = value; Refresh(); }

        void Refresh()
        {
            if (disposed) return;
            Unwatch();
            var value = Read(true);
            if (target == "Click") return;
            // The converter always gets typeof(object) as its target type here, whereas MvvmCross
            // passes the type of the bound view property.
            if (converter != null) value = converter.Convert(value, typeof(object), parameter, CultureInfo.CurrentUICulture);
            switch (target)
            {
                case "Text" when view is TextView t: t.Text = value?.ToString() ?? ""; break;
                case "Visibility": view.Visibility = Visibility(value); break;
                case "Checked" when view is CheckBox c: c.Checked = value is bool b && b; break;
                case "ItemsSource" when view is MvxListView l: l.ItemsSource = value as IEnumerable; break;
                case "ItemClick" when view is MvxListView l: l.ItemClick = value as ICommand; break;
                default:
                    var p = view.GetType().GetProperty(target);
                    if (p?.CanWrite == true) p.SetValue(view, Change(value, p.PropertyType));
                    else Warn<object>("cannot bind " + target + " on " + view.GetType().Name);
                    break;
            }
        }

        static ViewStates Visibility(object v) => v switch
        {
            ViewStates s => s,
            MvxVisibility m => m == MvxVisibility.Visible ? ViewStates.Visible : m == MvxVisibility.Hidden ? ViewStates.Invisible : ViewStates.Gone,
            bool b => b ? ViewStates.Visible : ViewStates.Gone,
            null => ViewStates.Gone,
            _ => ViewStates.Visible
        };

        object Read(bool watch)
        {
            var o = source;
            foreach (var name in path)
            {
                if (o == null) return null;
                if (watch && o is INotifyPropertyChanged n) { n.PropertyChanged += Changed; watched.Add(n); }
                o = o.GetType().GetProperty(name)?.GetValue(o);
            }
            return o;
        }

        void Changed(object sender, PropertyChangedEventArgs e)
        {
            // A refresh follows when the raised name matches any segment of the path on any
            // watched object, so a name that belongs to another level also triggers it;
            // MvvmCross's source bindings listen for just the one property at each level.
            if (string.IsNullOrEmpty(e.PropertyName) || path.Contains(e.PropertyName)) Device.RunOnUi(Refresh);
        }

        void Write(object value)
        {
            if (disposed || path.Length == 0) return;
            var o = source;
            foreach (var name in path.Take(path.Length - 1)) o = o?.GetType().GetProperty(name)?.GetValue(o);
            var p = o?.GetType().GetProperty(path[^1]);
            if (p == null || !p.CanWrite) return;
            try
            {
                if (converter != null) value = converter.ConvertBack(value, p.PropertyType, parameter, CultureInfo.CurrentUICulture);
                p.SetValue(o, Change(value, p.PropertyType));
            }
            catch (Exception e) when (e is NotSupportedException || e is FormatException || e is InvalidCastException || e is OverflowException) { }
        }

        static object Change(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var u = Nullable.GetUnderlyingType(type);
            if (u != null && value is string s && s.Trim() == "") return null;
            return Convert.ChangeType(value, u ?? type, CultureInfo.CurrentCulture);
        }

        void Unwatch()
        {
            foreach (var n in watched) n.PropertyChanged -= Changed;
            watched.Clear();
        }

        public void Dispose() { disposed = true; Unwatch(); }
    }
}

namespace MvvmCross.Binding.Droid.Views
{
    /// <summary>A list whose items come from ItemsSource, each shown with the local:MvxItemTemplate layout bound to its item.</summary>
    public class MvxListView : ListView
    {
        IEnumerable itemsSource;
        int template;

        public MvxListView(Context context) : base(context)
        {
            base.Adapter = new MvxAdapter(context);
            base.ItemClick += (s, e) =>
            {
                var item = Adapter?.GetRawItem(e.Position);
                if (ItemClick != null && ItemClick.CanExecute(item)) ItemClick.Execute(item);
            };
        }

        protected override void OnFinishInflate() => ItemTemplateId = ResourceTable.Ref(Attrs.GetValueOrDefault("local:MvxItemTemplate"));

        public int ItemTemplateId { get => template; set { template = value; if (Adapter != null) Adapter.ItemTemplateId = value; } }
        public IEnumerable ItemsSource { get => itemsSource; set { itemsSource = value; if (Adapter != null) Adapter.ItemsSource = value; } }
        public new ICommand ItemClick { get; set; }

        /// <summary>A new adapter takes the list's item template (unless it has its own) and items.</summary>
        public new MvxAdapter Adapter
        {
            get => base.Adapter as MvxAdapter;
            set
            {
                if (value != null)
                {
                    if (value.ItemTemplateId == 0) value.ItemTemplateId = template;
                    value.ItemsSource = itemsSource;
                }
                base.Adapter = value;
            }
        }
    }

    public class MvxAdapter : BaseAdapter
    {
        IEnumerable items;
        readonly List<MvxAndroidBindingContext> itemContexts = new List<MvxAndroidBindingContext>();

        public MvxAdapter(Context context) : this(context, null) { }
        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext) { Context = context; BindingContext = bindingContext; }

        protected Context Context { get; }
        protected IMvxAndroidBindingContext BindingContext { get; }
        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get => items;
            set
            {
                if (items is INotifyCollectionChanged old) old.CollectionChanged -= OnCollectionChanged;
                items = value;
                if (items is INotifyCollectionChanged now) now.CollectionChanged += OnCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Device.RunOnUi(NotifyDataSetChanged);

        public override int Count => items?.Cast<object>().Count() ?? 0;
        public object GetRawItem(int position) => items?.Cast<object>().ElementAtOrDefault(position);

        /// <summary>
        /// convertView is ignored, and each call inflates a fresh template view with its own
        /// binding context, unlike MvvmCross's MvxAdapter, which reuses a recycled item view and
        /// only swaps its data context.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) =>
            GetBindableView(convertView, GetRawItem(position), parent, ItemTemplateId);

        /// <summary>Inflates the item template bound to the item.</summary>
        protected virtual View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            var context = new MvxAndroidBindingContext(Context, dataContext);
            itemContexts.Add(context);
            return context.BindingInflate(templateId, null);
        }

        public override void NotifyDataSetChanged()
        {
            itemContexts.ForEach(c => c.ClearAllBindings());
            itemContexts.Clear();
            base.NotifyDataSetChanged();
        }
    }
}

namespace MvvmCross.Binding.Droid
{
    public class Resource
    {
        public class Attribute
        {
            public static int MvxBind, MvxDropDownItemTemplate, MvxGroupItemTemplate, MvxItemTemplate, MvxLang, MvxSource, MvxTemplate;
        }

        public class Id
        {
            public static int MvvmCrossTagId, MvxBindingTagUnique;
        }

        public class Styleable
        {
            public static int[] MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView;
            public static int MvxBinding_MvxBind, MvxBinding_MvxLang, MvxControl_MvxTemplate, MvxExpandableListView_MvxGroupItemTemplate,
                MvxImageView_MvxSource, MvxListView_MvxDropDownItemTemplate, MvxListView_MvxItemTemplate;
        }
    }
}

namespace MvvmCross.Droid.FullFragging
{
    public class Resource : Binding.Droid.Resource { }
}
