// Stand-in for MvvmCross 3's CrossCore (Cirrious.CrossCore): the IoC container with its
// CreatableTypes registration helpers, the platform interfaces and the plugin bootstrap.
// Written from this app's calls; not the library's own code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException(string message) : base(message) { }
    }
}

namespace Cirrious.CrossCore.IoC
{
    public class MvxSimpleIoCContainer
    {
        readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public static MvxSimpleIoCContainer Instance { get; private set; } = new MvxSimpleIoCContainer();

        /// <summary>Starts an empty container, as at each start of the app.</summary>
        public static MvxSimpleIoCContainer Initialize()
        {
            return Instance = new MvxSimpleIoCContainer();
        }

        public void Register(Type type, Func<object> factory)
        {
            lock (_factories)
                _factories[type] = factory;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            Func<object> factory;
            lock (_factories)
                _factories.TryGetValue(type, out factory);
            resolved = factory == null ? null : factory();
            return factory != null;
        }

        public object IocConstruct(Type type)
        {
            var constructors = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length);
            foreach (var constructor in constructors)
            {
                var arguments = new List<object>();
                foreach (var parameter in constructor.GetParameters())
                {
                    object argument;
                    if (!TryResolve(parameter.ParameterType, out argument))
                        throw new MvxException("Failed to resolve parameter " + parameter.Name + " of type " + parameter.ParameterType.Name + " when creating " + type.FullName);
                    arguments.Add(argument);
                }
                try
                {
                    return constructor.Invoke(arguments.ToArray());
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            throw new MvxException("No public constructor on " + type.FullName);
        }
    }

    public class ServiceTypeAndImplementationTypePair
    {
        public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
        {
            ServiceTypes = serviceTypes;
            ImplementationType = implementationType;
        }

        public List<Type> ServiceTypes { get; private set; }
        public Type ImplementationType { get; private set; }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
        {
            return assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && !t.Name.StartsWith("<"))
                .Where(t => t.GetConstructors().Any());
        }

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
        {
            return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
        }

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
        }

        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                var implementationType = pair.ImplementationType;
                var lazy = new Lazy<object>(() => Mvx.IocConstruct(implementationType));
                foreach (var serviceType in pair.ServiceTypes)
                    MvxSimpleIoCContainer.Instance.Register(serviceType, () => lazy.Value);
            }
        }
    }
}

namespace Cirrious.CrossCore
{
    public static class Mvx
    {
        public static T Resolve<T>() where T : class
        {
            T resolved;
            if (!TryResolve(out resolved))
                throw new MvxException("Failed to resolve type " + typeof(T).FullName);
            return resolved;
        }

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            object value;
            var found = MvxSimpleIoCContainer.Instance.TryResolve(typeof(T), out value);
            resolved = value as T;
            return found;
        }

        public static bool CanResolve<T>() where T : class
        {
            T resolved;
            return TryResolve(out resolved);
        }

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            MvxSimpleIoCContainer.Instance.Register(typeof(TInterface), () => instance);
        }

        public static T IocConstruct<T>() where T : class
        {
            return (T)IocConstruct(typeof(T));
        }

        public static object IocConstruct(Type type)
        {
            return MvxSimpleIoCContainer.Instance.IocConstruct(type);
        }
    }
}

namespace Cirrious.CrossCore.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error,
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }

    public interface IMvxJsonConverter
    {
        T DeserializeObject<T>(string inputText);
    }

    public interface IMvxResourceLoader
    {
        string GetTextResource(string resourcePath);
    }

    /// <summary>Runs an action on the UI thread; without one registered, actions run at once.</summary>
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }

    public static class MvxMainThread
    {
        public static void Run(Action action)
        {
            IMvxMainThreadDispatcher dispatcher;
            if (!Mvx.TryResolve(out dispatcher) || !dispatcher.RequestMainThreadAction(action))
                action();
        }
    }
}

namespace Cirrious.CrossCore.UI
{
    public class MvxColor
    {
        public MvxColor(int argb)
        {
            ARGB = argb;
        }

        public int ARGB { get; private set; }
    }
}

namespace Cirrious.CrossCore.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    public class MvxPluginBootstrapAction<TPluginLoader> : IMvxBootstrapAction
        where TPluginLoader : IMvxPluginLoader, new()
    {
        public virtual void Run()
        {
            // The loader is built and run directly. MvvmCross instead asks the registered
            // IMvxPluginManager to load the plugin, which also resolves the platform's part of it.
            new TPluginLoader().EnsureLoaded();
        }
    }

    /// <summary>
    /// The host registers here what each plugin needs of the phone (browser, dialer, GPS, alerts);
    /// a loader whose service is not yet registered runs the host's part.
    /// </summary>
    public static class MvxPlatformPlugins
    {
        static readonly Dictionary<Type, Action> _platformLoaders = new Dictionary<Type, Action>();

        public static void Register<TPluginLoader>(Action load)
        {
            _platformLoaders[typeof(TPluginLoader)] = load;
        }

        public static void EnsureLoaded<TPluginLoader, TService>() where TService : class
        {
            if (Mvx.CanResolve<TService>())
                return;
            Action load;
            if (!_platformLoaders.TryGetValue(typeof(TPluginLoader), out load))
                throw new MvxException("No platform part for plugin " + typeof(TPluginLoader).FullName);
            load();
        }
    }
}
