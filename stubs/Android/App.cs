// Stand-in for the Android platform: Android.App (activities and their lifecycle, dialogs, fragments, TabActivity) and the
// support library's fragments and ViewPager (Android.Support.V4.App, Android.Support.V4.View).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool ClearTaskOnLaunch { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : ContextWrapper { }

    public class Activity : ContextWrapper
    {
        public Activity() { Window = new Window(this); FragmentManager = new FragmentManager(this); }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public FragmentManager FragmentManager { get; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public MenuInflater MenuInflater { get; } = new MenuInflater();
        public bool IsFinishing { get; internal set; }
        /// <summary>The tab activity that holds this one as a tab's content; null for an activity of the stack.</summary>
        public Activity Parent { get; internal set; }

        internal View Content;
        internal Menu Menu;
        internal bool Resumed, Destroyed, NoHistory;
        internal readonly List<Activity> Children = new List<Activity>();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view) => Content = view;
        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public void RunOnUiThread(Action action) => Device.RunOnUi(action);
        /// <summary>
        /// Does nothing in this stub; on Android it sets the enter and exit animations for the next
        /// activity transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        /// <summary>Marks the activity finishing now; it leaves the screen after the current message. A tab's content finishes its tab activity.</summary>
        public void Finish()
        {
            if (Parent != null) { Parent.Finish(); return; }
            if (IsFinishing) return;
            IsFinishing = true;
            Device.Post(() => Device.Finished(this));
        }

        /// <summary>
        /// The saved state is always null here, unlike Android, which passes the Bundle saved
        /// before the activity was recreated.
        /// </summary>
        internal void CallCreate() => OnCreate(null);
        internal void CallResume() => OnResume();
        internal void CallPause() => OnPause();
        internal void CallDestroy() => OnDestroy();
    }

    public class TabActivity : Activity
    {
        public TabHost TabHost => FindViewById<TabHost>(Resource.Id.Tabhost);
    }

    public class Dialog : Java.Lang.Object
    {
        /// <summary>As on Android, a dialog is made on the UI thread; elsewhere it throws, having no looper.</summary>
        public Dialog(Context context)
        {
            if (Device.Running && !Device.IsUiThread) throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()");
            Owner = context as Activity;
            Window = new Window(null);
        }

        public Window Window { get; }
        internal readonly Activity Owner;
        internal string Title, Message;
        internal View Content;
        internal bool Cancelable = true;
        internal event Action Dismissed;

        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
        public void SetCancelable(bool flag) => Cancelable = flag;
        /// <summary>
        /// Ignored in this stub; on Android it decides whether a touch outside the dialog's window
        /// cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void Show() { Device.Dialogs.Remove(this); Device.Dialogs.Add(this); }

        public void Dismiss()
        {
            if (Device.Dialogs.Remove(this)) Dismissed?.Invoke();
        }

        internal virtual string Describe() => "[dialog] \"" + Title + "\"" + (Message != null ? " \"" + Message.Replace("\n", "\\n") + "\"" : "");
    }

    public class AlertDialog : Dialog
    {
        internal string[] Buttons = new string[2];
        internal EventHandler<DialogClickEventArgs>[] Handlers = new EventHandler<DialogClickEventArgs>[2];
        public AlertDialog(Context context) : base(context) { }

        /// <summary>Taps a button: the dialog closes, then the button's handler runs.</summary>
        internal void Press(int which)
        {
            if (Buttons[which] == null) throw new Device.CommandException("the dialog has no " + (which == 0 ? "positive" : "negative") + " button");
            Dismiss();
            Handlers[which]?.Invoke(this, new DialogClickEventArgs(which == 0 ? -1 : -2));
        }

        internal override string Describe() =>
            base.Describe() + (Buttons[0] != null ? " [positive: " + Buttons[0] + "]" : "") + (Buttons[1] != null ? " [negative: " + Buttons[1] + "]" : "");

        /// <summary>Collects the dialog's parts; Create makes the dialog, on the thread it is called from.</summary>
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            readonly string[] buttons = new string[2];
            readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[2];
            public Builder(Context context) { this.context = context; }
            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(0, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(1, text, handler);
            public AlertDialog Create() => new AlertDialog(context) { Title = title, Message = message, Buttons = buttons, Handlers = handlers };
            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> h) { buttons[which] = text; handlers[which] = h; return this; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        /// <summary>
        /// Only stored in this stub and not shown by Describe; on Android it switches the progress
        /// bar between indeterminate and a measured amount.
        /// </summary>
        public bool Indeterminate { get; set; }
        internal override string Describe() => "[progress] \"" + Title + "\" \"" + Message + "\"";
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public Content.Res.Resources Resources => Activity.Resources;
        public bool IsVisible { get; internal set; }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        /// <summary>Builds the dialog, fills it with OnCreateView and shows it over the activity of the manager.</summary>
        public void Show(FragmentManager manager, string tag)
        {
            // Here OnCreate and OnCreateView run and the dialog shows before Show returns, and the
            // dialog is always a plain Dialog; on Android, Show commits a fragment transaction
            // that is carried out later on the UI thread, and the dialog comes from
            // OnCreateDialog.
            Activity = manager.Activity;
            manager.Tags[tag] = this;
            Dialog = new Dialog(Activity);
            Dialog.Dismissed += () => { IsVisible = false; manager.Tags.Remove(tag); };
            OnCreate(null);
            var view = OnCreateView(LayoutInflater.From(Activity), null, null);
            Dialog.Content = view;
            if (view != null) OnViewCreated(view, null);
            IsVisible = true;
            Dialog.Show();
        }

        public void Dismiss() => Dialog?.Dismiss();
    }

    public class FragmentManager
    {
        internal readonly Activity Activity;
        internal readonly Dictionary<string, Fragment> Tags = new Dictionary<string, Fragment>();
        internal FragmentManager(Activity activity) { Activity = activity; }
        public T FindFragmentByTag<T>(string tag) where T : Fragment => Tags.TryGetValue(tag, out var f) ? f as T : null;
    }
}

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public Bundle Arguments { get; set; }
        public Views.View View { get; internal set; }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Views.View view, Bundle savedInstanceState) { }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { SupportFragmentManager = new FragmentManager { Activity = this }; }
        public FragmentManager SupportFragmentManager { get; }
    }

    public class FragmentManager
    {
        internal FragmentActivity Activity;
    }

    public abstract class FragmentPagerAdapter : V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);

        internal override Views.View Page(V4.View.ViewPager pager, int position)
        {
            var f = GetItem(position);
            f.Activity = manager.Activity;
            f.OnCreate(null);
            f.View = f.OnCreateView(LayoutInflater.From(f.Activity), pager, null);
            if (f.View != null) f.OnViewCreated(f.View, null);
            return f.View;
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        internal virtual Views.View Page(ViewPager pager, int position) => null;
    }

    /// <summary>Shows the current page; moving to another page runs the transformer half-way and at the end, then the listeners.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        IPageTransformer transformer;
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        public ViewPager(Context c) : base(c) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                RemoveAllViews();
                // Every page is built as soon as the adapter is set, unlike Android's ViewPager,
                // which creates only the current page and its neighbours and builds the others as
                // the user moves.
                for (int i = 0; i < (value?.Count ?? 0); i++) AddView(value.Page(this, i) ?? new Views.View(Context));
                current = 0;
                Move(0);
            }
        }

        public int CurrentItem
        {
            get => current;
            set
            {
                value = Math.Clamp(value, 0, Math.Max(0, ChildCount - 1));
                if (value == current) return;
                var old = current;
                current = value;
                Transform(old + (value - old) / 2f);
                Move(value);
                // Listeners hear only OnPageSelected in this stub; Android's ViewPager also calls
                // OnPageScrolled and OnPageScrollStateChanged while a page moves.
                foreach (var l in listeners.ToList()) l.OnPageSelected(value);
            }
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);
        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer t) { transformer = t; Transform(current); }

        void Move(int page)
        {
            for (int i = 0; i < ChildCount; i++) GetChildAt(i).Visibility = i == page ? ViewStates.Visible : ViewStates.Gone;
            Transform(page);
        }

        void Transform(float scroll)
        {
            for (int i = 0; transformer != null && i < ChildCount; i++) transformer.TransformPage(GetChildAt(i), i - scroll);
        }

        internal override string Describe() => "page=" + current + "/" + ChildCount;

        public interface IOnPageChangeListener
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageScrollStateChanged(int state);
            void OnPageSelected(int position);
        }

        public interface IPageTransformer
        {
            void TransformPage(Views.View page, float position);
        }
    }
}
