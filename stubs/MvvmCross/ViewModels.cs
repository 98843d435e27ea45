// Stand-in for the portable MvvmCross view models: property change, commands, navigation, view model loading, application and start.
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Core.ViewModels
{
    public class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised through the registered main-thread dispatcher when there is one, else inline.</summary>
        protected void RaisePropertyChanged(string name)
        {
            var args = new PropertyChangedEventArgs(name);
            Action raise = () => PropertyChanged?.Invoke(this, args);
            if (Mvx.CanResolve<IMvxMainThreadDispatcher>())
                Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(raise);
            else if (Mvx.CanResolve<IMvxViewDispatcher>())
                Mvx.Resolve<IMvxViewDispatcher>().RequestMainThreadAction(raise);
            else
                raise();
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression u ? u.Operand : property.Body;
            RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }
    }

    public interface IMvxViewModel
    {
    }

    public class MvxViewModelRequest
    {
        public Type ViewModelType { get; set; }
        public object Parameter { get; set; }

        public MvxViewModelRequest(Type t, object parameter)
        {
            ViewModelType = t;
            Parameter = parameter;
        }
    }

    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool Close(IMvxViewModel viewModel);
    }

    public class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
        {
            return Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel), parameterValuesObject));
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            return Mvx.Resolve<IMvxViewDispatcher>().Close(viewModel);
        }
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
    }

    public static class MvxViewModelLoader
    {
        /// <summary>Constructs the view model through the IoC container, then calls its Init.</summary>
        public static IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            var inits = request.ViewModelType.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init").ToList();
            // Init receives the request's raw parameter object when a single-parameter Init
            // accepts it. MvvmCross instead turns the parameter object into a bundle of strings,
            // matches Init parameters by name, and then calls the view model's Start. Start is not
            // called here.
            var withParameter = inits.FirstOrDefault(m => m.GetParameters().Length == 1 && Fits(m.GetParameters()[0].ParameterType, request.Parameter));
            if (withParameter != null)
                withParameter.Invoke(viewModel, new[] { request.Parameter });
            else
                inits.FirstOrDefault(m => m.GetParameters().Length == 0)?.Invoke(viewModel, null);
            return viewModel;
        }

        private static bool Fits(Type type, object value)
        {
            return value == null ? !type.IsValueType : type.IsInstanceOfType(value);
        }
    }

    public class MvxCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute();

        public bool CanExecute() => CanExecute(null);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute();
        }

        public void Execute() => Execute(null);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class MvxCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(Cast(parameter));

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(Cast(parameter));
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private static T Cast(object parameter) => parameter == null ? default(T) : (T)parameter;
    }

    public interface IMvxApplication
    {
        void Initialize();
        void LoadPlugins(IMvxPluginManager pluginManager);
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        public virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }
}
