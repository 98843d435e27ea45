// Stand-in for the portable MvvmCross platform: the IoC container (Mvx) and the main-thread dispatcher contract.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Platform
{
    /// <summary>Static IoC container: singletons, lazy singletons, types built on each resolve.</summary>
    public static class Mvx
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<Type, Func<object>> Factories = new Dictionary<Type, Func<object>>();

        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (Gate) Factories[typeof(T)] = () => instance;
        }

        public static void RegisterSingleton<T>(Func<T> f) where T : class
        {
            var lazy = new Lazy<T>(f);
            lock (Gate) Factories[typeof(T)] = () => lazy.Value;
        }

        public static void RegisterType<TFrom, TTo>() where TTo : class, TFrom
        {
            RegisterType(typeof(TFrom), typeof(TTo));
        }

        public static void RegisterType(Type from, Type to)
        {
            lock (Gate) Factories[from] = () => IocConstruct(to);
        }

        public static T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        /// <summary>Registered types resolve through their registration; unregistered concrete classes are constructed.</summary>
        public static object Resolve(Type type)
        {
            if (TryGetFactory(type, out var factory))
                return factory();
            // An unregistered concrete class is built here through IocConstruct. In MvvmCross,
            // Resolve of an unregistered type throws its own IoC resolve exception rather than an
            // InvalidOperationException.
            if (IsConstructible(type))
                return IocConstruct(type);
            throw new InvalidOperationException("Mvx: nothing registered for " + type.FullName);
        }

        public static bool CanResolve<T>() where T : class
        {
            return CanResolve(typeof(T));
        }

        public static bool CanResolve(Type type)
        {
            return TryGetFactory(type, out _);
        }

        public static bool TryResolve<T>(out T r) where T : class
        {
            r = null;
            if (TryGetFactory(typeof(T), out var factory))
                r = (T)factory();
            else if (IsConstructible(typeof(T)))
                r = (T)IocConstruct(typeof(T));
            return r != null;
        }

        public static T IocConstruct<T>() where T : class
        {
            return (T)IocConstruct(typeof(T));
        }

        /// <summary>Builds the type with its greediest public constructor whose parameters all resolve.</summary>
        public static object IocConstruct(Type t)
        {
            var ctors = t.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length);
            foreach (var ctor in ctors)
            {
                var parameters = ctor.GetParameters();
                if (parameters.All(p => TryGetFactory(p.ParameterType, out _) || IsConstructible(p.ParameterType) && p.ParameterType != t))
                    return ctor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
            }
            throw new InvalidOperationException("Mvx: no constructor of " + t.FullName + " has all its parameters resolvable");
        }

        private static bool TryGetFactory(Type type, out Func<object> factory)
        {
            lock (Gate) return Factories.TryGetValue(type, out factory);
        }

        private static bool IsConstructible(Type type)
        {
            return type.IsClass && !type.IsAbstract && type != typeof(string) && !type.ContainsGenericParameters
                && type.GetConstructors().Length > 0;
        }
    }
}

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        /// <summary>Runs the action on the UI thread (inline when already on it).</summary>
        bool RequestMainThreadAction(Action action);
    }
}
