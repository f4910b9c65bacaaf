// Stand-in for MvvmCross: the IoC container (Mvx.IoCProvider) and the CreatableTypes registration chain.
// Only the members Renbevio calls; not the real library.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Exceptions;
using MvvmCross.IoC;

namespace MvvmCross
{
    /// <summary>
    /// Static entry point to the container. Setting IoCProvider to null makes the next read
    /// create a fresh, empty container.
    /// </summary>
    public static class Mvx
    {
        private static readonly object Gate = new object();
        private static IMvxIoCProvider _ioCProvider;

        public static IMvxIoCProvider IoCProvider
        {
            get
            {
                lock (Gate)
                {
                    // Reading this property creates an empty container when none has been set. In
                    // MvvmCross the container is created during setup, and the property gives null
                    // before that.
                    return _ioCProvider ??= new MvxIoCContainer();
                }
            }
            set
            {
                lock (Gate)
                {
                    _ioCProvider = value;
                }
            }
        }
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;

        /// <summary>
        /// The factory runs on the first resolve; its result is then shared.
        /// </summary>
        void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class;

        void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface;

        void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class;

        void LazyConstructAndRegisterSingleton(Type interfaceType, Func<object> constructor);

        /// <summary>
        /// Builds the instance now (constructor injection) and registers it.
        /// </summary>
        TInterface ConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface;

        /// <summary>
        /// Every resolve builds a new instance.
        /// </summary>
        void RegisterType<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface;

        T Resolve<T>() where T : class;

        bool TryResolve<T>(out T resolved) where T : class;

        /// <summary>
        /// Creates an instance of a concrete type, resolving its constructor parameters.
        /// </summary>
        T IoCConstruct<T>() where T : class;

        object IoCConstruct(Type type);
    }

    /// <summary>
    /// Registrations are kept per service type; the last registration for a type wins.
    /// Construction runs outside the container lock, so a factory may resolve other types (even
    /// from other threads) while it runs.
    /// </summary>
    public class MvxIoCContainer : IMvxIoCProvider
    {
        private readonly object _gate = new object();
        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();

        public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }

