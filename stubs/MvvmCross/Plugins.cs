// Stand-in for the portable MvvmCross plugin machinery and the plugins the app uses (Json, Visibility, Email, PhoneCall, PictureChooser).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform.UI;
using Newtonsoft.Json;

namespace MvvmCross.Platform.Platform
{
    public interface IMvxJsonConverter
    {
        string SerializeObject(object o);
        T DeserializeObject<T>(string s);
        object DeserializeObject(Type t, string s);
    }
}

namespace MvvmCross.Platform.UI
{
    public enum MvxVisibility { Visible, Hidden, Collapsed }
}

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    /// <summary>The platform part of a plugin, e.g. MvvmCross.Plugins.PhoneCall.Droid.Plugin.</summary>
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginManager
    {
        void EnsurePluginLoaded<T>() where T : IMvxPluginLoader;
        void EnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader;
    }

    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        /// <summary>Calls the loader's EnsureLoaded (through its static Instance when it has one).</summary>
        public void EnsurePluginLoaded<T>() where T : IMvxPluginLoader
        {
            var field = typeof(T).GetField("Instance");
            var loader = (IMvxPluginLoader)(field?.GetValue(null) ?? Activator.CreateInstance(typeof(T)));
            // Every call reaches the loader's EnsureLoaded again. The MvvmCross plugin manager
            // records loaded plugins and skips repeated calls.
            loader.EnsureLoaded();
        }

        /// <summary>Once per loader: finds "{namespace}.Droid.Plugin" in the loaded assemblies and calls its Load().</summary>
        public void EnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader
        {
            lock (_loaded)
            {
                if (!_loaded.Add(typeof(T)))
                    return;
            }
            var name = typeof(T).Namespace + ".Droid.Plugin";
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(name, false))
                .FirstOrDefault(t => t != null);
            if (type != null)
                ((IMvxPlugin)Activator.CreateInstance(type)).Load();
        }
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    public class MvxPluginBootstrapAction<TPluginLoader> : IMvxBootstrapAction where TPluginLoader : IMvxPluginLoader
    {
        public virtual void Run()
        {
            Mvx.Resolve<IMvxPluginManager>().EnsurePluginLoaded<TPluginLoader>();
        }
    }

    /// <summary>Shared body of the plugin loaders whose work is done by a platform part.</summary>
    public abstract class MvxPlatformPluginLoader<TSelf> : IMvxPluginLoader where TSelf : IMvxPluginLoader
    {
        private bool _loaded;

        public void EnsureLoaded()
        {
            lock (this)
            {
                if (_loaded)
                    return;
                _loaded = true;
            }
            Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<TSelf>();
        }
    }
}

namespace MvvmCross.Plugins.Json
{
    public class MvxJsonConverter : IMvxJsonConverter
    {
        /// <summary>
        /// Json.NET default settings are used throughout. The MvvmCross converter passes serializer
        /// settings of its own, among them an enum converter.
        /// </summary>
        public string SerializeObject(object o) => JsonConvert.SerializeObject(o);

        public T DeserializeObject<T>(string s) => JsonConvert.DeserializeObject<T>(s);

        public object DeserializeObject(Type t, string s) => JsonConvert.DeserializeObject(s, t);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            // A type registration is used here, so each Resolve builds a new converter, and every
            // EnsureLoaded registers again. The MvvmCross loader registers one shared instance,
            // once.
            Mvx.RegisterType<IMvxJsonConverter, MvxJsonConverter>();
        }
    }
}

namespace MvvmCross.Plugins.Visibility
{
    /// <summary>true, a non-null object or a non-empty string is Visible; anything else Collapsed.</summary>
    public class MvxVisibilityValueConverter : IMvxValueConverter
    {
        protected static bool IsTrue(object value)
        {
            switch (value)
            {
                case null: return false;
                case bool b: return b;
                case string s: return s.Length > 0;
                default: return true;
            }
        }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return IsTrue(value) ? MvxVisibility.Visible : MvxVisibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class MvxInvertedVisibilityValueConverter : MvxVisibilityValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return IsTrue(value) ? MvxVisibility.Collapsed : MvxVisibility.Visible;
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            if (Mvx.TryResolve<IMvxValueConverterRegistry>(out var registry))
            {
                registry.AddOrOverwrite("Visibility", new MvxVisibilityValueConverter());
                registry.AddOrOverwrite("InvertedVisibility", new MvxInvertedVisibilityValueConverter());
            }
        }
    }
}

namespace MvvmCross.Plugins.Email
{
    public interface IMvxComposeEmailTask
    {
        void ComposeEmail(string to, string cc = null, string subject = null, string body = null, bool isHtml = false, string dialogTitle = null);
    }

    public class PluginLoader : MvxPlatformPluginLoader<PluginLoader>
    {
        public static readonly PluginLoader Instance = new PluginLoader();
    }
}

namespace MvvmCross.Plugins.PhoneCall
{
    public interface IMvxPhoneCallTask
    {
        void MakePhoneCall(string name, string number);
    }

    public class PluginLoader : MvxPlatformPluginLoader<PluginLoader>
    {
        public static readonly PluginLoader Instance = new PluginLoader();
    }
}

namespace MvvmCross.Plugins.PictureChooser
{
    public interface IMvxPictureChooserTask
    {
        void ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled);
        void TakePicture(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled);
    }

    public class PluginLoader : MvxPlatformPluginLoader<PluginLoader>
    {
        public static readonly PluginLoader Instance = new PluginLoader();
    }
}
