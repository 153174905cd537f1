using System;
using FreshMvvm;
using Unity;

namespace velnovio.Mobile.Fresh.IoC
{
    /// <summary>
    /// Lets FreshMvvm resolve page models and pages from the app's Unity container.
    /// </summary>
    public class UnityFreshIocAdapter : IFreshIOC
    {
        private readonly IUnityContainer _container;

        public UnityFreshIocAdapter(IUnityContainer container)
        {
            _container = container;
        }

        public object Resolve(Type resolveType)
        {
            return _container.Resolve(resolveType);
        }
    }
}
