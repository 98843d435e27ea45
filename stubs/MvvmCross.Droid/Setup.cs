// Stand-in for MvvmCross.Droid: the Android setup (plugin bootstraps, value converters, presenter), its singleton, and the
// presenter that maps XxxViewModel to the activity XxxView of the app.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext) { ApplicationContext = applicationContext; }

        public Context ApplicationContext { get; }
        protected abstract IMvxApplication CreateApp();

        /// <summary>
        /// Registers the plugin manager, the value converters (every converter class of the app's core assembly, by its name
        /// without "ValueConverter"/"Converter") and the presenter, runs each bootstrap action of the setup's assembly and the
        /// assemblies it references, then initializes the app and loads its plugins.
        /// </summary>
        public virtual void Initialize()
        {
            var plugins = new MvxPluginManager();
            Mvx.RegisterSingleton<IMvxPluginManager>(plugins);
            var converters = new MvxValueConverterRegistry();
            Mvx.RegisterSingleton<IMvxValueConverterRegistry>(converters);
            var presenter = new MvxAndroidViewPresenter();
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(presenter);

            var app = CreateApp();
            foreach (var t in Concrete<IMvxValueConverter>(app.GetType().Assembly).Where(t => t.GetConstructor(Type.EmptyTypes) != null))
            {
                var name = t.Name.EndsWith("ValueConverter") ? t.Name[..^14] : t.Name.EndsWith("Converter") ? t.Name[..^9] : t.Name;
                converters.AddOrOverwrite(name, (IMvxValueConverter)Activator.CreateInstance(t));
            }

            var own = GetType().Assembly;
            var assemblies = new[] { own }.Concat(own.GetReferencedAssemblies().Select(n => { try { return Assembly.Load(n); } catch { return null; } }));
            foreach (var t in assemblies.Where(a => a != null).SelectMany(Concrete<IMvxBootstrapAction>))
                ((IMvxBootstrapAction)Activator.CreateInstance(t)).Run();

            app.Initialize();
            app.LoadPlugins(plugins);
        }

        static IEnumerable<Type> Concrete<T>(Assembly a) =>
            a.GetTypes().Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters);
    }

    public class MvxAndroidSetupSingleton
    {
        static MvxAndroidSetupSingleton instance;
        readonly Context context;
        bool initialized;

        MvxAndroidSetupSingleton(Context context) { this.context = context; }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            if (instance == null || instance.context != applicationContext) instance = new MvxAndroidSetupSingleton(applicationContext);
            return instance;
        }

        /// <summary>Once per app run: builds the app's MvxAndroidSetup subclass and initializes it.</summary>
        public void EnsureInitialized()
        {
            if (initialized) return;
            initialized = true;
            var type = Device.App.GetTypes().FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract)
                ?? throw new InvalidOperationException("no MvxAndroidSetup in " + Device.App.GetName().Name);
            ((MvxAndroidSetup)Activator.CreateInstance(type, context)).Initialize();
        }
    }

    /// <summary>Shows a view model by starting its activity; closes one by finishing the activity that shows it.</summary>
    class MvxAndroidViewPresenter : IMvxViewDispatcher
    {
        public bool RequestMainThreadAction(Action action)
        {
            Device.RunOnUi(action);
            return true;
        }

        public bool ShowViewModel(MvxViewModelRequest request) =>
            RequestMainThreadAction(() => Device.Application.StartActivity(MvxViews.IntentFor(Device.Application, request).AddFlags(ActivityFlags.NewTask)));

        public bool Close(IMvxViewModel viewModel) =>
            RequestMainThreadAction(() => Device.Stack.SelectMany(a => a.Children.Prepend(a)).LastOrDefault(a => (a as IMvxAndroidView)?.ViewModel == viewModel)?.Finish());
    }
}