            Add(typeof(TInterface), Registration.ForInstance(instance));
        }

        public void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            LazyConstructAndRegisterSingleton(typeof(TInterface), constructor);
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            LazyConstructAndRegisterSingleton(typeof(TInterface), () => IoCConstruct(typeof(TType)));
        }

        public void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            LazyConstructAndRegisterSingleton(typeof(TInterface), constructor);
        }

        public void LazyConstructAndRegisterSingleton(Type interfaceType, Func<object> constructor)
        {
            if (constructor == null)
            {
                throw new ArgumentNullException(nameof(constructor));
            }

            Add(interfaceType, Registration.ForFactory(constructor, true));
        }

        public TInterface ConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            var instance = (TInterface)IoCConstruct(typeof(TType));
            RegisterSingleton(instance);
            return instance;
        }

        public void RegisterType<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            Add(typeof(TInterface), Registration.ForFactory(() => IoCConstruct(typeof(TType)), false));
        }

        public bool CanResolve(Type type)
        {
            lock (_gate)
            {
                return _registrations.ContainsKey(type);
            }
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            var registration = Find(type);
            if (registration == null)
            {
                // This throws a plain MvxException. MvvmCross throws its MvxIoCResolveException
                // when nothing is registered for the type.
                throw new MvxException($"Failed to resolve type {type.FullName}: nothing is registered for it");
            }

            return registration.GetInstance(type);
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            var registration = Find(typeof(T));
            if (registration == null)
            {
                resolved = null;
                return false;
            }

            resolved = (T)registration.GetInstance(typeof(T));
            return resolved != null;
        }

        public T IoCConstruct<T>() where T : class
        {
            return (T)IoCConstruct(typeof(T));
        }

        /// <summary>
        /// Uses the public constructor with the most parameters that can all be resolved
        /// (a parameter with a default value may stay unresolved).
        /// </summary>
        public object IoCConstruct(Type type)
        {
            if (type.IsAbstract || type.IsInterface || type.ContainsGenericParameters)
            {
                throw new MvxException($"Cannot construct {type.FullName}: it is not a concrete type");
            }

            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length);

            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
                {
                    continue;
                }

                var arguments = parameters
                    .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                    .ToArray();
                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    throw new MvxException($"The constructor of {type.FullName} failed: {ex.InnerException.Message}", ex.InnerException);
                }
            }

            throw new MvxException($"Cannot construct {type.FullName}: no public constructor has parameters that can all be resolved");
        }

        private void Add(Type type, Registration registration)
        {
            lock (_gate)
            {
                _registrations[type] = registration;
            }
        }

        private Registration Find(Type type)
        {
            lock (_gate)
            {
                _registrations.TryGetValue(type, out var registration);
                return registration;
            }
        }

        private sealed class Registration
        {
            private readonly object _gate = new object();
            private readonly Func<object> _factory;
            private readonly bool _isSingleton;
            private object _instance;
            private bool _building;

            private Registration(Func<object> factory, bool isSingleton, object instance)
            {
                _factory = factory;
                _isSingleton = isSingleton;
                _instance = instance;
            }

            public static Registration ForInstance(object instance)
            {
                return new Registration(null, true, instance);
            }

            public static Registration ForFactory(Func<object> factory, bool isSingleton)
            {
                return new Registration(factory, isSingleton, null);
            }

            public object GetInstance(Type requestedType)
            {
                if (!_isSingleton)
                {
                    return _factory();
                }

                // Other threads asking for the same singleton wait here until it is built.
                lock (_gate)
                {
                    if (_instance != null)
                    {
                        return _instance;
                    }

                    if (_building)
                    {
                        throw new MvxException($"Circular dependency while resolving {requestedType.FullName}");
                    }

                    _building = true;
                    try
                    {
                        _instance = _factory();
                    }
                    finally
                    {
                        _building = false;
                    }

                    return _instance;
                }
            }
        }
    }

    /// <summary>
    /// A concrete type together with the interfaces it will be registered under.
    /// </summary>
    public class MvxTypeAndInterfaces
    {
        public MvxTypeAndInterfaces(Type implementationType, IReadOnlyList<Type> interfaceTypes)
        {
            ImplementationType = implementationType;
            InterfaceTypes = interfaceTypes;
        }

        public Type ImplementationType { get; }

        public IReadOnlyList<Type> InterfaceTypes { get; }
    }

    /// <summary>
    /// The chain used by MvxApplication.Initialize:
    /// CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton().
    /// </summary>
    public static class MvxTypeExtensions
    {
        /// <summary>
        /// Public, concrete, non-generic classes of the assembly that have a public constructor.
        /// </summary>
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }

            return types
                .Where(t => t.IsClass && t.IsPublic && !t.IsAbstract && !t.ContainsGenericParameters)
                .Where(t => t.GetConstructors(BindingFlags.Public | BindingFlags.Instance).Length > 0)
                .ToList();
        }

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string suffix)
        {
            return types.Where(t => t.Name.EndsWith(suffix, StringComparison.Ordinal));
        }

        public static IEnumerable<MvxTypeAndInterfaces> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => new MvxTypeAndInterfaces(t, t.GetInterfaces()));
        }

        /// <summary>
        /// One shared instance per type, built on the first resolve of any of its interfaces.
        /// </summary>
        public static void RegisterAsLazySingleton(this IEnumerable<MvxTypeAndInterfaces> pairs)
        {
            var ioc = Mvx.IoCProvider;
            foreach (var pair in pairs.ToList())
            {
                var implementationType = pair.ImplementationType;
                var gate = new object();
                object instance = null;
                Func<object> shared = () =>
                {
                    lock (gate)
                    {
                        return instance ??= ioc.IoCConstruct(implementationType);
                    }
                };
                foreach (var interfaceType in pair.InterfaceTypes)
                {
                    ioc.LazyConstructAndRegisterSingleton(interfaceType, shared);
                }
            }
        }
    }

    /// <summary>
    /// Named only by the iOS project's linker-include list; it injects nothing.
    /// </summary>
    public class MvxPropertyInjector
    {
    }
}
