/*
 * Keeps one shared Unity container, set through SetContainer on the static Instance, and resolves
 * services from it. Both Resolve methods pass straight to the stored container, so SetContainer
 * must run before either is called. A later SetContainer call replaces the container for every
 * resolve that follows.
 */
using System;
using Unity;
using Unity.Resolution;

namespace velnovio.Infrastructure.Common.Standard.Core
{
    /// <summary>
    /// Resolves the app's services from the Unity container it is given.
    /// </summary>
    public class ServiceLocator
    {
        private IUnityContainer _container;

        public static ServiceLocator Instance { get; } = new ServiceLocator();

        public void SetContainer(IUnityContainer container)
        {
            _container = container;
        }

        public IUnityContainer GetContainer()
        {
            return _container;
        }

        public T Resolve<T>(params ResolverOverride[] overrides)
        {
            return _container.Resolve<T>(overrides);
        }

        public object Resolve(Type type)
        {
            return _container.Resolve(type);
        }
    }
}
