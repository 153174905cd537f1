// Stand-in for FreshMvvm's FreshIOC: the container FreshPageModelResolver takes page models and pages from.
using System;

namespace FreshMvvm
{
    public static class FreshIOC
    {
        public static IFreshIOC Container { get; private set; } = new ActivatorContainer();

        public static void OverrideContainer(IFreshIOC overrideContainer)
        {
            Container = overrideContainer;
        }

        /// <summary>
        /// Until a container is set: types with a public parameterless constructor.
        /// </summary>
        private class ActivatorContainer : IFreshIOC
        {
            public object Resolve(Type resolveType)
            {
                return Activator.CreateInstance(resolveType);
            }
        }
    }
}
