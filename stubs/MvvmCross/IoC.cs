// Stand-in for MvvmCross's IoC container (package MvvmCross): singletons by type and constructor
// injection for the classes that are not registered, such as view models.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.IoC;
using MvvmCross.Plugin.Messenger;

namespace MvvmCross
{
    public static class Mvx
    {
        public static IMvxIoCProvider IoCProvider { get; set; } = new MvxIoCContainer();
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;
        TInterface Resolve<TInterface>() where TInterface : class;
        object Resolve(Type type);
        object IoCConstruct(Type type);
    }

    public class MvxIoCContainer : IMvxIoCProvider
    {
        private readonly Dictionary<Type, object> singletons = new Dictionary<Type, object>();

        public MvxIoCContainer()
        {
            // The messenger is a plugin loaded once per process, so every container hands out the same one.
            RegisterSingleton<IMvxMessenger>(MvxMessengerHub.Instance);
        }

        public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => singletons[typeof(TInterface)] = instance;

        public TInterface Resolve<TInterface>() where TInterface : class => (TInterface)Resolve(typeof(TInterface));

        public object Resolve(Type type)
        {
            if (singletons.TryGetValue(type, out var instance))
                return instance;
            if (type.IsInterface || type.IsAbstract)
                throw new InvalidOperationException($"Nothing is registered for {type.FullName}");
            return IoCConstruct(type);
        }

        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}
