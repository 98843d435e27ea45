// Stand-in for MvvmCross.Droid: the activities and the dialog fragment that carry a view model and bind their layouts to it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;

namespace MvvmCross.Droid.Views
{
    public interface IMvxAndroidView : IMvxBindingContextOwner
    {
        IMvxViewModel ViewModel { get; set; }
    }

    static class MvxViews
    {
        const string Extra = "MvxLaunchData";
        static readonly Dictionary<string, object> launches = new Dictionary<string, object>();

        /// <summary>An intent for the activity XxxView of XxxViewModel, carrying the request (a new view model each launch) or the view model itself.</summary>
        internal static Intent IntentFor(Context from, object requestOrViewModel)
        {
            var vm = (requestOrViewModel as MvxViewModelRequest)?.ViewModelType ?? requestOrViewModel.GetType();
            var name = vm.Name.EndsWith("Model") ? vm.Name[..^5] : vm.Name;
            var view = Device.App.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Activity).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("no activity " + name + " for " + vm.Name);
            var key = Guid.NewGuid().ToString();
            // The request or view model is kept in this in-process dictionary, and only its GUID
            // key travels in the intent's MvxLaunchData extra. MvvmCross instead writes the
            // serialized request into that extra.
            lock (launches) launches[key] = requestOrViewModel;
            return new Intent(from, view).PutExtra(Extra, key);
        }

        /// <summary>Sets up MvvmCross and gives the activity its view model: the one of its intent, else XxxViewModel for XxxView (none when there is no such type).</summary>
        internal static void Attach(Activity activity, IMvxAndroidView view)
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(activity.ApplicationContext).EnsureInitialized();
            view.BindingContext = new MvxAndroidBindingContext(activity, null);
            object launch = null;
            var key = activity.Intent?.GetStringExtra(Extra);
            if (key != null) lock (launches) launches.TryGetValue(key, out launch);
            if (launch == null && activity.GetType().Name.EndsWith("View"))
            {
                var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => { try { return a.GetTypes(); } catch { return Type.EmptyTypes; } })
                    .FirstOrDefault(t => t.Name == activity.GetType().Name + "Model" && typeof(IMvxViewModel).IsAssignableFrom(t));
                if (type != null) launch = new MvxViewModelRequest(type, null);
            }
            view.ViewModel = launch as IMvxViewModel ?? (launch is MvxViewModelRequest r ? MvxViewModelLoader.LoadViewModel(r) : null);
        }
    }

    public class MvxActivity : Activity, IMvxAndroidView
    {
        IMvxViewModel viewModel;
        public IMvxViewModel ViewModel { get => viewModel; set { viewModel = value; if (BindingContext != null) BindingContext.DataContext = value; } }
        public IMvxAndroidBindingContext BindingContext { get; set; }
        protected override void OnCreate(Bundle bundle) { base.OnCreate(bundle); MvxViews.Attach(this, this); }
        public override void SetContentView(int layoutResID) => SetContentView(BindingContext.BindingInflate(layoutResID, null));
        protected override void OnDestroy() { BindingContext?.ClearAllBindings(); base.OnDestroy(); }
    }

    public class MvxTabActivity : TabActivity, IMvxAndroidView
    {
        IMvxViewModel viewModel;
        public IMvxViewModel ViewModel { get => viewModel; set { viewModel = value; if (BindingContext != null) BindingContext.DataContext = value; } }
        public IMvxAndroidBindingContext BindingContext { get; set; }
        protected override void OnCreate(Bundle bundle) { base.OnCreate(bundle); MvxViews.Attach(this, this); }
        public override void SetContentView(int layoutResID) => SetContentView(BindingContext.BindingInflate(layoutResID, null));
        protected override void OnDestroy() { BindingContext?.ClearAllBindings(); base.OnDestroy(); }
    }

    /// <summary>Sets up MvvmCross, shows its layout, then (after the current message, unless it is finishing) starts the app.</summary>
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        readonly int layout;
        protected MvxSplashScreenActivity(int resourceId) { layout = resourceId; }

        protected override void OnCreate(Bundle bundle)
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            base.OnCreate(bundle);
            SetContentView(layout);
            Device.Post(() => { if (!IsFinishing) Mvx.Resolve<IMvxAppStart>().Start(); });
        }
    }

    public static class MvxChildViewModelOwnerExtensions
    {
        /// <summary>An intent showing this very view model, e.g. as a tab's content.</summary>
        public static Intent CreateIntentFor(this Activity owner, IMvxViewModel subViewModel) => MvxViews.IntentFor(owner, subViewModel);
    }
}

namespace MvvmCross.Droid.Support.V4
{
    public class MvxFragmentActivity : Android.Support.V4.App.FragmentActivity, Views.IMvxAndroidView
    {
        IMvxViewModel viewModel;
        public IMvxViewModel ViewModel { get => viewModel; set { viewModel = value; if (BindingContext != null) BindingContext.DataContext = value; } }
        public IMvxAndroidBindingContext BindingContext { get; set; }
        protected override void OnCreate(Bundle bundle) { base.OnCreate(bundle); Views.MvxViews.Attach(this, this); }
        public override void SetContentView(int layoutResID) => SetContentView(BindingContext.BindingInflate(layoutResID, null));
        protected override void OnDestroy() { BindingContext?.ClearAllBindings(); base.OnDestroy(); }
    }
}

namespace MvvmCross.Droid.FullFragging.Fragments
{
    public class MvxDialogFragment<TViewModel> : DialogFragment, IMvxBindingContextOwner where TViewModel : class, IMvxViewModel
    {
        TViewModel viewModel;
        public TViewModel ViewModel { get => viewModel; set { viewModel = value; BindingContext.DataContext = value; } }
        public IMvxAndroidBindingContext BindingContext { get; set; } = new MvxAndroidBindingContext(null, null);
    }
}
