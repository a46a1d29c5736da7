/*
 * A lazy service container. Modules register factories through a batch tied to their own assembly.
 * Resolve calls a factory once, caches the result and returns the cache afterwards. A class marked
 * [Service] is registered under its own type and under its base classes and interfaces, all
 * resolving to one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolmeTix
{
    /// <summary>
    /// Gives the one instance of a registered service, made on first use.
    /// </summary>
    public static class Service<T>
    {
        public static T GetInstance()
        {
            return (T)Composition.Resolve(typeof(T));
        }
    }

    /// <summary>
    /// Holds the registrations that the modules make.
    /// </summary>
    public static class Composition
    {
        private static readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private static readonly object _sync = new object();

        public static void RegisterModules(params Module[] modules)
        {
            foreach (var module in modules)
            {
                module.RegisterServices(new CompositionBatch(module.GetType().Assembly));
            }
        }

        internal static object Resolve(Type serviceType)
        {
            lock (_sync)
            {
                // The factory runs inside the lock. The lock is reentrant, so a factory or alias
                // that resolves other services on this thread does not deadlock.
                if (_instances.TryGetValue(serviceType, out var instance))
                    return instance;
                // An unregistered type throws instead of giving null.
                if (!_factories.TryGetValue(serviceType, out var factory))
                    throw new InvalidOperationException($"Service {serviceType.FullName} is not registered");
                instance = factory();
                _instances[serviceType] = instance;
                return instance;
            }
        }

        internal static void Register(Type serviceType, Func<object> factory)
        {
            lock (_sync)
            {
                _factories[serviceType] = factory;
                // Re-registering replaces the factory and drops the cached instance; the last
                // registration of a type wins.
                _instances.Remove(serviceType);
            }
        }

        private class CompositionBatch : ICompositionBatch
        {
            private readonly Assembly _assembly;

            public CompositionBatch(Assembly assembly)
            {
                _assembly = assembly;
            }

            public void Register<T>(Func<T> factory)
            {
                Composition.Register(typeof(T), () => factory());
            }

            public void RegisterAllAssemblyControllersAndServices()
            {
                // Only concrete, non-generic classes are considered. Every one without [Service]
                // goes to FrameBinder.RegisterController.
                var types = _assembly.GetTypes().Where(x => x.IsClass && !x.IsAbstract && !x.ContainsGenericParameters);
                foreach (var type in types)
                {
                    if (type.GetCustomAttribute<ServiceAttribute>() != null)
                        RegisterService(type);
                    else
                        FrameBinder.RegisterController(type);
                }
            }

            private static void RegisterService(Type type)
            {
                // Every type the class serves resolves to the same instance.
                var served = new List<Type> { type };
                for (var baseType = type.BaseType; baseType != null && baseType != typeof(object); baseType = baseType.BaseType)
                    served.Add(baseType);
                served.AddRange(type.GetInterfaces());
                // Example for class A : B, IC: A is built by Activator, which needs a public
                // parameterless constructor. B and IC resolve A, so all three keys share one
                // instance.
                Func<object> shared = () => Resolve(type);
                Composition.Register(type, () => Activator.CreateInstance(type));
                // Skip(1) leaves out the class itself, which is first in the list.
                foreach (var serviceType in served.Skip(1))
                    Composition.Register(serviceType, shared);
            }
        }
    }
}
