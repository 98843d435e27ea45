// Stand-in for the Android platform: Android.Widget (text, buttons, check boxes, images, number picker, lists with adapters,
// layouts, TabHost) and the ads views of Android.Gms.Ads, which load nothing and show nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup { public LinearLayout(Context c) : base(c) { } }
    public class FrameLayout : ViewGroup { public FrameLayout(Context c) : base(c) { } }
    public class ScrollView : FrameLayout { public ScrollView(Context c) : base(c) { } }
    public class ProgressBar : View { public ProgressBar(Context c) : base(c) { } }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context c) : base(c) { }
        public new class LayoutParams : MarginLayoutParams { public LayoutParams(int w, int h) : base(w, h) { } }
    }

    public class TextView : View
    {
        public TextView(Context c) : base(c) { }
        public string Text { get; set; } = "";
        internal string Hint;

        internal override void ApplyXml()
        {
            base.ApplyXml();
            Text = ResourceTable.Text(Attrs.GetValueOrDefault("android:text")) ?? "";
            Hint = ResourceTable.Text(Attrs.GetValueOrDefault("android:hint"));
        }

        internal override string Describe() =>
            ("\"" + (Text ?? "").Replace("\n", "\\n") + "\"" + (Text == "" && Hint != null ? " hint=\"" + Hint + "\"" : "") + " " + base.Describe()).Trim();
    }

    public class EditText : TextView
    {
        public EditText(Context c) : base(c) { }
        internal void Type(string text) { Text = text; RaiseUserChanged(); }
    }

    public class Button : TextView { public Button(Context c) : base(c) { } }

    public class CheckBox : Button
    {
        bool isChecked;
        public CheckBox(Context c) : base(c) { }
        public event EventHandler<CompoundButton.CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CompoundButton.CheckedChangeEventArgs(value)); }
        }

        internal override void ApplyXml() { base.ApplyXml(); isChecked = Attrs.GetValueOrDefault("android:checked") == "true"; }
        internal override void PerformClick() { Checked = !Checked; RaiseUserChanged(); base.PerformClick(); }
        internal override string Describe() => ((Checked ? "[x] " : "[ ] ") + (Text == "" ? "" : base.Describe())).Trim();
    }

    public static class CompoundButton
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class ImageView : View
    {
        string image;
        public ImageView(Context c) : base(c) { }
        /// <summary>
        /// Only a resource name is kept, and no bitmap is decoded or drawn, unlike Android's
        /// ImageView; SetImageURI and SetImageDrawable likewise keep just the URI text or the
        /// drawable's name.
        /// </summary>
        public void SetImageResource(int resId) => image = ResourceTable.Name(resId);
        public void SetImageURI(Net.Uri uri) => image = uri?.ToString();
        public void SetImageDrawable(Graphics.Drawables.Drawable drawable) => image = drawable?.Name;
        internal override void ApplyXml() { base.ApplyXml(); if (Attrs.TryGetValue("android:src", out var s)) image = s.Substring(s.IndexOf('/') + 1); }
        internal override string Describe() => ((image != null ? "src=" + image : "") + " " + base.Describe()).Trim();
    }

    public class ImageButton : ImageView { public ImageButton(Context c) : base(c) { } }

    public class NumberPicker : LinearLayout
    {
        int value;
        public NumberPicker(Context c) : base(c) { }
        int min, max;
        public int MinValue { get => min; set { min = value; Value = this.value; } }
        public int MaxValue { get => max; set { max = value; Value = this.value; } }
        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        /// <summary>Kept between MinValue and MaxValue once a range is set.</summary>
        public int Value
        {
            get => value;
            set => this.value = MaxValue > 0 && MaxValue >= MinValue ? Math.Clamp(value, MinValue, MaxValue) : value;
        }

        internal void Pick(int v)
        {
            var old = value;
            Value = v;
            ValueChanged?.Invoke(this, new ValueChangeEventArgs(old, value));
            RaiseUserChanged();
        }

        internal override string Describe() => "value=" + value + (MaxValue > 0 ? " (" + MinValue + ".." + MaxValue + ")" : "");

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(int oldVal, int newVal) { OldVal = oldVal; NewVal = newVal; }
            public int OldVal { get; }
            public int NewVal { get; }
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
        internal event Action Changed;
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context c) : base(c) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    /// <summary>Shows one item view per adapter item (rebuilt when the adapter changes); the empty view stands in when there is none.</summary>
    public class ListView : AdapterView
    {
        BaseAdapter adapter;
        View emptyView;
        public ListView(Context c) : base(c) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Changed -= Refresh;
                adapter = value;
                if (adapter != null) adapter.Changed += Refresh;
                Refresh();
            }
        }

        public View EmptyView { get => emptyView; set { emptyView = value; Refresh(); } }

        void Refresh()
        {
            RemoveAllViews();
            var n = adapter?.Count ?? 0;
            // Every item view is built at once, with null as convertView, unlike Android's
            // ListView, which creates only the rows on screen and hands recycled rows back as
            // convertView.
            for (int i = 0; i < n; i++) AddView(adapter.GetView(i, null, this));
            if (emptyView == null) return;
            emptyView.Visibility = n == 0 ? ViewStates.Visible : ViewStates.Gone;
            Visibility = n == 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        internal void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        internal override string Describe() => ("items=" + ChildCount + " " + base.Describe()).Trim();
    }

    public class TabWidget : LinearLayout { public TabWidget(Context c) : base(c) { } }

    /// <summary>One content activity per tab, created when its tab is first shown, inside the frame @android:id/tabcontent.</summary>
    public class TabHost : FrameLayout
    {
        internal readonly List<TabSpec> Specs = new List<TabSpec>();
        int current = -1;
        public TabHost(Context c) : base(c) { }
        public event EventHandler<TabChangeEventArgs> TabChanged;
        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        public void AddTab(TabSpec spec)
        {
            Specs.Add(spec);
            (FindViewById(Resource.Id.Tabs) as ViewGroup)?.AddView(spec.Indicator);
            if (current < 0) CurrentTab = 0;
        }

        public int CurrentTab
        {
            get => current;
            set
            {
                if (value == current || value < 0 || value >= Specs.Count) return;
                if (current >= 0) Specs[current].Hide();
                current = value;
                var spec = Specs[value];
                if (spec.Child == null)
                {
                    spec.Child = Device.CreateChild((Activity)Context, spec.Content);
                    if (spec.Child.Content != null) ((ViewGroup)FindViewById(Resource.Id.Tabcontent)).AddView(spec.Child.Content);
                }
                spec.Show();
                TabChanged?.Invoke(this, new TabChangeEventArgs(spec.Tag));
            }
        }

        internal override string Describe() => string.Join(" | ", Specs.Select((s, i) => i + " " + s.Title + (i == current ? "*" : "")));

        public class TabSpec
        {
            internal TabSpec(string tag) { Tag = tag; }
            internal string Tag; internal View Indicator; internal Intent Content; internal Activity Child;
            internal string Title => Indicator?.All().OfType<TextView>().FirstOrDefault()?.Text ?? Tag;
            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetContent(Intent intent) { Content = intent; return this; }
            internal void Show() { if (Child?.Content != null) Child.Content.Visibility = ViewStates.Visible; Device.Resume(Child); }
            internal void Hide() { if (Child?.Content != null) Child.Content.Visibility = ViewStates.Gone; Device.Pause(Child); }
        }

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; }
        }
    }
}

namespace Android.Gms.Ads
{
    public class AdView : View
    {
        /// <summary>
        /// The ad view starts hidden here, whereas an Android view, an AdView included, is visible
        /// by default.
        /// </summary>
        public AdView(Context c) : base(c) { Visibility = ViewStates.Gone; }
        /// <summary>
        /// LoadAd ignores its request and fetches nothing in this stub, unlike the Google Mobile
        /// Ads SDK, which requests an ad and shows it in the view; Resume, Pause and Destroy are
        /// likewise empty.
        /// </summary>
        public void LoadAd(AdRequest request) { }
        public void Resume() { }
        public void Pause() { }
        public void Destroy() { }
    }

    public class AdRequest
    {
        public const string DeviceIdEmulator = "B3EEABB8EE11C2BE770B684D95219ECB";

        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The device id is ignored, and Build gives a request with no test devices, whereas
            /// the real builder records each id so that the device gets test ads.
            /// </summary>
            public Builder AddTestDevice(string deviceId) => this;
            public AdRequest Build() => new AdRequest();
        }
    }
}
